/*
 * Persists the size, position and state of WPF windows, plus the settings of their nested user
 * controls, as one XML string held by IApplicationSettingsWrapper. Every load or save first reads
 * and parses the whole string, or starts a new Dialogs root if it is not XML. It then finds the
 * Dialog element whose Id matches the given dialog id. Loading applies that element to the window,
 * then walks the visual tree and passes each matching UserControl element to controls implementing
 * IUiElementSavableSettings. Saving finds or creates the Dialog element, writes the same data back
 * and stores the whole document, so entries of other dialogs are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Melrotra.Common;
using Melrotra.Common.Settings;
using Melrotra.Common.StringExtensions;
using System.Xml.Linq;

namespace Melrotra.CustomDialog
{
    public class WindowSettingsHandler : IWindowSettingsHandler
    {
        /// <summary>
        /// Names used in the stored layout: a Dialogs root holds Dialog elements keyed by an Id
        /// attribute. Each has Width, Height, Top, Left, WindowState and a UserControls list of
        /// UserControl elements, also keyed by Id.
        /// </summary>
        private const string DialogsElementName = "Dialogs";
        private const string DialogElementName = "Dialog";
        private const string IdAttributeName = "Id";
        private const string WidthElementName = "Width";
        private const string HeightElementName = "Height";
        private const string TopElementName = "Top";
        private const string LeftElementName = "Left";
        private const string WindowStateElementName = "WindowState";
        private const string UserControlsElementName = "UserControls";
        private const string UserControlElementName = "UserControl";
        private readonly IApplicationSettingsWrapper applicationSettingsWrapper;

        public WindowSettingsHandler(IApplicationSettingsWrapper applicationSettingsWrapper)
        {
            this.applicationSettingsWrapper = applicationSettingsWrapper;
        }

        public void LoadWindowSettings(Window window, string dialogId)
        {
            XDocument settingsDocument = GetSettingsDocument();

            XElement dialogSetting = GetDialogSettingElement(dialogId, settingsDocument);
            // With no stored entry for this dialog, the window keeps its own size and position,
            // and nothing is created on load.
            if (dialogSetting == null)
            {
                return;
            }
            // Window geometry is applied before the child controls are visited.
            SetWindowSettings(window, dialogSetting);
            SetChildrenSettings(window, dialogSetting);
        }

        public void SaveWindowSettings(Window window, string dialogId)
        {
            XDocument settingsDocument = GetSettingsDocument();

            XElement dialogSetting = GetDialogSettingElement(dialogId, settingsDocument);
            if (dialogSetting == null)
            {
                // The first save of a dialog appends a new Dialog element to the root, so later
                // loads find it.
                dialogSetting = AddDialogSettingElementToSettingsDocument(dialogId, settingsDocument);
            }
            SaveWindowSettings(window, dialogSetting);
            SaveChildrenSettings(window, dialogSetting);

            // The whole document is written back, not only this dialog's element, because all
            // dialogs share one settings string.
            applicationSettingsWrapper.SetWindowSettings(settingsDocument.ToString());
        }

        private static XElement GetDialogSettingElement(string dialogId, XDocument settingsDocument)
        {
            // Only direct children of the root are searched. If several Dialog elements share the
            // Id, the first in document order wins, and null is returned when none match.
            return settingsDocument.Root.Elements(DialogElementName).Where(dialogSetting => dialogSetting.GetAttributeValueAsString(IdAttributeName) == dialogId).FirstOrDefault();
        }

        private static XElement AddDialogSettingElementToSettingsDocument(string dialogId, XDocument settingsDocument)
        {
            XElement dialogSetting = new XElement(DialogElementName, new XAttribute(IdAttributeName, dialogId));
            settingsDocument.Root.Add(dialogSetting);
            return dialogSetting;
        }

        /// <summary>
        /// Controls that do not implement IUiElementSavableSettings are skipped. The UserControl
        /// element is looked up by the control's GetUiElementId, created on the first save, and
        /// then passed to the control's GetSettings. Two controls reporting the same id are given
        /// the same element.
        /// </summary>
        private static void SaveChildSettings(XElement userControls, UserControl child)
        {
            IUiElementSavableSettings uiElement = child as IUiElementSavableSettings;
            
            if (uiElement == null)
                return;

            XElement userControlSetting = userControls.Elements(UserControlElementName).Where(childSetting => childSetting.GetAttributeValueAsString(IdAttributeName) == uiElement.GetUiElementId).FirstOrDefault();
            if (userControlSetting == null)
            {
                userControlSetting = new XElement(UserControlElementName, new XAttribute(IdAttributeName, uiElement.GetUiElementId));
                userControls.Add(userControlSetting);
            }
            uiElement.GetSettings(userControlSetting);
        }

        /// <summary>
        /// Load counterpart of SaveChildSettings: a control with no stored element keeps its
        /// current state instead of being handed an empty one.
        /// </summary>
        private static void SetChildSettings(XElement userControlsElement, UserControl child)
        {
            if (!(child is IUiElementSavableSettings))
                return;

            IUiElementSavableSettings uiElement = child.CastTo<IUiElementSavableSettings>();
            XElement childSetting = userControlsElement.Elements(UserControlElementName).Where(setting => setting.GetAttributeValueAsString(IdAttributeName) == uiElement.GetUiElementId).FirstOrDefault();
            if (childSetting == null) return;
            
            uiElement.SetSettings(childSetting);
        }

        private static void SaveWindowSettings(Window window, XElement dialogSettingElement)
        {
            // An auto-sized window has Width NaN, so the rendered ActualWidth is stored instead.
            // Height is handled the same way.
            SetRoundedElementValue(dialogSettingElement, WidthElementName, double.IsNaN(window.Width) ? window.ActualWidth : window.Width);
            SetRoundedElementValue(dialogSettingElement, HeightElementName, double.IsNaN(window.Height) ? window.ActualHeight : window.Height);
            // Top and Left can be NaN before the window is positioned. SetRoundedElementValue then
            // leaves any earlier stored value in place.
            SetRoundedElementValue(dialogSettingElement, TopElementName, window.Top);
            SetRoundedElementValue(dialogSettingElement, LeftElementName, window.Left);
            // Stored as the enum value's name, for example Maximized.
            dialogSettingElement.SetElementValue(WindowStateElementName, window.WindowState.ToString());
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even, so 100.5 is stored as
        /// "100" and 101.5 as "102". NaN is skipped because Convert.ToInt32 throws
        /// OverflowException on it.
        /// </summary>
        private static void SetRoundedElementValue(XElement element, string elementName, double value)
        {
            if (double.IsNaN(value))
                return;
            element.SetElementValue(elementName, Convert.ToInt32(value).ToString());
        }

        private static void SetWindowSettings(Window window, XElement dialogSettingElement)
        {
            window.Width = dialogSettingElement.GetChildElementValueAsIntDefaultZero(WidthElementName);
            window.Height = dialogSettingElement.GetChildElementValueAsIntDefaultZero(HeightElementName);
            window.Top = dialogSettingElement.GetChildElementValueAsIntDefaultZero(TopElementName);
            window.Left = dialogSettingElement.GetChildElementValueAsIntDefaultZero(LeftElementName);
            // WindowState is set last, after the bounds, so the bounds set above are the Normal
            // bounds the window returns to when it leaves Maximized. Normal is the fallback passed
            // for this element.
            window.WindowState = dialogSettingElement.GetChildElementValueAsEnum<WindowState>(WindowStateElementName, WindowState.Normal);
        }

        private void SaveChildrenSettings(Window window, XElement dialogSettingElement)
        {
            // Unlike loading, saving creates the UserControls element when it is missing, so every
            // savable control has a parent to write into.
            XElement userControlsElement = dialogSettingElement.GetChildElementCreateIfNotExisting(UserControlsElementName);

            foreach (UserControl child in FindVisualChildren<UserControl>(window))
            {
                SaveChildSettings(userControlsElement, child);
            }
        }

        private void SetChildrenSettings(Window window, XElement dialogSettingElement)
        {
            // If the stored dialog has no UserControls element, no control is visited.
            XElement userControlsElement = dialogSettingElement.Element(UserControlsElementName);
            if (userControlsElement == null)
                return;

            foreach (UserControl child in FindVisualChildren<UserControl>(window))
            {
                SetChildSettings(userControlsElement, child);
            }
        }

        private XDocument GetSettingsDocument()
        {
            string windowSettings = applicationSettingsWrapper.GetWindowSettings();
            // If IsXml rejects the stored string, a new document with an empty Dialogs root is
            // used. The rest of the class only uses Root, whatever its element name.
            return windowSettings.IsXml() ? XDocument.Parse(windowSettings) : new XDocument(new XElement(DialogsElementName));
        }

        /// <summary>
        /// Lazy depth-first, pre-order walk: each matching child is yielded before its own
        /// descendants, and the search continues inside matches, so UserControls nested in
        /// UserControls are found too. The start object itself is never yielded, and only elements
        /// already in the visual tree are seen.
        /// </summary>
        private IEnumerable<T> FindVisualChildren<T>(DependencyObject dependencyObject)
            where T : DependencyObject
        {
            if (dependencyObject != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(dependencyObject); i++)
                {
                    var child = VisualTreeHelper.GetChild(dependencyObject, i);
                    if (child != null && child is T)
                        yield return (T)child;

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                        yield return childOfChild;
                }
            }
        }
    }
}
