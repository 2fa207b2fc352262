/*
 * Immutable data for an extended progress bar: text, an image source and a float progress value.
 */
namespace Melrotra.Common
{
    public class ExtendedProgressBarViewModel : IExtendedProgressBarViewModel
    {
        /// <summary>
        /// The parameterless form gives empty text, an empty image source and zero progress.
        /// </summary>
        public ExtendedProgressBarViewModel()
            : this(string.Empty, string.Empty, 0)
        {
        }

        public ExtendedProgressBarViewModel(string text, string imageSource, float progressStatus)
        {
            this.Text = text;
            this.ImageSource = imageSource;
            this.ProgressStatus = progressStatus;
        }

        /// <summary>
        /// The setters are private, so a new instance is needed to show a different state.
        /// </summary>
        public string Text
        {
            get;
            private set;
        }

        public string ImageSource
        {
            get;
            private set;
        }

        public float ProgressStatus
        {
            get;
            private set;
        }
    }
}
