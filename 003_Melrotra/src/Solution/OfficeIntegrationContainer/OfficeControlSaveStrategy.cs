using System.Xml.Linq;
using Melrotra.Common;
using Melrotra.Solution.OfficeIntegrationContainer;

namespace Melrotra.Solution.OfficeIntegrationContainer
{
	/// <summary>
	/// Represents the class to save an office control.
	/// </summary>
	public class OfficeControlSaveStrategy : ISaveStrategy
	{
	    /// <summary>
	    /// Registered for the Office2007OfficeControl type name, so only that command type reaches
	    /// this strategy.
	    /// </summary>
	    private readonly IOfficeIntegrationSaverHelper officeIntegrationSaverHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeControlSaveStrategy"/> class.
        /// </summary>
        /// <param name="officeIntegrationSaverHelper">The office integration saver helper.</param>
	    public OfficeControlSaveStrategy(IOfficeIntegrationSaverHelper officeIntegrationSaverHelper)
	    {
	        this.officeIntegrationSaverHelper = officeIntegrationSaverHelper;
	    }

        #region Implementation of ISaveStrategy

        /// <summary>
		/// Saves the specified command.
		/// </summary>
		/// <param name="command">The command.</param>
        /// <returns>The xml element.</returns>
        public XElement Save(IOfficeIntegrationCommand command)
        {
            // Throws when the command is not an office control, so a wrong metadata binding shows
            // up at save time.
            var officeControl = command.CastTo<IOfficeIntegrationOfficeControl>();
            return officeIntegrationSaverHelper.CreateXmlElement(officeControl);
        }

        #endregion
	}
}
