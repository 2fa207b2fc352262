/*
 * Builds the translations ribbon tab from the ribbon factory and from the commands that
 * TranslationsComponentModule binds by name. The tab holds two groups, Language and Translation,
 * and each group has an add button and a delete button. The tab list is kept in a field, so later
 * calls ignore the component argument and return the same list object. The contextual tab group
 * list stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Ninject.Syntax;
using Melrotra.Components.Base;
using Melrotra.PatternBase;

namespace Melrotra.Components.Translations
{
    /// <summary>
    /// The translations tab: adding and deleting language columns and translation rows. Built
    /// once; later calls return the same tabs.
    /// </summary>
    public class TranslationsRibbonProvider : RibbonProvider
    {
        /// <summary>
        /// A relative pack path; CreateButton appends the image name and a size suffix to it.
        /// </summary>
        private const string ImageFolder = "/melrotra.Solution;component/Components/Translations/Images/";
        private readonly IRibbonFactory factory;
        private readonly IResolutionRoot resolutionRoot;
        /// <summary>
        /// Filled on the first GetRibbonTabs call and never cleared.
        /// </summary>
        private readonly List<IRibbonTabViewModel> tabs = new List<IRibbonTabViewModel>();
        private readonly List<IRibbonContextualTabGroupViewModel> contextualTabGroups = new List<IRibbonContextualTabGroupViewModel>();

        public TranslationsRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
            this.factory = factory;
            this.resolutionRoot = resolutionRoot;
        }

        /// <summary>
        /// The translations have no contextual tabs.
        /// </summary>
        public override IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups
        {
            get { return contextualTabGroups; }
        }

        public override IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component)
        {
            // A tab in the list means the build has already run; returning the same list keeps a
            // single set of buttons and commands.
            if (tabs.Any())
            {
                return tabs;
            }

            // The two-argument CreateRibbonTab is used, so the tab has no contextual tab group
            // header.
            var tab = factory.CreateRibbonTab("Translations", "AutomationIdRibbonTabTranslations");
            var languageGroup = factory.CreateRibbonGroup("Language", "AutomationIdRibbonGroupLanguage");
            languageGroup.Items.Add(CreateButton("AddLanguage", TranslationsComponentModule.AddLanguageCommand, "language_add", "AutomationIdRibbonButtonAddLanguage"));
            languageGroup.Items.Add(CreateButton("DeleteLanguage", TranslationsComponentModule.DeleteLanguageCommand, "language_delete", "AutomationIdRibbonButtonDeleteLanguage"));
            tab.Groups.Add(languageGroup);
            var translationGroup = factory.CreateRibbonGroup("Translation", "AutomationIdRibbonGroupTranslation");
            translationGroup.Items.Add(CreateButton("AddTranslation", TranslationsComponentModule.AddTranslationCommand, "translation_add", "AutomationIdRibbonButtonAddTranslation"));
            translationGroup.Items.Add(CreateButton("DeleteTranslation", TranslationsComponentModule.DeleteTranslationCommand, "translation_delete", "AutomationIdRibbonButtonDeleteTranslation"));
            tab.Groups.Add(translationGroup);
            tabs.Add(tab);
            return tabs;
        }

        /// <summary>
        /// The label also serves as the tooltip; the command is the one bound under the name.
        /// </summary>
        private IRibbonButtonViewModel CreateButton(string label, string commandName, string image, string automationId)
        {
            // The command is resolved by the name constant the module binds it under, and those
            // bindings are singletons.
            var command = resolutionRoot.Get<IRibbonCommand>(commandName);
            // Example: the image "language_add" gives ImageFolder + "language_add_32.png" as the
            // large image and "language_add_16.png" as the small one. RelayCommand wraps the
            // IRibbonCommand's Execute and CanExecute into the ICommand the button takes.
            return factory.CreateRibbonButton(
                label,
                new Uri(ImageFolder + image + "_32.png", UriKind.Relative),
                new Uri(ImageFolder + image + "_16.png", UriKind.Relative),
                label,
                new RelayCommand(command.Execute, command.CanExecute),
                automationId);
        }
    }
}
