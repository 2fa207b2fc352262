/*
 * Code-behind for a WPF dialog view that makes a view model its DataContext, turns Enter and
 * Escape key presses into two events, and saves and restores the size of one grid column and one
 * grid row in an XElement. GetSettings writes both sizes as integer strings under two fixed
 * element names, and SetSettings reads the same names back into the same column and row.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Linq;

namespace Melrotra.CustomDialog.ContentChooser
{
    /// <summary>
    /// Interaction logic for ContentChooserDialogView.xaml.
    /// </summary>
    public partial class ContentChooserDialogView : IContentChooserDialogView
    {
        #region Constructors and Destructor

        public ContentChooserDialogView() {
            this.InitializeComponent();
        }

        #endregion

        #region Events

        public event EventHandler SearchBoxEnterPressed;
        public event EventHandler SearchBoxCancelPressed;

        #endregion

        #region Private static fields

        private const string Row1Column1WidthElementName = "Row1Col1Width";
        private const string Row2HeightElementName = "Row2Height";
        
        #endregion

        #region Public properties

        public UserControl AsUserControl { get { return this; } }
        public string GetUiElementId { get { return this.Name; } }
        
        #endregion

        #region Public Methods and Operators

        public void GetSettings(XElement settings) {
            // ActualWidth is a double, and Convert.ToInt32 rounds half to even, so 120.5 is stored
            // as "120" and 121.5 as "122".
            settings.SetElementValue(Row1Column1WidthElementName, Convert.ToInt32(mainGrid.ColumnDefinitions[0].ActualWidth).ToString());
            // Index 2 is the third row. SetSettings uses the same index, so the saved value
            // returns to the same row.
            settings.SetElementValue(Row2HeightElementName, Convert.ToInt32(mainGrid.RowDefinitions[2].ActualHeight).ToString());
        }

        public void SetSettings(XElement settings) {
            // GridLength(double) makes an absolute pixel size, which replaces any star or auto
            // sizing the XAML set for this column.
            mainGrid.ColumnDefinitions[0].Width = new GridLength(settings.GetChildElementValueAsIntDefaultZero(Row1Column1WidthElementName));
            mainGrid.RowDefinitions[2].Height = new GridLength(settings.GetChildElementValueAsIntDefaultZero(Row2HeightElementName));
        }

        public void Initialize(IContentChooserDialogViewModel contentChooserDialogViewModel) {
            this.DataContext = contentChooserDialogViewModel;
        }

        #endregion

        #region Methods

        private void HandleKeyPress(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Enter) {
                // Marking the event handled stops it routing to other handlers after the event is
                // raised.
                e.Handled = true;
                this.RaiseSearchBoxEnterPressed();
            }

            if (e.Key == Key.Escape) {
                e.Handled = true;
                this.RaiseSearchBoxCancelPressed();
            }
        }

        private void RaiseSearchBoxEnterPressed() {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot cause a null invocation.
            EventHandler eventHandler = this.SearchBoxEnterPressed;
            if (eventHandler != null) {
                eventHandler(this, EventArgs.Empty);
            }
        }

        private void RaiseSearchBoxCancelPressed() {
            EventHandler eventHandler = this.SearchBoxCancelPressed;
            if (eventHandler != null) {
                eventHandler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
