/*
 * Hosts the WPF view for importing Word styles, which Ninject sets up after construction. Ninject
 * method injection sets the view model as the data context and gives the file button the same
 * named select-source-file command the ribbon uses.
 */
using Ninject;
using Melrotra.PatternBase;
using System.Windows;
using System.Windows.Controls;

namespace Melrotra.Components.WordStylesImport
{
    /// <summary>
    /// Interaction logic for ImportWordStylesView.xaml
    /// </summary>
    public partial class ImportWordStylesView : UserControl, IComponentView
    {
        #region API

        #region Constructors

        public ImportWordStylesView()
        {
            InitializeComponent();
        }

        #endregion

        #region IComponentView Members

        /// <summary>
        /// Returns this control itself, so code holding only the IComponentView can place it in a
        /// window.
        /// </summary>
        public UserControl AsUserControl
        {
            get { return this; }
        }

        /// <summary>
        /// Ninject calls this after the constructor, so XAML bindings stay empty until it runs.
        /// </summary>
        [Inject]
        public void Initialize(IImportWordStylesViewModel importWordStylesViewModel)
        {
            this.DataContext = importWordStylesViewModel;
        }

        /// <summary>
        /// The button beside the file's path selects the file, as the ribbon's select button does.
        /// </summary>
        [Inject]
        public void InitializeSelectFileButton([Named(ImportWordStylesCommandNames.SelectSourceFile)] IRibbonCommand selectSourceFileCommand)
        {
            // The RelayCommand passes the button's Execute and CanExecute calls on to the ribbon
            // command.
            this.selectFileButton.Command = new RelayCommand(selectSourceFileCommand.Execute, selectSourceFileCommand.CanExecute);
        }

        #endregion  

        #endregion
    }
}
