/*
 * Resolves the file system handler from the common kernel with a recording logger, then checks
 * that each call leaves log lines naming the method and its argument, plus the return value or the
 * exception thrown.
 */
using System;
using System.IO;
using Melrotra.Common;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Common
{
    public class MethodTraceTests
    {
        [Fact]
        public void FileSystemHandlerCallsAreTracedWithArgumentsResultsAndErrors()
        {
            var logger = new RecordingLogger();
            var fileSystemHandler = CommonKernel.Create(logger).Get<IFileSystemHandler>();
            // The name is a fresh GUID under the temp folder, so no existing file is hit and both
            // calls take their missing-file path.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            Assert.False(fileSystemHandler.FileExists(missing));
            Assert.Throws<FileNotFoundException>(() => fileSystemHandler.FileLoadToStream(missing));

            // The entry line starts with the method's return type name, here Boolean, before the
            // method and its arguments.
            Assert.Contains(logger.Messages, message => message.StartsWith("executing 'Boolean ") && message.Contains(".FileExists(filePath = " + missing + ")"));
            Assert.Contains(logger.Messages, message => message.Contains(".FileExists(filePath = " + missing + ")' with return value = 'False'"));
            Assert.Contains(logger.Messages, message => message.Contains(".FileLoadToStream(filePath = " + missing + ")' with exception"));
        }
    }
}
