using System;

namespace Melrotra.Components.WordMargins
{
    /// <summary>
    /// A layout set: its children are its page setups.
    /// </summary>
    [Serializable]
    public class LayoutSetViewModel : MarginItemViewModel, ILayoutSetViewModel
    {
        public override bool CanHaveChildren
        {
            get
            {
                return true;
            }
        }
    }
}
