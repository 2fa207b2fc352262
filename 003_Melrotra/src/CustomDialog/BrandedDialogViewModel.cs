/*
 * A bindable view model for the branded dialog. It holds the dialog's title, the two button
 * captions, whether the accept button is enabled, the dialog result and three branding images.
 * Each string or bool setter stores its value and then raises PropertyChanged with a cached
 * event-args object, so bound views refresh. The three images are plain auto-properties and raise
 * no notification.
 */
namespace Melrotra.CustomDialog
{
    using System.Drawing;
    using System.Linq.Expressions;
    using Melrotra.PatternBase;

    public class BrandedDialogViewModel : NotifyPropertyChangedImplementation, IBrandedDialogViewModel
    {
        /// <summary>
        /// Each event-args object is built once for the type from an expression naming the
        /// property, rather than from a string literal. Every instance's setter reuses that object,
        /// so raising a change creates no new args.
        /// </summary>
        private static readonly System.ComponentModel.PropertyChangedEventArgs DialogResultChanged = CreatePropertyChangedEventArgs<BrandedDialogViewModel>(brandedDialogViewModel => brandedDialogViewModel.DialogResult);
        private static readonly System.ComponentModel.PropertyChangedEventArgs TitleChanged = CreatePropertyChangedEventArgs<BrandedDialogViewModel>(brandedDialogViewModel => brandedDialogViewModel.Title);
        private static readonly System.ComponentModel.PropertyChangedEventArgs AcceptButtonCaptionChanged = CreatePropertyChangedEventArgs<BrandedDialogViewModel>(brandedDialogViewModel => brandedDialogViewModel.AcceptButtonCaption);
        private static readonly System.ComponentModel.PropertyChangedEventArgs AbortButtonCaptionChanged = CreatePropertyChangedEventArgs<BrandedDialogViewModel>(brandedDialogViewModel => brandedDialogViewModel.AbortButtonCaption);
        private static readonly System.ComponentModel.PropertyChangedEventArgs AcceptButtonEnabledChanged = CreatePropertyChangedEventArgs<BrandedDialogViewModel>(brandedDialogViewModel => brandedDialogViewModel.AcceptButtonEnabled);
        private bool dialogResult;
        private string title;
        private string acceptButtonCaption;
        private string abortButtonCaption;
        private bool acceptButtonEnabled;

        public string Title
        {
            get { return this.title; }

            // The setter notifies even when the new value equals the old one, so listeners see
            // every assignment. The other notifying setters below work the same way.
            set
            {
                this.title = value;
                this.OnPropertyChanged(TitleChanged);
            }
        }

        public string AcceptButtonCaption
        {
            get { return this.acceptButtonCaption; }

            set
            {
                this.acceptButtonCaption = value;
                this.OnPropertyChanged(AcceptButtonCaptionChanged);
            }
        }

        public string AbortButtonCaption
        {
            get { return this.abortButtonCaption; }

            set
            {
                this.abortButtonCaption = value;
                this.OnPropertyChanged(AbortButtonCaptionChanged);
            }
        }

        public bool AcceptButtonEnabled
        {
            get { return this.acceptButtonEnabled; }

            set
            {
                this.acceptButtonEnabled = value;
                this.OnPropertyChanged(AcceptButtonEnabledChanged);
            }
        }

        /// <summary>
        /// The value is false until something assigns it. Bound views learn of each assignment
        /// through DialogResultChanged.
        /// </summary>
        public bool DialogResult
        {
            get { return this.dialogResult; }

            set
            {
                this.dialogResult = value;
                this.OnPropertyChanged(DialogResultChanged);
            }
        }

        /// <summary>
        /// Assigning any of the three image properties after the view has bound raises no
        /// PropertyChanged, so a bound view is not told of the new image.
        /// </summary>
        public Image BrandingImageTop { get; set; }

        public Image BrandingImageBackground { get; set; }

        public Image BrandingImageBottom { get; set; }
    }
}
