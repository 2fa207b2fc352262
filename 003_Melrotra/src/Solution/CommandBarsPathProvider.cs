using Melrotra.Solution.DataItemContainer;

namespace Melrotra.Solution
{
	/// <summary>
	/// Each read of Path looks up the data item named "CommandBars" and asks the path location
	/// provider for its path; nothing is cached.
	/// </summary>
	public class CommandBarsPathProvider : ISolutionContentPathProvider
	{
		private readonly IDataItemHandler dataItemHandler;
		private readonly IPathLocationProvider pathLocationProvider;

		public CommandBarsPathProvider(IDataItemHandler dataItemHandler,
			IPathLocationProvider pathLocationProvider)
		{
			this.dataItemHandler = dataItemHandler;
			this.pathLocationProvider = pathLocationProvider;
		}

		public string Path
		{
			get { return pathLocationProvider.GetPath(dataItemHandler.GetCommandBarsDataItem("CommandBars")); }
		}
	}
}
