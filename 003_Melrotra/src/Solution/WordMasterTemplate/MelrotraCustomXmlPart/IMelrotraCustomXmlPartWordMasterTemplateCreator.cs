namespace Melrotra.Solution.WordMasterTemplate.MelrotraCustomXmlPart
{
    /// <summary>
    /// Creates the Melrotra custom XML part only when it is not already present, so repeated calls
    /// are allowed.
    /// </summary>
    public interface IMelrotraCustomXmlPartWordMasterTemplateCreator
    {
        void CreateIfNotExisting();
    }
}
