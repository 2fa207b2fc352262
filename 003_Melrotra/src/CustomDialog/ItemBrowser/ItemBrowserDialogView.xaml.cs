/*
 * Hosts the item browser view model as a user control and, when a result item is double-clicked,
 * publishes a broker event asking the hosting dialog to perform its default action.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Appccelerate.EventBroker;

namespace Melrotra.CustomDialog.ItemBrowser
{
	public partial class ItemBrowserDialogView : UserControl, IItemBrowserDialogView
	{
		/// <summary>
		/// Published through the event broker under this topic, so subscribers need no direct
		/// reference to this view.
		/// </summary>
		[EventPublication("topic://CustomDialog/ControlHostPerformDefaultAction")]
		public event EventHandler HostPerformDefaultAction;
		
		public UserControl AsUserControl
		{
			get { return this; }
		}
		
		public ItemBrowserDialogView() { InitializeComponent(); }
		
		public void Initialize(IItemBrowserDialogViewModel itemBrowserDialogViewModel)
		{ DataContext = itemBrowserDialogViewModel; }
		
		private void HandleResultItemDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// The null check skips raising when nothing is subscribed.
			if(HostPerformDefaultAction != null) HostPerformDefaultAction(this, EventArgs.Empty);
		}
	}
}
