using System.Drawing;
using Melrotra.Connectors;

namespace Melrotra.CustomDialog.ItemBrowser
{
	/// <summary>
	/// A connector result as the item browser lists it; its id is the result's path.
	/// </summary>
	public class ItemViewModel : IItemViewModel
	{
		private readonly IConnectorResult connectorResult;

		public ItemViewModel(IConnectorResult connectorResult)
		{
			this.connectorResult = connectorResult;
		}

		public string Id
		{
			get { return this.connectorResult.ItemPath; }
		}

		public string Label
		{
			get { return this.connectorResult.Label; }
		}

		public Bitmap Preview
		{
			get { return this.connectorResult.ItemPreview; }
		}
	}
}
