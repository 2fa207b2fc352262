using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Melrotra.PatternBase;
using System;
using System.Windows.Controls;

namespace Melrotra.CustomDialog.ContentChooser.ContentChooserPreview
{
	/// <summary>
	/// Interaction logic for ContentChooserPreviewView.xaml
	/// </summary>
	public partial class ContentChooserPreviewView : UserControl, IContentChooserPreviewView
	{
		#region Public constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewModel">An instance of IContentChooserPreviewViewModel.</param>
		public ContentChooserPreviewView( IContentChooserPreviewViewModel viewModel )
		{
			// Creates the scrollViewer field that HandlePreviewChanged uses.
			InitializeComponent( );
			DataContext = viewModel;
		}

		#endregion Public constructors

		#region Public properties

		/// <summary>
		/// User control.
		/// </summary>
		public UserControl AsUserControl
		{
			get
			{
				return this;
			}
		}

		#endregion Public properties

		#region Public methods
		#region Event handling

		/// <summary>
		/// Handles the preview changed event. Scrolls the preview to home.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Empty event arguments.</param>
		[EventSubscription( "PreviewChangedTopicName", typeof( OnUserInterface ) )]
		public void HandlePreviewChanged( object sender, EventArgs e )
		{
			// The broker delivers this on the UI thread, the only thread allowed to touch the
			// ScrollViewer. The topic must match the publisher's exactly. Returns to the top so a
			// new preview doesn't open at the old offset.
			scrollViewer.ScrollToHome( );
		}

		#endregion Event handling
		#endregion Public methods
	}
}
