/*
 * Wraps an optional file path. The two factories below build the found case and the not-found
 * case.
 */
namespace Melrotra.IO
{
    using Appccelerate.IO;

    /// <summary>
    ///   The outcome of looking for a file.
    /// </summary>
    public class FindFileResult
    {
        /// <summary>
        /// The constructor is private, so instances come only from CreateFound and CreateNotFound.
        /// </summary>
        private FindFileResult(AbsoluteFilePath filePath)
        {
            this.FilePath = filePath;
        }

        /// <summary>
        /// Found depends on the path alone, so CreateFound with a null path also reports false.
        /// </summary>
        public bool Found
        {
            get { return this.FilePath != null; }
        }

        public AbsoluteFilePath FilePath { get; private set; }

        public static FindFileResult CreateFound(AbsoluteFilePath filePath)
        {
            return new FindFileResult(filePath);
        }

        public static FindFileResult CreateNotFound()
        {
            return new FindFileResult(null);
        }
    }
}
