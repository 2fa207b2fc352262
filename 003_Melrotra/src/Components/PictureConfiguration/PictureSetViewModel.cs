using System;

namespace Melrotra.Components.PictureConfiguration
{
    /// <summary>
    /// A picture, whose children are its page setup specific entries.
    /// </summary>
    [Serializable]
    public class PictureSetViewModel : PictureItemViewModel, IPictureSetViewModel
    {
        public override bool CanHaveChildren
        {
            get { return true; }
        }
    }
}
