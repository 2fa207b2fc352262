/*
 * Exception that carries the list of license problem strings in its Data dictionary under the
 * "LicenseExceptions" key.
 */
namespace Melrotra.Common.License
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    // Indicate that a license problem occurred
    public sealed class LicenseException : Exception
    {
        public LicenseException(IList<string> licenseExceptions)
        {
            this.Data.Add("LicenseExceptions", licenseExceptions);
        }
    }
}
