/*
 * Event arguments through which a handler returns an integer, alongside the base class's control
 * tag and presentation.
 */
namespace Melrotra.Solution.PowerPoint.Interface.EventArguments
{
    #region

    #endregion

    public class FacadeGetIntegerEventArgs : FacadeEventArgs
    {
        #region Constructor

        public FacadeGetIntegerEventArgs(string controlTag, IPresentation presentation)
            : base(controlTag, presentation)
        {
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Left at 0 unless a handler assigns it.
        /// </summary>
        public int ReturnInteger { get; set; }

        #endregion
    }
}
