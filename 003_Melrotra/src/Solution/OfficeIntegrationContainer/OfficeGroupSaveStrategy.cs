using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to save an office group.
	/// </summary>
	public class OfficeGroupSaveStrategy : ISaveStrategy
	{
	    /// <summary>
	    /// Registered for the Office2007OfficeGroup type name, so only that command type reaches
	    /// this strategy.
	    /// </summary>
	    private readonly IOfficeIntegrationSaverHelper officeIntegrationSaverHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGroupSaveStrategy"/> class.
        /// </summary>
        /// <param name="officeIntegrationSaverHelper">The office integration saver helper.</param>
	    public OfficeGroupSaveStrategy(IOfficeIntegrationSaverHelper officeIntegrationSaverHelper)
	    {
	        this.officeIntegrationSaverHelper = officeIntegrationSaverHelper;
	    }

        #region Implementation of ISaveStrategy

        /// <summary>
		/// Creates the xml.
		/// </summary>
        /// <returns>The xml element.</returns>
        public XElement Save(IOfficeIntegrationCommand command)
        {
            // Throws when the command is not an office group.
            var officeGroup = command.CastTo<IOfficeIntegrationOfficeGroup>();
            return officeIntegrationSaverHelper.CreateXmlElement(officeGroup);
        }

        #endregion
	}
}
