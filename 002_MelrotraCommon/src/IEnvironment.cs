/*
 * Declares environment queries that return strings: a system folder by name, the user name, a
 * measurement unit, and two culture separators.
 */
namespace Melrotra.Common
{
    public interface IEnvironment
    {
        string GetSystemFolder(string folder);
        string GetCurrentUserName();
        string GetCurrentUserRegionalMeasurementSettingUnit();
        string GetCurrentCultureDecimalSymbol();
        string GetCurrentCultureNumberGroupSeparator();
    }
}
