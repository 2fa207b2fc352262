/*
 * A plain settable holder of the language, profile name and profile data XML.
 */
namespace Melrotra.Parser
{
    public class ParserContext : IParserContext
    {
        public int Language { get; set; }

        public string ProfileName { get; set; }

        public string ProfilesDataXml { get; set; }
    }
}
