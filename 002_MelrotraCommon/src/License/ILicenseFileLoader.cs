/*
 * Declares loading one license file by name into an XDocument.
 */
using System.Xml.Linq;

namespace Melrotra.Common.License
{
    public interface ILicenseFileLoader
    {
        XDocument LoadLicense(string filename);
    }
}
