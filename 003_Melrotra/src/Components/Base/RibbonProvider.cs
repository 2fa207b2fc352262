/*
 * Builds ribbon buttons, groups and tabs through the injected ribbon factory. Each button resolves
 * a named IRibbonCommand from the Ninject resolution root. It wraps that command's Execute and
 * CanExecute in a RelayCommand, so enablement is asked of the command each time the ribbon queries
 * it. Subclasses assemble these parts in GetRibbonTabs and ContextualTabGroups, and can ask for a
 * component to be shown through the event-broker topic raised by OnShowComponent.
 */
using System;
using System.Collections.Generic;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using Ninject;
using Ninject.Syntax;
using Melrotra.Common;
using Melrotra.PatternBase;

namespace Melrotra.Components.Base
{
	public abstract class RibbonProvider : IRibbonProvider
	{
		private readonly IRibbonFactory factory;
		private readonly IResolutionRoot resolutionRoot;

		protected RibbonProvider(IRibbonFactory factory,
			IResolutionRoot resolutionRoot)
		{
			this.factory = factory;
			this.resolutionRoot = resolutionRoot;
		}

		/// <summary>
		/// Published on the event broker. HandlerRestriction.None puts no limit on how subscribers
		/// handle it.
		/// </summary>
		[EventPublication("topic://Components.ShowComponent", HandlerRestriction.None)]
		public event EventHandler<EventArgs<IComponent>> ShowComponent;

		public abstract IList<IRibbonContextualTabGroupViewModel> ContextualTabGroups { get; }

		protected IRibbonButtonViewModel CreateCutButton()
		{
			// Resolved by binding name on every call. Ninject throws when no binding carries that
			// name, and the command's lifetime follows its binding scope.
			var cutCommand = resolutionRoot.Get<IRibbonCommand>("CutCommand");
			// The arguments are the label, the _32 and _16 image variants, the label text reused,
			// the wrapped command and the automation id used to find the button.
			var cutButtonViewModel = factory.CreateRibbonButton("Cut",
				new Uri("/melrotra.Solution;component/Components/Base/Images/cut_32.png", UriKind.Relative),
				new Uri("/melrotra.Solution;component/Components/Base/Images/cut_16.png", UriKind.Relative),
				"Cut",
				new RelayCommand(cutCommand.Execute, cutCommand.CanExecute),
				"AutomationIdRibbonButtonCut");
			return cutButtonViewModel;
		}

		protected IRibbonButtonViewModel CreateCopyButton()
		{
			var copyCommand = resolutionRoot.Get<IRibbonCommand>("CopyCommand");
			var copyButtonViewModel = factory.CreateRibbonButton("Copy",
				new Uri("/melrotra.Solution;component/Components/Base/Images/copy_32.png", UriKind.Relative),
				new Uri("/melrotra.Solution;component/Components/Base/Images/copy_16.png", UriKind.Relative),
				"Copy",
				new RelayCommand(copyCommand.Execute, copyCommand.CanExecute),
				"AutomationIdRibbonButtonCopy");
			return copyButtonViewModel;
		}

		protected IRibbonButtonViewModel CreatePasteButton()
		{
			var pasteCommand = resolutionRoot.Get<IRibbonCommand>("PasteCommand");
			var pasteButtonViewModel = factory.CreateRibbonButton("Paste",
				new Uri("/melrotra.Solution;component/Components/Base/Images/paste_32.png", UriKind.Relative),
				new Uri("/melrotra.Solution;component/Components/Base/Images/paste_32.png", UriKind.Relative),
				"Paste",
				new RelayCommand(pasteCommand.Execute, pasteCommand.CanExecute),
				"AutomationIdRibbonButtonPaste");
			return pasteButtonViewModel;
		}

		/// <summary>
		/// Unlike cut, copy and paste, whose binding names are fixed, the delete command's binding
		/// name comes from the caller.
		/// </summary>
		protected IRibbonButtonViewModel CreateDeleteButton(string ribbonCommandKey)
		{
			var deleteCommand = resolutionRoot.Get<IRibbonCommand>(ribbonCommandKey);
			var deleteButtonViewModel = factory.CreateRibbonButton("Delete",
				new Uri("/melrotra.Common;component/Resources/Images/delete_32.png", UriKind.Relative),
				new Uri("/melrotra.Common;component/Resources/Images/delete_16.png", UriKind.Relative),
				"Delete",
				new RelayCommand(deleteCommand.Execute, deleteCommand.CanExecute),
				"AutomationIdRibbonButtonDelete");
			return deleteButtonViewModel;
		}

		/// <summary>
		/// A button without images for the command bound under the given name, labelled and
		/// described by the label.
		/// </summary>
		protected IRibbonButtonViewModel CreateCommandButton(string label, string ribbonCommandKey, string automationId)
		{
			var command = resolutionRoot.Get<IRibbonCommand>(ribbonCommandKey);
			// Both image slots are null, and the label is passed twice, as the button's text and
			// as its description.
			return factory.CreateRibbonButton(label, null, null, label, new RelayCommand(command.Execute, command.CanExecute), automationId);
		}

		protected IRibbonTabViewModel CreateGeneralInsertTab()
		{
			var generalInsertTab = factory.CreateRibbonTab("Insert", "AutomationIdRibbonTabInsert");
			return generalInsertTab;
		}

		protected IRibbonGroupViewModel CreateInsertTabGroup()
		{
			var insertTabGroup = factory.CreateRibbonGroup("Word", "AutomationIdRibbonGroupWord");
			return insertTabGroup;
		}

		protected IRibbonGroupViewModel CreateInsertGroup()
		{
			var ribbonGroup = factory.CreateRibbonGroup("Insert", "AutomationIdRibbonGroupInsert");
			return ribbonGroup;
		}

		protected IRibbonGroupViewModel CreateEditTabGroup()
		{
			var editTabGroup = factory.CreateRibbonGroup("Edit", "AutomationIdRibbonGroupEdit");
			return editTabGroup;
		}

		/// <summary>
		/// Each call builds a new Edit group and new buttons, resolving all four commands again.
		/// Buttons are added in the order Cut, Copy, Paste, Delete, which sets their display order.
		/// </summary>
		protected IRibbonGroupViewModel CreateContextualEditGroupWithCutCopyPasteDelete(string deleteRibbonCommandKey)
		{
			var editGroup = CreateEditTabGroup();
			var cutButton = CreateCutButton();
			var copyButton = CreateCopyButton();
			var pasteButton = CreatePasteButton();
			var deleteButton = CreateDeleteButton(deleteRibbonCommandKey);

			editGroup.Items.Add(cutButton);
			editGroup.Items.Add(copyButton);
			editGroup.Items.Add(pasteButton);
			editGroup.Items.Add(deleteButton);

			return editGroup;
		}

		protected void OnShowComponent(IComponent component)
		{
			// With no subscribers the event field is null, and calling it would throw. The
			// provider is the sender and the component is the payload.
			if (ShowComponent != null)
			{
				ShowComponent(this, new EventArgs<IComponent>(component));
			}
		}

		public abstract IList<IRibbonTabViewModel> GetRibbonTabs(IComponent component);
	}
}
