/*
 * Declares splitting one argument string into an indexed list of strings.
 */
using System.Collections.Generic;

namespace Melrotra.Common
{
    public interface IArgumentSplitter
    {
        IList<string> Split(string argumentString);
    }
}
