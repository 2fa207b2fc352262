using System;
using Melrotra.IO.PathResolving;

namespace Melrotra.Common
{
    /// <summary>
    /// <typeparam name="IEnvironment"/>
    /// </summary>
    public class Environment : IEnvironment
    {
        private readonly IEnvironmentFolder environmentFolder;

        public Environment(IEnvironmentFolder environmentFolder)
        {
            this.environmentFolder = environmentFolder;
        }

        /// <summary>
        /// returns the system folder
        /// </summary>
        /// <param name="folder">the folder id</param>
        /// <returns>returns the path of the system folder</returns>
        public string GetSystemFolder(string folder)
        {
            ResolveShortcutResult result = this.environmentFolder.GetPath(folder);

            // An unresolved folder returns an empty string, not null.
            if (!result.Resolved)
            {
                return string.Empty;
            }

            return result.ResolvedShortcut;
        }

        /// <summary>
        /// returns the current windows user
        /// </summary>
        /// <returns>returns the current windows user name</returns>
        public string GetCurrentUserName()
        {
			// Only the user name, without a domain part.
			return System.Environment.UserName;
        }

        /// <summary>
        /// returns the regional unit (in | cm)
        /// </summary>
        /// <returns>returns the regional unit (in | cm)</returns>
        public string GetCurrentUserRegionalMeasurementSettingUnit()
        {
            // Read from the current region on each call: "cm" when it is metric, otherwise "in".
            return System.Globalization.RegionInfo.CurrentRegion.IsMetric ? "cm" : "in";
        }

        /// <summary>
        /// returns the decimal symbol ( '.' | ',' )
        /// </summary>
        /// <returns>Returns the decimal symbol ( '.' | ',' )</returns>
        public string GetCurrentCultureDecimalSymbol()
        {
            // Follows the current thread's culture at call time, e.g. "," for de-DE. It is a
            // string and need not be a single character.
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// returns the number group separator ( '.' | ',' )
        /// </summary>
        /// <returns>returns the number group separator ( '.' | ',' )</returns>
        public string GetCurrentCultureNumberGroupSeparator()
        {
            // Also culture-dependent, and in some cultures it is a non-breaking space rather than
            // "." or ",".
            return System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
        }
	}
}
