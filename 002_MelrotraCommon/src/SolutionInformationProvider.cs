namespace Melrotra.Common
{
    /// <summary>
    ///   Reads the solution location from the user properties: the pairs Solution.Location,
    ///   Solution.AlternativeLocation and Solution.UseAlternativeLocation ("true" or "false").
    /// </summary>
    public class SolutionInformationProvider : ISolutionInformationProvider
    {
        private readonly IUserPropertiesDocument userPropertiesDocument;
        private readonly IPropertiesDocumentReader propertiesDocumentReader;
        private readonly ILegacyPathResolver legacyPathResolver;

        public SolutionInformationProvider(IUserPropertiesDocument userPropertiesDocument, IPropertiesDocumentReader propertiesDocumentReader, ILegacyPathResolver legacyPathResolver)
        {
            this.userPropertiesDocument = userPropertiesDocument;
            this.propertiesDocumentReader = propertiesDocumentReader;
            this.legacyPathResolver = legacyPathResolver;
        }

        public bool UseAlternativeLocation
        {
            get
            {
                bool useAlternativeLocation;
                return bool.TryParse(this.GetProperty("Solution.UseAlternativeLocation"), out useAlternativeLocation) && useAlternativeLocation;
            }
        }

        public string GetPrimarySolutionLocation()
        {
            return this.legacyPathResolver.Resolve(this.GetProperty("Solution.Location"));
        }

        public string GetAlternativeSolutionLocation()
        {
            return this.legacyPathResolver.Resolve(this.GetProperty("Solution.AlternativeLocation"));
        }

        private string GetProperty(string propertyName)
        {
            return this.propertiesDocumentReader.GetPropertyValue(this.userPropertiesDocument.GetDocument(), propertyName);
        }
    }
}
