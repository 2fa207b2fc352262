/*
 * Holds the id and id name shared by picture types.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
    public interface IPictureBase
    {
        string Id { get; set; }
        string IdName { get; set; }
    }
}
