/*
 * Base data for a picture, made of a string Id and an IdName, both settable by any caller.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures 
{
    public class PictureBase : IPictureBase
    {
        public string Id { get; set; }

        public string IdName { get; set; }
    }
}
