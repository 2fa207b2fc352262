namespace Melrotra.Common
{
    /// <summary>
    ///   Tells where the user's solution file lies.
    /// </summary>
    public interface ISolutionInformationProvider
    {
        bool UseAlternativeLocation { get; }

        string GetPrimarySolutionLocation();

        string GetAlternativeSolutionLocation();
    }
}
