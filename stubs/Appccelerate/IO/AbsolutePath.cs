// Replacement for the Appccelerate library's IO path types, written from the callers in this repository.
namespace Appccelerate.IO
{
    using System;

    /// <summary>
    /// An absolute path kept exactly as given (no normalisation, no check that it is rooted, so
    /// Windows paths also survive on other platforms). Only null or blank text is rejected.
    /// </summary>
    public abstract class AbsolutePath
    {
        /// <summary>Initializes a new instance with the given path text.</summary>
        protected AbsolutePath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("An absolute path must not be null or blank.", nameof(path));
            }

            this.Value = path;
        }

        /// <summary>Gets the path text as given.</summary>
        public string Value { get; }

        /// <summary>Returns the path text; a null path converts to null.</summary>
        public static explicit operator string(AbsolutePath path)
        {
            return path?.Value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>Absolute path of a file.</summary>
    public class AbsoluteFilePath : AbsolutePath
    {
        /// <summary>Initializes a new instance with the given path text.</summary>
        public AbsoluteFilePath(string path)
            : base(path)
        {
        }

        /// <summary>Wraps the text; null converts to null.</summary>
        public static explicit operator AbsoluteFilePath(string path)
        {
            return path == null ? null : new AbsoluteFilePath(path);
        }
    }

    /// <summary>Absolute path of a folder.</summary>
    public class AbsoluteFolderPath : AbsolutePath
    {
        /// <summary>Initializes a new instance with the given path text.</summary>
        public AbsoluteFolderPath(string path)
            : base(path)
        {
        }

        /// <summary>Wraps the text; null converts to null.</summary>
        public static explicit operator AbsoluteFolderPath(string path)
        {
            return path == null ? null : new AbsoluteFolderPath(path);
        }
    }
}
