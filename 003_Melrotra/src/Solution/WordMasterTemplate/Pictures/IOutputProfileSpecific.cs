/*
 * Holds an output profile's id, type and source as strings, plus how its data is used.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IOutputProfileSpecific
    {
        string OutputProfileId { get; set; }
        string OutputProfileType { get; set; }
        string OutputProfileSource { get; set; }
        OutputProfileSpecific.UseData DataUsage { get; set; }
    }
}
