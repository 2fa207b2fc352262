/*
 * Returns a new, empty PictureCommandSet on each call, and the caller fills in its properties.
 */
namespace Melrotra.Components.WordMasterTemplate
{
    public class PictureCommandSetFactory:IPictureCommandSetFactory
    {
        public IPictureCommandSet CreatePictureCommandSet()
        {
            return new PictureCommandSet();
        }
    }
}
