namespace Melrotra.Parser
{
    /// <summary>
    /// What an expression is resolved against: the document's language and the profile whose data
    /// the profile expressions read.
    /// </summary>
    public interface IParserContext
    {
        /// <summary>
        /// LCID of the document's language; translations are taken in it.
        /// </summary>
        int Language { get; set; }

        /// <summary>
        /// Name of the ProfileData element in <see cref="ProfilesDataXml"/> that is read.
        /// </summary>
        string ProfileName { get; set; }

        /// <summary>
        /// ProfilesData XML: ProfileData elements holding MasterPropertyData elements with their
        /// MultilingualValue fields.
        /// </summary>
        string ProfilesDataXml { get; set; }
    }
}
