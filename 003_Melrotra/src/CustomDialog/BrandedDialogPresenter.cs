/*
 * Wraps another presenter in a branded dialog. Initialize stores the inner presenter, the title
 * and the button captions. Show copies them into the dialog view model along with three branding
 * images loaded from the application branding paths, then shows the inner presenter. Save lets the
 * inner presenter save before reading back the dialog result. The accept button's enabled state
 * follows the bool carried by the can-accept event.
 */
using Appccelerate.Events;
using Melrotra.Common.Images;
using Melrotra.PatternBase;
using Melrotra.Solution.ApplicationBranding;

namespace Melrotra.CustomDialog
{
    public class BrandedDialogPresenter : IBrandedDialogPresenter
    {
        private readonly IBrandedDialogViewModel brandedDialogViewModel;
        private readonly IApplicationBranding applicationBranding;
        private readonly IImageLoader imageLoader;

        /// <summary>
        /// Set only by Initialize, so Initialize has to run before Show or Save; both call through
        /// this reference.
        /// </summary>
        private IPresenter subPresenter;

        private string title;
        private string acceptButtonCaption;
        private string abortButtonCaption;

        public BrandedDialogPresenter(IBrandedDialogViewModel brandedDialogViewModel, IApplicationBranding applicationBranding, IImageLoader imageLoader)
        {
            this.brandedDialogViewModel = brandedDialogViewModel;
            this.applicationBranding = applicationBranding;
            this.imageLoader = imageLoader;
        }

        public bool DialogResult { get; private set; }

        public void Initialize(IPresenter subPresenter, string title, string acceptButtonCaption, string abortButtonCaption)
        {
            this.subPresenter = subPresenter;
            this.title = title;
            this.acceptButtonCaption = acceptButtonCaption;
            this.abortButtonCaption = abortButtonCaption;
        }

        public void Show()
        {
            // Resets the result to false on every Show, so the view model starts each showing from
            // false and an earlier accepted outcome does not carry over.
            DialogResult = false;
            brandedDialogViewModel.DialogResult = DialogResult;
            brandedDialogViewModel.Title = title;
            brandedDialogViewModel.AcceptButtonCaption = acceptButtonCaption;
            brandedDialogViewModel.AbortButtonCaption = abortButtonCaption;
            brandedDialogViewModel.BrandingImageTop = imageLoader.Load(applicationBranding.DialogBrandingTopImagePath);
            brandedDialogViewModel.BrandingImageBottom = imageLoader.Load(applicationBranding.DialogBrandingBottomImagePath);
            brandedDialogViewModel.BrandingImageBackground = imageLoader.Load(applicationBranding.DialogBrandingBackgroundImagePath);

            subPresenter.Show();
        }

        public void Save()
        {
            subPresenter.Save();
            // Read only after the inner presenter has saved, taking whatever value the view model
            // holds at that point.
            DialogResult = brandedDialogViewModel.DialogResult;
        }

        public void HandleDialogCanAcceptChanged(object sender, EventArgs<bool> e)
        {
            brandedDialogViewModel.AcceptButtonEnabled = e.Value;
        }
    }
}
