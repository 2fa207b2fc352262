/*
 * View model for one language link entry: it shows the display name of its own Language, or, when
 * Language is empty, the default language caption from the provider. Setting IsSelected publishes
 * UpdateLinkCaptions through the event broker. Each registered instance then re-raises the change
 * for LanguageCaption on the user interface thread, so all link captions refresh together.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Melrotra.Localization;
using Melrotra.Common.StringExtensions;
using Melrotra.PatternBase;

namespace Melrotra.Components.ContentItems
{
    public class LinkViewModel : NotifyPropertyChangedImplementation, ILinkViewModel
    {
        private readonly IDefaultLanguageProvider defaultLanguageProvider;
        /// <summary>
        /// Shared args for LanguageCaption changes, created in the static constructor.
        /// </summary>
        private static readonly System.ComponentModel.PropertyChangedEventArgs LanguageCaptionChangedEventArgs;

        private bool isSelected;

        public LinkViewModel(IDefaultLanguageProvider defaultLanguageProvider)
        {
            this.defaultLanguageProvider = defaultLanguageProvider;
        }

        public string Language { get; set; }
        public string LanguageCaption {
            get
            {
                // Language is turned into an integer culture identifier by ToIntegerFallbackZero;
                // a null or empty Language falls back to the provider's caption.
                if (!String.IsNullOrEmpty(Language))
                {
                    return new CultureInfo(Language.ToIntegerFallbackZero()).DisplayName;    
                }
                return defaultLanguageProvider.GetDefaultLanguageCaption();
            }
        }

        public bool IsSelected 
        { 
            get { return isSelected; }
            set
            {
                // The event fires on every set, even when the value does not change.
                isSelected = value;
                if (UpdateLinkCaptions != null)
                {
                    UpdateLinkCaptions(this, EventArgs.Empty);
                }
            } 
        }

        [EventPublication("UpdateLinkCaptions")]
        public event EventHandler UpdateLinkCaptions;

        [EventSubscription("UpdateLinkCaptions", typeof(OnUserInterface))]
        public void HandleUpdateLinkCaptions(object sender, EventArgs e)
        {
            // LanguageCaption has no setter, so this handler is where its change is announced.
            OnPropertyChanged(LanguageCaptionChangedEventArgs);
        }

        static LinkViewModel()
        {
            LanguageCaptionChangedEventArgs = CreatePropertyChangedEventArgs<LinkViewModel>(x => x.LanguageCaption);
        }
    }
}
