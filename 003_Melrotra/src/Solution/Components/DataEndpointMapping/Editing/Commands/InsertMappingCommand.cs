/*
 * Inserts a mapping of one fixed target type through the presenter; the type string is set at
 * construction, and the command is always enabled.
 */
namespace Melrotra.Solution.Components.DataEndpointMapping.Editing.Commands
{
	public class InsertMappingCommand : IInsertMappingCommand
	{
		private readonly IDataEndpointMappingPresenter presenter;
		private readonly string targetType;

		public InsertMappingCommand(IDataEndpointMappingPresenter presenter, string targetType)
		{
			this.presenter = presenter;
			this.targetType = targetType;
		}

		public void Execute()
		{
			presenter.InsertMapping(targetType);
		}

		public bool CanExecute()
		{
			return true;
		}
	}
}
