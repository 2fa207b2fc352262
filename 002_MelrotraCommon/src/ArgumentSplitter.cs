using System.Collections.Generic;

namespace Melrotra.Common
{
    /// <summary>
    /// <typeparam name="IArgumentSplitter"/>
    /// </summary>
    public class ArgumentSplitter : IArgumentSplitter
    {
        /// <summary>
        /// Splits a list of arguments by comma, taking brackets and quotes into account
        /// </summary>
        /// <param name="argumentString">The argument string like <pre>'foo', 'bar', 'foo(bar,bla)', 'foo()'</pre></param>
        /// <returns>An array of strings like <pre>'foo', 'bar', 'foo(bar,bla)', 'foo()'</pre></returns>
        public IList<string> Split(string argumentString)
        {
            // Null or empty input returns an empty list. Otherwise the result has one more item
            // than there are splitting commas, e.g. "'a', f(b,c), 'd,e'" gives "'a'", "f(b,c)" and
            // "'d,e'". Quotes and brackets stay in the items.
            List<string> arguments = new List<string>();

            //initialization
            int start = 0;
            bool insideQuote = false;
            char quoteChar = '\0';
            int insideBracket = 0;


            if (!string.IsNullOrEmpty(argumentString))
            {
                //iteration for each char
                for (int position = 0; position < argumentString.Length; position++)
                {
                    //add the current argument, if a comma occurs, no quote is open and no bracket is open
                    if (argumentString[position] == ',' && !insideQuote && insideBracket == 0)
                    {
                        arguments.Add(argumentString.Substring(start, position - start).Trim());
                        start = position + 1;

                    }

                    //open a quote, if a ' or " occurs, and close it only with the same quote char
                    if (argumentString[position] == '"' || argumentString[position] == '\'')
                    {
                        if (!insideQuote)
                        {
                            insideQuote = true;
                            // The other quote kind is literal inside an open quote, so in 'say
                            // "hi"' the double quotes neither close nor open anything.
                            quoteChar = argumentString[position];
                        }
                        else if (argumentString[position] == quoteChar)
                        {
                            insideQuote = false;
                        }

                    }

                    //increment insideBracket, if a ( occurs
                    if (argumentString[position] == '(')
                    {
                        insideBracket++;
                    }

                    //decrement insideBracket, if a ) occurs
                    if (argumentString[position] == ')')
                    {
                        insideBracket--;
                    }
                }

                // The text after the last splitting comma is always added, so "a," yields "a" and
                // "".
                arguments.Add(argumentString.Substring(start, argumentString.Length - start).Trim());
            }

            return arguments;
        }
    }
}
