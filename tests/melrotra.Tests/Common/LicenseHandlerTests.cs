/*
 * Checks how the license handler refuses licenses when the license folder is missing or the
 * license files are refused. xUnit creates a new instance for each test, so each test gets its own
 * temporary folder with a GUID in its name. Dispose clears MELROTRA and deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melrotra.Common.License;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Common
{
    public class LicenseHandlerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "melrotra-tests-" + Guid.NewGuid());
        private readonly RecordingLogger logger = new RecordingLogger();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MELROTRA", null);
            if (Directory.Exists(this.folder))
            {
                Directory.Delete(this.folder, true);
            }
        }

        [Fact]
        public void WithoutLicenseFolderInTheMelrotraFolderEveryFunctionIsRefused()
        {
            // The folder is never created, so the Licenses folder inside it does not exist.
            Environment.SetEnvironmentVariable("MELROTRA", this.folder);
            var licenseHandler = CommonKernel.Create(this.logger).Get<ILicenseHandler>();

            // The first check throws, and its exception carries the list of reasons under
            // LicenseExceptions. The repeated check below only returns false.
            var exception = Assert.Throws<LicenseException>(() => licenseHandler.IsFunctionLicensed("1"));

            var reasons = (IList<string>)exception.Data["LicenseExceptions"];
            Assert.Equal("<translate>LicensePathNotFound</translate>: " + Path.Combine(this.folder, "Licenses"), reasons.Single());
            Assert.False(licenseHandler.IsFunctionLicensed("1"));
        }

        [Fact]
        public void LicenseFilesWithWrongNumberOrOtherClientAreRefused()
        {
            Directory.CreateDirectory(this.folder);
            // The two files differ only in their client ID. The test expects a different logged
            // reason for each and finds them by that ID.
            this.WriteLicense("a.lcf", "C1");
            this.WriteLicense("b.lcf", "C2");
            var licenseHandler = CommonKernel.Create(this.logger).Get<ILicenseHandler>();

            // The folder is passed in directly here, so MELROTRA is not needed for this test.
            var exception = Assert.Throws<LicenseException>(() => licenseHandler.LoadLicensesFromFolder(this.folder));

            Assert.Equal(2, ((IList<string>)exception.Data["LicenseExceptions"]).Count);
            Assert.Contains(this.logger.Messages, message => message.StartsWith("License entry invalid (invalid license number)") && message.Contains("C1"));
            Assert.Contains(this.logger.Messages, message => message.StartsWith("License entry invalid (missing attribute)") && message.Contains("C2"));
            Assert.False(licenseHandler.IsFunctionLicensed("1"));
        }

        private void WriteLicense(string fileName, string clientId)
        {
            File.WriteAllText(
                Path.Combine(this.folder, fileName),
                "<Licenses><License UID=\"1\" ModuleUID=\"M\" ModuleFunctions=\"1|2\" ClientID=\"" + clientId + "\" ClientName1=\"N\" NOL=\"1\" LicenseNumber=\"00000-00000-00000-00000-00000\" /></Licenses>");
        }
    }
}
