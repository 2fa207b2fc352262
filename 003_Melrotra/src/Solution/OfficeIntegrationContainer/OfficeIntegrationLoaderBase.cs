/*
 * Lets the product loaders tell whether the solution file already holds Office integration data.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer
{
    public abstract class OfficeIntegrationLoaderBase
    {
        private readonly ISolutionFile solutionFile;

        protected OfficeIntegrationLoaderBase(ISolutionFile solutionFile)
        {
            this.solutionFile = solutionFile;
        }

        protected bool IsOfficeIntegrationInSolutionFileConverted()
        {
            // The file must have a DataDefinitionTable child; the result is true only when that
            // element contains OfficeIntegration.
            var dataDefinitionTableElement = this.solutionFile.File.Element("DataDefinitionTable");
            return !(dataDefinitionTableElement.Element("OfficeIntegration") == null);
        }
    }
}
