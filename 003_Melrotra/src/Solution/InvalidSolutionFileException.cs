/*
 * Exception type with a parameterless and a message constructor, adding no members of its own.
 */
using System;

namespace Melrotra.Solution
{
    public class InvalidSolutionFileException : Exception
    {
        public InvalidSolutionFileException()
        {
        }

        public InvalidSolutionFileException(string message)
            : base(message)
        { }
    }
}
