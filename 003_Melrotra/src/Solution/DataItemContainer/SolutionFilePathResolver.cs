/*
 * Expands a solution path pattern into a concrete path. Resolve takes the text between the first
 * two percent signs as a shortcut and replaces every %shortcut% occurrence with PathTranslate's
 * result, repeating while percent signs remain. It then collapses doubled backslashes and anchors
 * paths that start with a dot and backslash to the solution file's directory. PathTranslate tries
 * the solution file's data item definitions first, then the environment's system folders, and
 * finally keeps the shortcut name itself.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using Melrotra.Common;

namespace Melrotra.Solution.DataItemContainer
{
    public class SolutionFilePathResolver : ISolutionFilePathResolver
    {
        private const string PatternCharacter = "%";

        private readonly ISolutionFile solutionFile;
        private readonly IEnvironment environment;
        private readonly ILegacyLogger logger;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IPathLocationProvider pathLocationProvider;

        public SolutionFilePathResolver(ISolutionFile solutionFile, 
            IEnvironment environment, 
            ILegacyLogger logger, 
            IFileSystemHandler fileSystemHandler, 
            IPathLocationProvider pathLocationProvider)
        {
            this.solutionFile = solutionFile;
            this.environment = environment;
            this.logger = logger;
            this.fileSystemHandler = fileSystemHandler;
            this.pathLocationProvider = pathLocationProvider;
        }

        /// <summary>
        /// Resolves the provided path pattern.
        /// </summary>
        /// <param name="pathPattern">The path which can be a short cut or contains a short cut for a path.</param>
        public string Resolve(string pathPattern)
        {
            string pathResult = pathPattern;
            string shortcut = GetShortcut(pathPattern);

            if (!string.IsNullOrEmpty(shortcut))
            {
                // Example: '%Docs%\Out', with Docs translating to 'C:\Docs', becomes
                // 'C:\Docs\Out'; an unknown shortcut is replaced by its own name, which drops its
                // percent signs.
                pathResult = pathResult.Replace(PatternCharacter + shortcut + PatternCharacter, PathTranslate(shortcut));
                if (pathResult.Contains(PatternCharacter))
                {
                    pathResult = Resolve(pathResult);
                }
            }

            // The first two characters are skipped, so a leading UNC pair of backslashes survives
            // while doubled backslashes further on become one.
            if (pathResult.Length > 2)
            {
                pathResult = pathResult.Substring(0, 2) + pathResult.Substring(2).Replace("\\\\", "\\");
            }

            // Without a loaded solution file, relative paths are returned unchanged.
            if (solutionFile.File != null)
            {
                string solutionPath = solutionFile.FilePath;

                // The dot followed by two backslashes is tested first, because the two-character
                // test below would also match it and leave a stray leading backslash in the
                // remainder.
                if (pathResult.StartsWith(".\\\\"))
                {
                    pathResult = fileSystemHandler.PathCombine(fileSystemHandler.GetDirectoryName(solutionPath), pathResult.Substring(3));
                }

                if (pathResult.StartsWith(".\\"))
                {
                    pathResult = fileSystemHandler.PathCombine(fileSystemHandler.GetDirectoryName(solutionPath), pathResult.Substring(2));
                }
            }

            return pathResult;
        }

        /// <summary>Gets the shortcut from the path.</summary>
        /// <param name="pathPattern">The path which contains a shortcut.</param>
        /// <returns><c>null</c> if no shortcut found, else the shortcut name.</returns>
        private static string GetShortcut(string pathPattern)
        {
            if (pathPattern.Contains(PatternCharacter))
            {
                int patternCharacterIndex = pathPattern.IndexOf(PatternCharacter);
                int patternCharacterEndIndex = pathPattern.IndexOf(PatternCharacter, patternCharacterIndex + 1);
                // A single percent sign has no end index and yields null; '%%' yields an empty
                // shortcut, which Resolve leaves untouched.
                if (patternCharacterEndIndex > patternCharacterIndex)
                {
                    return pathPattern.Substring(patternCharacterIndex + 1, patternCharacterEndIndex - patternCharacterIndex - 1);
                }
            }

            return null;
        }

        private string PathTranslate(string shortcut)
        {
            string path = string.Empty;

            if (solutionFile.File != null)
            {
                // Selects the OawShortcut element of the data item whose IDName equals the
                // shortcut, considering only data items that define one.
                XElement shortcutElement = solutionFile.File.XPathSelectElement(String.Format("DataDefinitionTable/DataItem[IDName=\"{0}\" and Type/OawShortcut]/Type/OawShortcut", shortcut));

                if (shortcutElement != null)
                {
                    path = pathLocationProvider.GetPathFromShortcutXElement(shortcutElement);
                }
            }

            if (string.IsNullOrEmpty(path))
            {
                path = environment.GetSystemFolder(shortcut);
            }

            // Falling back to the bare name lets Resolve carry on, with a warning logged instead
            // of a failure.
            if (string.IsNullOrEmpty(path))
            {
                logger.Warn(string.Format("Requested shortcut {0} is not existing.", shortcut));
                path = shortcut;
            }

            return path;
        }
    }
}
