/*
 * Declares loading licenses from a default folder or a given folder, reading two client names, and
 * asking whether a function number is licensed.
 */
namespace Melrotra.Common.License
{
    public interface ILicenseHandler
    {
        string ClientName1 { get; }
        string ClientName2 { get; }
        void LoadLicensesFromDefaultFolder();
        void LoadLicensesFromFolder(string licenseFolderPath);
        bool IsFunctionLicensed(string functionNumber);
    }
}
