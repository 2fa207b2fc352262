using System;
using System.Xml.Linq;
using Melrotra.Common;
using Ninject;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to load the command bars into an office integration.
	/// </summary>
	public class CommandBarsLoader : ICommandBarsLoader
	{
		#region Constructor Injection Fields 

		/// <summary>
		/// The office integration.
		/// </summary>
		private readonly IOfficeIntegration officeIntegration;

		/// <summary>
		/// The command bar loader.
		/// </summary>
		private readonly ICommandBarLoader commandBarLoader;

		/// <summary>
		/// The xml document from file system handler.
		/// </summary>
		private readonly IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler;

		/// <summary>
		/// The solution content path provider.
		/// </summary>
		private readonly ISolutionContentPathProvider pathProvider;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandBarsLoader" /> class.
		/// </summary>
		/// <param name="officeIntegration">The office integration.</param>
		/// <param name="commandBarLoader">The command bar loader.</param>
		/// <param name="xmlDocumentFromFileSystemHandler">The xml document from file system handler.</param>
		/// <param name="pathProvider">The path provider.</param>
		public CommandBarsLoader(IOfficeIntegration officeIntegration, ICommandBarLoader commandBarLoader, IXmlDocumentFromFileSystemHandler xmlDocumentFromFileSystemHandler, [Named( "CommandBarsPathProvider" )]ISolutionContentPathProvider pathProvider)
		{
			this.officeIntegration = officeIntegration;
			this.commandBarLoader = commandBarLoader;
			this.xmlDocumentFromFileSystemHandler = xmlDocumentFromFileSystemHandler;
			this.pathProvider = pathProvider;
		}

		#region Implementation of ISolutionContentLoader

		/// <summary>
		/// Loads this instance.
		/// </summary>
		public void Load()
		{
			// The path comes from the provider named CommandBarsPathProvider, not from the
			// solution file.
			XDocument backendXmlDocument = xmlDocumentFromFileSystemHandler.Load( pathProvider.Path );
			XElement officeIntegrationNode = backendXmlDocument.Element("CommandBars");
			if (officeIntegrationNode == null)
			{
				// Unlike the ribbon loaders, a missing root element is an error, not an empty
				// result.
				throw new InvalidOperationException("CommandBars element could not be found!");
			}

			// The product's tabs are emptied first, so loading again does not add duplicates. Each
			// child of CommandBars becomes one tab, in file order.
			officeIntegration.Tabs.Clear();
			foreach(var elementNode in officeIntegrationNode.Elements())
			{
				var tab = commandBarLoader.LoadTab(elementNode);
			    officeIntegration.Tabs.Add(tab);
			}
		}

		#endregion
	}
}
