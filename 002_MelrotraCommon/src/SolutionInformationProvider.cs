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
            return this.ResolveLocation("Solution.Location");
        }

        public string GetAlternativeSolutionLocation()
        {
            return this.ResolveLocation("Solution.AlternativeLocation");
        }

        /// <summary>
        /// Without a location the %melrotra% folder stands in: it is no solution file, so the
        /// program goes on without a solution.
        /// </summary>
        private string ResolveLocation(string propertyName)
        {
            var location = this.GetProperty(propertyName);
            return this.legacyPathResolver.Resolve(string.IsNullOrWhiteSpace(location) ? "%melrotra%" : location);
        }

        private string GetProperty(string propertyName)
        {
            return this.propertiesDocumentReader.GetPropertyValue(this.userPropertiesDocument.GetDocument(), propertyName);
        }
    }
}
