/*
 * Holds the state of one language's content item for the content view: whether it carries its own
 * content or links to another language, whether it is the default, and which link target is
 * selected. Setting HasContent or IsDefault raises property-change notices and publishes broker
 * topics. The UpdateLinkCaptions topic reaches HandleUpdateLinkCaptions, which refreshes
 * LinkLanguageCaption, so a change on one item can refresh the captions of every subscribed item.
 * OpenAndEmbedContent loads the item's file on demand and embeds its window through WindowHost,
 * and Dispose releases that host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;

using Melrotra.Components.OfficeFileHolderBase;
using Melrotra.Office.Interface;
using Melrotra.Common.StringExtensions;
using Melrotra.PatternBase;
using Melrotra.Solution;

namespace Melrotra.Components.ContentItems
{
    public class ContentItemViewModel : NotifyPropertyChangedImplementation, IContentItemViewModel
    {
        #region Fields (6) 

        /// <summary>
        /// Each event args object is built once per type from a property expression and reused for
        /// every notification.
        /// </summary>
        private static readonly PropertyChangedEventArgs IsDefaultChangedEventArgs = CreatePropertyChangedEventArgs<ContentItemViewModel>(contentItemViewModel => contentItemViewModel.IsDefault);
        private static readonly PropertyChangedEventArgs IsDefaultStringChangedEventArgs = CreatePropertyChangedEventArgs<ContentItemViewModel>(contentItemViewModel => contentItemViewModel.IconDefaultState);
        private static readonly PropertyChangedEventArgs HasContentStringChangedEventArgs = CreatePropertyChangedEventArgs<ContentItemViewModel>(contentItemViewModel => contentItemViewModel.Icon);
        private static readonly PropertyChangedEventArgs LinkLanguageCaptionChangedEventArgs = CreatePropertyChangedEventArgs<ContentItemViewModel>(contentItemViewModel => contentItemViewModel.LinkLanguageCaption);
        private readonly IContentFileLoader contentFileLoader;
        private readonly IDefaultLanguageProvider defaultLanguageProvider;

        private bool isDefault;
        
        private bool hasContent;

        #endregion Fields 

        #region Constructors (1) 

        public ContentItemViewModel(IDefaultLanguageProvider defaultLanguageProvider, IWindowHost windowHost, IContentFileLoader contentFileLoader)
        {
            this.defaultLanguageProvider = defaultLanguageProvider;
            this.contentFileLoader = contentFileLoader;
            WindowHost = windowHost;
            LinkValues = new List<ILinkViewModel>();
        }

        #endregion Constructors 

        #region Delegates and Events (1) 

        // Events (2) 

        [EventPublication("UpdateContentDetailView")]
        public event EventHandler UpdateDetailView;

        /// <summary>
        /// These topic names match the constants in ContentPresenter and the subscriptions on
        /// HandleUpdateLinkCaptions and ContentView; the event broker connects publishers and
        /// subscribers by these strings.
        /// </summary>
        [EventPublication("UpdateLinkCaptions")]
        public event EventHandler UpdateLinkCaptions;

        #endregion Delegates and Events 

        #region Properties (12) 

        public IOfficeFileHolder<IOfficeFile> ContentFile { get; set; }

        public string Filepath { get; set; }

        public bool HasContent
        {
            get { return hasContent; }
            set
            {
                hasContent = value;
                // Icon is derived from HasContent, so its change notice is raised here; the detail
                // view and link captions are then republished because the item switches between
                // content mode and link mode.
                OnPropertyChanged(HasContentStringChangedEventArgs);
                if (UpdateDetailView != null) UpdateDetailView(this, EventArgs.Empty);
                if (UpdateLinkCaptions != null) UpdateLinkCaptions(this, EventArgs.Empty);
            }
        }
        
        public string LanguageId { get; set; }

        public string LinkLanguageCaption
        {
            get { return GetLinkLanguageId(); }
        }

        public bool IsDefault
        {
            get { return isDefault; }
            set 
            { 
                isDefault = value;
                OnPropertyChanged(IsDefaultChangedEventArgs);
                // IconDefaultState is derived from IsDefault, so it needs its own notice.
                OnPropertyChanged(IsDefaultStringChangedEventArgs);
                if (UpdateLinkCaptions != null) UpdateLinkCaptions(this, EventArgs.Empty);
            }
        }

        public IList<ILinkViewModel> LinkValues { get; private set; }

        public IWindowHost WindowHost { get; set; }

        public string Icon
        {
            get
            {
                if(!HasContent)
                    return "link";
                return "content";
            }
        }

        public string IconDefaultState
        {
            get
            {
                if (!IsDefault)
                    return "normal";
                return "default";
            }
        }

        #endregion Properties 

        #region Methods (5) 

        // Public Methods (3) 

        public void OpenAndEmbedContent()
        {
            if(HasContent)
            {
                // A document is loaded only when none is loaded or the loaded one is no longer
                // valid, so selecting the item again reuses an open document.
                if (ContentFile.OfficeDocument == null || !ContentFile.OfficeDocument.IsValid)
                {
                    ContentFile.OfficeDocument = contentFileLoader.LoadFile(Filepath);
                    // The window handle is set before EmbedApplication so that the host embeds the
                    // window of the newly loaded document.
                    WindowHost.WindowHandle = ContentFile.OfficeDocument.ApplicationWindowHandle;
                    WindowHost.EmbedApplication(); 
                }
            }
        }

        [EventSubscription("UpdateLinkCaptions", typeof(OnUserInterface))]
        public void HandleUpdateLinkCaptions(object sender, EventArgs e)
        {
            OnPropertyChanged(LinkLanguageCaptionChangedEventArgs);
        }

        #endregion Public Methods 

        #region Methods(1) 
        // Private Methods (1) 

        private string GetLinkLanguageId()
        {
            if (!HasContent)
            {
                // Only items without their own content show a link caption, and the first selected
                // link decides what it is.
                var selected = LinkValues.Where(link => link.IsSelected).FirstOrDefault();
                if (selected != null)
                {
                    // A blank language belongs to the empty-language entry that ContentPresenter
                    // puts first in each list; it shows the default language caption.
                    if(string.IsNullOrWhiteSpace(selected.Language))
                        return defaultLanguageProvider.GetDefaultLanguageCaption();
                    // LanguageId values are LCIDs written as invariant-culture text, so the
                    // selected language is turned into an integer with ToIntegerFallbackZero, and
                    // the culture built from it supplies the display name.
                    var culture = new CultureInfo(selected.Language.ToIntegerFallbackZero());
                    return culture.DisplayName;
                }
            }
            // Content items, and link items with nothing selected, get an empty caption.
            return string.Empty;
        }

        #endregion Methods

        // Interface Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Work happens only when disposing is true: the window host is disposed and the reference
        /// to the content file is dropped.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                WindowHost.Dispose();
                ContentFile = null;
            }
        }
    }
}
