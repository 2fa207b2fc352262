 /*
  * Creates gallery entries and settings objects by resolving them from the Ninject kernel. Under
  * the module's transient bindings, each call returns a new instance.
  */
 using Ninject;
using Ninject.Syntax;
using Melrotra.SmartObject.SmartObjectSettings;

namespace Melrotra.Solution.PowerPoint.Controller.SmartObject
{
	public class SmartObjectHandlerFactory : ISmartObjectHandlerFactory
	{
		private readonly IResolutionRoot resolutionRoot;

		public SmartObjectHandlerFactory(IResolutionRoot resolutionRoot)
		{
			this.resolutionRoot = resolutionRoot;
		}

		public ISmartObjectGalleryEntry CreateSmartObjectGalleryEntry()
		{
			return resolutionRoot.Get<ISmartObjectGalleryEntry>();
		}

		/// <summary>
		/// SmartObjectHandler calls this before each settings load, so every load fills a separate
		/// object.
		/// </summary>
		public ISmartObjectSettings CreateSmartObjectSettings()
		{
			return resolutionRoot.Get<ISmartObjectSettings>();
		}
	}
}
