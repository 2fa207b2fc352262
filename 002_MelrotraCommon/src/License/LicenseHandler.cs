namespace Melrotra.Common.License
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    /// <summary>
    ///   Default implementation of the <see cref="ILicenseHandler" /> interface.
    /// </summary>
    public class LicenseHandler : ILicenseHandler
    {
        /// <summary>
        ///   The MelroTra licenses folder
        /// </summary>
        private const string MelrotraLicenses = "%melrotra%\\Licenses";

        /// <summary>
        ///   The license element name
        /// </summary>
        private const string LicenseElementName = "License";

        /// <summary>
        ///   The UID attribute name
        /// </summary>
        private const string UidAttributeName = "UID";

        /// <summary>
        ///   The valid from attribute name
        /// </summary>
        private const string ValidFromAttributeName = "ValidFrom";

        /// <summary>
        ///   The valid to attribute name
        /// </summary>
        private const string ValidToAttributeName = "ValidTo";

        /// <summary>
        ///   The module UID attribute name
        /// </summary>
        private const string ModuleUidAttributeName = "ModuleUID";

        /// <summary>
        ///   The module functions attribute name
        /// </summary>
        private const string ModuleFunctionsAttributeName = "ModuleFunctions";

        /// <summary>
        ///   The client id attribute name
        /// </summary>
        private const string ClientIdAttributeName = "ClientID";

        /// <summary>
        ///   The client name 1 attribute name
        /// </summary>
        private const string ClientName1AttributeName = "ClientName1";

        /// <summary>
        ///   The client name 2 attribute name
        /// </summary>
        private const string ClientName2AttributeName = "ClientName2";

        /// <summary>
        ///   The nol attribute name
        /// </summary>
        private const string NolAttributeName = "NOL";

        /// <summary>
        ///   The license number attribute name
        /// </summary>
        private const string LicenseNumberAttributeName = "LicenseNumber";

        /// <summary>
        ///   The legacy path resolver
        /// </summary>
        private readonly ILegacyPathResolver legacyPathResolver;

        /// <summary>
        ///   The logger
        /// </summary>
        private readonly ILegacyLogger logger;

        /// <summary>
        ///   The file system handler
        /// </summary>
        private readonly IFileSystemHandler fileSystemHandler;

        /// <summary>
        ///   The license file loader
        /// </summary>
        private readonly ILicenseFileLoader licenseFileLoader;

        /// <summary>
        ///   The license uids
        /// </summary>
        private readonly IList<string> licenseUids;

        /// <summary>
        ///   The functions
        /// </summary>
        private readonly IList<string> functions;

        /// <summary>
        ///   The license exceptions
        /// </summary>
        private readonly IList<string> licenseExceptions;

        /// <summary>
        ///   The license folder
        /// </summary>
        private string licenseFolder;

        /// <summary>
        ///   The youngest license uid
        /// </summary>
        private string youngestLicenseUid;

        /// <summary>
        ///   The client id
        /// </summary>
        private string clientId;

        /// <summary>
        ///   The is initialized
        /// </summary>
        private bool isInitialized;

        /// <summary>
        ///   Initializes a new instance of the <see cref="LicenseHandler" /> class.
        /// </summary>
        /// <param name="legacyPathResolver">The legacy path resolver.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="fileSystemHandler">The file system handler.</param>
        /// <param name="licenseFileLoader">The license file loader.</param>
        public LicenseHandler(ILegacyPathResolver legacyPathResolver, ILegacyLogger logger, IFileSystemHandler fileSystemHandler, ILicenseFileLoader licenseFileLoader)
        {
            this.legacyPathResolver = legacyPathResolver;
            this.logger = logger;
            this.fileSystemHandler = fileSystemHandler;
            this.licenseFileLoader = licenseFileLoader;

            // These lists start empty and only grow. Accepted UIDs, licensed functions and error
            // messages are never cleared for the life of this instance.
            this.licenseUids = new List<string>();
            this.functions = new List<string>();
            this.licenseExceptions = new List<string>();
        }

        /// <summary>
        ///   Gets client name 1.
        /// </summary>
        public string ClientName1
        {
            get;
            private set;
        }

        /// <summary>
        ///   Gets client name 2.
        /// </summary>
        public string ClientName2
        {
            get;
            private set;
        }

        /// <summary>
        ///   Loads the licenses from default folder.
        /// </summary>
        public void LoadLicensesFromDefaultFolder()
        {
            // An empty path makes LoadLicensesFromFolder fall back to the resolved
            // %melrotra%\Licenses folder.
            this.LoadLicensesFromFolder(string.Empty);
        }

        /// <summary>
        ///   Implements the <see cref="ILicenseHandler" /> interface.
        /// </summary>
        /// <param name="licenseFolderPath">The license folder path.</param>
        public void LoadLicensesFromFolder(string licenseFolderPath)
        {
            // Files are read only on the first call. Later calls, even with another folder path,
            // reuse what was loaded then.
            if (!this.isInitialized)
            {
                this.licenseFolder = string.IsNullOrEmpty(licenseFolderPath) ? this.legacyPathResolver.Resolve(MelrotraLicenses) : licenseFolderPath;
                this.LoadLicenseFiles();
                // The flag is set before the check below, so a load that produced errors is never
                // retried.
                this.isInitialized = true;
            }

            // This runs only after all files have been processed, so functions from accepted files
            // are already registered. It throws on every call to this method while errors exist.
            if (this.licenseExceptions.Count > 0)
            {
                throw new LicenseException(this.licenseExceptions);
            }
        }

        /// <summary>
        ///   Determines whether [is function licensed] [the specified function number].
        /// </summary>
        /// <param name="functionNumber">The function number.</param>
        /// <returns><c>true</c> if [is function licensed] [the specified function number]; otherwise, <c>false</c>.</returns>
        public bool IsFunctionLicensed(string functionNumber)
        {
            if (!this.isInitialized)
            {
                // This lazy load can throw LicenseException on the first query only. Later queries
                // find isInitialized set and do not reach the throw.
                this.LoadLicensesFromDefaultFolder();
            }

            // Matching is exact and case-sensitive against the entries split from ModuleFunctions.
            var isFunctionLicensed = this.functions.Contains(functionNumber);
            if (!isFunctionLicensed)
            {
                this.logger.LogLicenseFunctionNumberNotLicensed(functionNumber);
            }

            return isFunctionLicensed;
        }

        /// <summary>
        ///   Licenses the number calculate.
        /// </summary>
        /// <param name="uid">The uid.</param>
        /// <param name="validFrom">From.</param>
        /// <param name="validTo">To.</param>
        /// <param name="moduleUID">The module uid.</param>
        /// <param name="moduleFunctions">The module functions.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="clientName1">The client name1.</param>
        /// <param name="clientName2">The client name2.</param>
        /// <param name="nol">The nol.</param>
        /// <returns>The license number.</returns>
        private static string LicenseNumberCalculate(string uid, string validFrom, string validTo, string moduleUID, string moduleFunctions, string clientId, string clientName1, string clientName2, string nol)
        {
            // The trailing 0 of each array only adds to its length. LicenseNumberPart indexes with
            // i % (Length - 1), which never reaches the last element.
            int[] calcNumbersFirstBlock = { 1793, 3539, 1371, 1555, 0 };
            int[] calcNumbersSecondBlock = { 5139, 3977, 7315, 1159, 0 };
            int[] calcNumbersThirdBlock = { 1995, 3733, 1119, 3557, 3715, 0 };
            int[] calcNumbersFourthBlock = { 1357, 1537, 3999, 0 };
            int[] calcNumbersFifthBlock = { 1975, 3391, 5711, 1533, 1771, 0 };
            var licenseNumber = new StringBuilder();

            // Without these four values the result is an empty string. An empty string never
            // equals a stored license number, which the caller has already checked to be
            // non-empty.
            if (!string.IsNullOrEmpty(uid)
                && !string.IsNullOrEmpty(moduleUID)
                && !string.IsNullOrEmpty(nol)
                && !string.IsNullOrEmpty(clientName1))
            {
                // The result is five 5-digit blocks joined by '-', for example
                // "01234-56789-01234-56789-01234", 29 characters in total.
                licenseNumber.Append(LicenseNumberPart(uid, validFrom, validTo, moduleUID, moduleFunctions, clientId, clientName1, clientName2, nol, calcNumbersFirstBlock));
                licenseNumber.Append("-");
                licenseNumber.Append(LicenseNumberPart(uid, validFrom, validTo, moduleUID, moduleFunctions, clientId, clientName1, clientName2, nol, calcNumbersSecondBlock));
                licenseNumber.Append("-");
                licenseNumber.Append(LicenseNumberPart(uid, validFrom, validTo, moduleUID, moduleFunctions, clientId, clientName1, clientName2, nol, calcNumbersThirdBlock));
                licenseNumber.Append("-");
                licenseNumber.Append(LicenseNumberPart(uid, validFrom, validTo, moduleUID, moduleFunctions, clientId, clientName1, clientName2, nol, calcNumbersFourthBlock));
                licenseNumber.Append("-");
                licenseNumber.Append(LicenseNumberPart(uid, validFrom, validTo, moduleUID, moduleFunctions, clientId, clientName1, clientName2, nol, calcNumbersFifthBlock));
            }

            return licenseNumber.ToString();
        }

        /// <summary>
        ///   Licenses the number part.
        /// </summary>
        /// <param name="uid">The uid.</param>
        /// <param name="validFrom">From.</param>
        /// <param name="validTo">To.</param>
        /// <param name="moduleUid">The module uid.</param>
        /// <param name="moduleFunctions">The module functions.</param>
        /// <param name="clientId">The client uid.</param>
        /// <param name="clientName1">The client name1.</param>
        /// <param name="clientName2">The client name2.</param>
        /// <param name="nol">The nol.</param>
        /// <param name="calcNumbers">The calc numbers.</param>
        /// <returns>
        ///   The License Number part.
        /// </returns>
        private static string LicenseNumberPart(
            string uid,
            string validFrom,
            string validTo,
            string moduleUid,
            string moduleFunctions,
            string clientId,
            string clientName1,
            string clientName2,
            string nol,
            int[] calcNumbers)
        {
            // Coefficients cycle through the first factor entries. With a 5-element array factor
            // is 4, so character indices 0, 4, 8, ... all use calcNumbers[0].
            var factor = calcNumbers.Length - 1;
            // A null part concatenates as empty. ValidFrom, ValidTo and NOL are not part of this
            // text; they enter the sum separately below.
            var txt = clientId + clientName1 + clientName2 + moduleFunctions + moduleUid + uid;
            // Counting ignores case, so "ABC" and "abc" give the same block. Characters outside
            // a-z and 0-9 only affect the txt.Length term. A non-numeric NOL makes Convert.ToInt64
            // throw FormatException, which this class does not catch.
            var value = (CharacterCount(txt, 'a') * calcNumbers[0 % factor])
                        + (CharacterCount(txt, 'b') * calcNumbers[1 % factor])
                        + (CharacterCount(txt, 'c') * calcNumbers[2 % factor])
                        + (CharacterCount(txt, 'd') * calcNumbers[3 % factor])
                        + (CharacterCount(txt, 'e') * calcNumbers[4 % factor])
                        + (CharacterCount(txt, 'f') * calcNumbers[5 % factor])
                        + (CharacterCount(txt, 'g') * calcNumbers[6 % factor])
                        + (CharacterCount(txt, 'h') * calcNumbers[7 % factor])
                        + (CharacterCount(txt, 'i') * calcNumbers[8 % factor])
                        + (CharacterCount(txt, 'j') * calcNumbers[9 % factor])
                        + (CharacterCount(txt, 'k') * calcNumbers[10 % factor])
                        + (CharacterCount(txt, 'l') * calcNumbers[11 % factor])
                        + (CharacterCount(txt, 'm') * calcNumbers[12 % factor])
                        + (CharacterCount(txt, 'n') * calcNumbers[13 % factor])
                        + (CharacterCount(txt, 'o') * calcNumbers[14 % factor])
                        + (CharacterCount(txt, 'p') * calcNumbers[15 % factor])
                        + (CharacterCount(txt, 'q') * calcNumbers[16 % factor])
                        + (CharacterCount(txt, 'r') * calcNumbers[17 % factor])
                        + (CharacterCount(txt, 's') * calcNumbers[18 % factor])
                        + (CharacterCount(txt, 't') * calcNumbers[19 % factor])
                        + (CharacterCount(txt, 'u') * calcNumbers[20 % factor])
                        + (CharacterCount(txt, 'v') * calcNumbers[21 % factor])
                        + (CharacterCount(txt, 'w') * calcNumbers[22 % factor])
                        + (CharacterCount(txt, 'x') * calcNumbers[23 % factor])
                        + (CharacterCount(txt, 'y') * calcNumbers[24 % factor])
                        + (CharacterCount(txt, 'z') * calcNumbers[25 % factor])
                        + (CharacterCount(txt, '0') * calcNumbers[26 % factor])
                        + (CharacterCount(txt, '1') * calcNumbers[27 % factor])
                        + (CharacterCount(txt, '2') * calcNumbers[28 % factor])
                        + (CharacterCount(txt, '3') * calcNumbers[29 % factor])
                        + (CharacterCount(txt, '4') * calcNumbers[30 % factor])
                        + (CharacterCount(txt, '5') * calcNumbers[31 % factor])
                        + (CharacterCount(txt, '6') * calcNumbers[32 % factor])
                        + (CharacterCount(txt, '7') * calcNumbers[33 % factor])
                        + (CharacterCount(txt, '8') * calcNumbers[34 % factor])
                        + (CharacterCount(txt, '9') * calcNumbers[35 % factor])
                        + (txt.Length * calcNumbers[36 % factor])
                        + (Convert.ToInt64(nol) * calcNumbers[37 % factor])
                        + DateToLicenseNumberPart(validFrom)
                        + DateToLicenseNumberPart(validTo);
            // Only the last five digits are kept, so the sum is effectively reduced modulo 100000.
            return Make5Digits(value);
        }

        /// <summary>
        ///   Dates to license number part.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns>
        ///   The License Number part.
        /// </returns>
        private static long DateToLicenseNumberPart(string date)
        {
            // Sums the year, month and day digit groups: "12345678" gives 1234 + 56 + 78 = 1368.
            // Any other length contributes 0, and non-digit content throws FormatException.
            return date.Length != 8 ? 0 : (Convert.ToInt64(date.Substring(0, 4)) + Convert.ToInt64(date.Substring(4, 2)) + Convert.ToInt64(date.Substring(6, 2)));
        }

        /// <summary>
        ///   Makes the5 digits.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>A 5-digit string.</returns>
        private static string Make5Digits(long number)
        {
            // Examples: 42 becomes "00042" and 1234567 becomes "34567".
            var output = number.ToString();

            if (output.Length < 5)
            {
                return output.PadLeft(5, '0');
            }

            return output.Substring(output.Length - 5);
        }

        /// <summary>
        ///   Counts character of count in text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="characterToCount">The character to count.</param>
        /// <returns>
        ///   The count occurrences of a character present in text.
        /// </returns>
        private static long CharacterCount(string text, char characterToCount)
        {
            // Both the text and the character are lowered, so the count is case-insensitive.
            text = text.ToLower();
            characterToCount = characterToCount.ToString().ToLower().First();
            return text.Count(c => c == characterToCount);
        }

        /// <summary>
        ///   Sets the company info and licensed functions.
        /// </summary>
        /// <param name="licenseDocument">The license document.</param>
        /// <returns>Return true if an valid license exist.</returns>
        private bool SetCompanyInfoAndLicensedFunctions(XDocument licenseDocument)
        {
            // A document without a root element is treated as an empty license file.
            if (licenseDocument.Root != null)
            {
                foreach (var element in licenseDocument.Root.Elements(LicenseElementName))
                {
                    var uid = element.GetAttributeValueAsString(UidAttributeName);
                    var validFrom = element.GetAttributeValueAsString(ValidFromAttributeName);
                    var validTo = element.GetAttributeValueAsString(ValidToAttributeName);
                    var moduleUid = element.GetAttributeValueAsString(ModuleUidAttributeName);
                    var moduleFunctions = element.GetAttributeValueAsString(ModuleFunctionsAttributeName);
                    var clientId = element.GetAttributeValueAsString(ClientIdAttributeName);
                    var clientName1 = element.GetAttributeValueAsString(ClientName1AttributeName);
                    var clientName2 = element.GetAttributeValueAsString(ClientName2AttributeName);
                    var nol = element.GetAttributeValueAsString(NolAttributeName);
                    var licenseNumber = element.GetAttributeValueAsString(LicenseNumberAttributeName);

                    // The first non-empty ClientID seen across all files of this instance fixes
                    // the client. Entries for any other client fail the check below and are logged
                    // as missing an attribute.
                    if (string.IsNullOrEmpty(this.clientId))
                    {
                        this.clientId = clientId;
                    }

                    if (!string.IsNullOrEmpty(uid)
                        && !string.IsNullOrEmpty(moduleUid)
                        && !string.IsNullOrEmpty(clientId)
                        && !string.IsNullOrEmpty(clientName1)
                        && !string.IsNullOrEmpty(nol)
                        && !string.IsNullOrEmpty(licenseNumber)
                        && clientId == this.clientId)
                    {
                        // The stored LicenseNumber must equal the value recomputed from the
                        // entry's own attributes exactly, including dashes and leading zeros.
                        if (LicenseNumberCalculate(
                            uid,
                            validFrom,
                            validTo,
                            moduleUid,
                            moduleFunctions,
                            clientId,
                            clientName1,
                            clientName2,
                            nol) == licenseNumber)
                        {
                            // Some entries are skipped without the invalid-number log: a UID
                            // already accepted from this or an earlier file, or a date range
                            // outside today. The next element is tried instead.
                            if (this.licenseUids.Contains(uid) || !this.IsDateRangeValid(validFrom, validTo))
                            {
                                // ReSharper disable once RedundantJumpStatement
                                continue;
                            }

                            this.licenseUids.Add(uid);
                            this.SetCompanyInfo(uid, clientName1, clientName2);
                            this.SetFunctions(moduleFunctions);
                            // Only the first accepted entry of a file is applied; the remaining
                            // License elements in that file are not looked at.
                            return true;
                        }

                        this.logger.LogInvalidLicenseEntryFoundDueToInvalidLicenseNumber(element);
                    }
                    else
                    {
                        this.logger.LogInvalidLicenseEntryFoundDueToMissingAttribute(element);
                    }
                }
            }
            else
            {
                this.logger.LogLicenseFileIsEmpty();
            }

            // False makes LoadLicenseFiles record the whole file as invalid.
            return false;
        }

        /// <summary>
        ///   Sets the functions.
        /// </summary>
        /// <param name="moduleFunctions">The module functions.</param>
        private void SetFunctions(string moduleFunctions)
        {
            // ModuleFunctions is a '|'-separated list; "10|20|30" adds three function numbers.
            // Entries already present are not added twice.
            var functionList = moduleFunctions.Split('|');
            foreach (var moduleFunction in functionList.Where(moduleFunction => !this.functions.Contains(moduleFunction)))
            {
                this.functions.Add(moduleFunction);
            }
        }

        /// <summary>
        ///   Sets the company info.
        /// </summary>
        /// <param name="uid">The license UID.</param>
        /// <param name="clientName1">Name of the client 1.</param>
        /// <param name="clientName2">Name of the client 2.</param>
        private void SetCompanyInfo(string uid, string clientName1, string clientName2)
        {
            // It must be "-1" as we should load the youngest license. And youngest means newest and its UID is always greater than the UID of other licenses.
            // ReSharper disable once StringCompareToIsCultureSpecific
            if (string.Compare(this.youngestLicenseUid, uid) == -1)
            {
                // A null youngestLicenseUid compares below any string, so the first accepted
                // license always sets the client names.
                this.ClientName1 = clientName1;
                this.ClientName2 = clientName2;
                this.youngestLicenseUid = uid;
            }
        }

        /// <summary>
        ///   Loads the license files.
        /// </summary>
        private void LoadLicenseFiles()
        {
            // A missing folder is recorded as one error. An existing folder without *.lcf files
            // records none, so loading then succeeds with no function licensed.
            if (this.fileSystemHandler.DirectoryExists(this.licenseFolder))
            {
                foreach (var licenseFile in this.fileSystemHandler.GetFileList(this.licenseFolder, "*.lcf"))
                {
                    var licenseDocument = this.licenseFileLoader.LoadLicense(licenseFile);
                    // A file for which the loader returns null is skipped without adding an error.
                    if (licenseDocument != null && !this.SetCompanyInfoAndLicensedFunctions(licenseDocument))
                    {
                        this.licenseExceptions.Add(string.Format("<translate>LicenseFileIsNotValid</translate>: {0}", licenseFile));
                        this.logger.LogLicenseFileInvalid(licenseFile);
                    }
                }
            }
            else
            {
                this.licenseExceptions.Add(string.Format("<translate>LicensePathNotFound</translate>: {0}", this.licenseFolder));
                this.logger.LogLicenseFileNotFound(this.licenseFolder);
            }
        }

        /// <summary>
        ///   Determines whether [is date range valid] [the specified validFrom].
        /// </summary>
        /// <param name="validFrom">The valid from.</param>
        /// <param name="validTo">The valid to.</param>
        /// <returns><c>true</c> if [is date range valid] [the specified validFrom]; otherwise, <c>false</c>.</returns>
        private bool IsDateRangeValid(string validFrom, string validTo)
        {
            // Both dates empty means an unlimited license, and nothing is parsed.
            var isDateRangeValid = validFrom.Length == 0 && validTo.Length == 0;

            if (!isDateRangeValid)
            {
                try
                {
                    // Dates must be exactly eight digits in yyyyMMdd form.
                    var cultureInfo = new CultureInfo("de-CH");
                    var from = validFrom.Length == 8 ? DateTime.ParseExact(validFrom, "yyyyMMdd", cultureInfo) : DateTime.MinValue;
                    var now = DateTime.Now;
                    if (validFrom.Length == 8 && validTo.Length == 0)
                    {
                        // Only ValidFrom set: valid from the start of that day onward.
                        isDateRangeValid = from <= now;
                    }
                    else if (validTo.Length == 8)
                    {
                        // ValidTo parses to midnight at the start of that day, so the license
                        // stops being valid as soon as that day begins.
                        var to = DateTime.ParseExact(validTo, "yyyyMMdd", cultureInfo);

                        if (validFrom.Length == 0)
                        {
                            isDateRangeValid = to >= now;
                        }
                        else if (validFrom.Length == 8)
                        {
                            // Lengths other than 0 or 8 leave the range invalid. For example, an
                            // 8-digit ValidFrom with a 6-digit ValidTo matches no branch.
                            isDateRangeValid = from <= now && to >= now;
                        }
                    }
                }
                catch (FormatException exception)
                {
                    // A parse failure leaves the range invalid, so it is also logged below as an
                    // expiry.
                    this.logger.LogLicenseDateCouldNotBeParsed(exception);
                }
            }

            if (!isDateRangeValid)
            {
                this.logger.LogLicenseHasExpired();
            }

            return isDateRangeValid;
        }
    }
}
