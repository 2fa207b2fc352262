/*
 * Supplies the PowerPoint ribbon editor's tables to Office2007RibbonProvider. Each inner array
 * holds a label at index 0 and, at index 1, a command name from Office2007PowerPointRibbonModule,
 * which the base class resolves when it first builds the ribbon.
 */
using Ninject.Syntax;

namespace Melrotra.Components.OfficeIntegration.Office2007
{
    /// <summary>
    /// The PowerPoint ribbon editor's ribbon, with the PowerPoint add-in's commands.
    /// </summary>
    public class Office2007PowerPointRibbonProvider : Office2007RibbonProvider
    {
        /// <summary>
        /// Passes both dependencies through; the resolution root is what later resolves the named
        /// commands listed below.
        /// </summary>
        public Office2007PowerPointRibbonProvider(IRibbonFactory factory, IResolutionRoot resolutionRoot)
            : base(factory, resolutionRoot)
        {
        }

        protected override string[][] Elements
        {
            get
            {
                // Each label becomes a button in the insert group and is also appended to its
                // automation id, so "Tab" gives "AutomationIdRibbonButtonTab". A new array is
                // returned on each read, but the base class reads it only while its tab list is
                // still empty.
                return new[]
                {
                    new[] { "Tab", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonTabCommand },
                    new[] { "Group", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonGroupCommand },
                    new[] { "OfficeGroup", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonOfficeGroupCommand },
                    new[] { "OfficeControl", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonOfficeControlCommand },
                    new[] { "Menu", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonMenuCommand }
                };
            }
        }

        protected override string[][] Buttons
        {
            get
            {
                // These entries become items of the "Buttons" menu, so "InsertPicture" gets the id
                // "AutomationIdRibbonMenuItemInsertPicture". Each name must have a binding in the
                // module, or resolving it fails while the ribbon is built.
                return new[]
                {
                    new[] { "PresentationWizard", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonPresentationWizardCommand },
                    new[] { "PresentationNew", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonPresentationNewCommand },
                    new[] { "PresentationNewWithTemplateChooser", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonPresentationNewWithTemplateChooserCommand },
                    new[] { "ContentInsertWithContentChooser", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonContentInsertWithContentChooserCommand },
                    new[] { "InsertPicture", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonInsertPictureCommand },
                    new[] { "SetPresentationTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonSetPresentationThemeCommand },
                    new[] { "SetSelectedSlidesTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonSetSelectedSlidesThemeCommand },
                    new[] { "SetSelectedObjectsTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonSetSelectedObjectsThemeCommand },
                    new[] { "ResetPresentationTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonResetPresentationThemeCommand },
                    new[] { "ResetSelectedSlidesTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonResetSelectedSlidesThemeCommand },
                    new[] { "ResetSelectedObjectsTheme", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonButtonResetSelectedObjectsThemeCommand }
                };
            }
        }

        protected override string[][] DynamicMenus
        {
            get
            {
                // Both entries resolve the same dynamic-menu command class; only their names, and
                // so their descriptors, differ.
                return new[]
                {
                    new[] { "MelrotraToolbar", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonDynamicMenuMelrotraToolbarCommand },
                    new[] { "TableOfContents", Office2007PowerPointRibbonModule.AddOffice2007PowerPointRibbonDynamicMenuTableOfContentsCommand }
                };
            }
        }

        protected override string DeleteCommandName
        {
            // Handed to the base class's edit group instead of being listed in a table. The module
            // binds this name in singleton scope and only under an ancestor bound with the
            // PowerPoint product name.
            get { return Office2007PowerPointRibbonModule.DeleteOffice2007PowerPointRibbonElementCommand; }
        }
    }
}
