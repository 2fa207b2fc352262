/*
 * Wraps a presenter, view and settings object as one navigable component. Caption, id, sort order
 * and icon names are read from the settings on every access. Show and Save pass to the presenter.
 * Select publishes the component on the navigation topic. The constructor subscribes to the
 * presenter's validation changes, keeping the latest descriptor and republishing a
 * validation-level event.
 */
using System;
using Appccelerate.EventBroker;
using Appccelerate.EventBroker.Handlers;
using Appccelerate.Events;
using Melrotra.Common;
using Melrotra.Validation;
using Melrotra.PatternBase;

namespace Melrotra.Components
{
	public class Component : IComponent
	{
		private readonly IComponentPresenter presenter;
		private readonly IComponentSetting setting;
		private readonly IComponentView view;

		public Component(IComponentPresenter presenter,
		                 IComponentView view,
		                 IComponentSetting setting,
		                 IRibbonProvider ribbonProvider)
		{
			this.presenter = presenter;
			this.setting = setting;
			this.view = view;
			// Starts with a fresh descriptor until the presenter reports one.
			ValidationDescriptor = new UiValidationDescriptor();
			RibbonProvider = ribbonProvider;
			// The presenter now holds a reference to this component through the handler, and
			// nothing here unsubscribes.
			this.presenter.OnValidationDescriptorChanged += HandlePresenterValidationDescriptorChanged;
		}

		[EventPublication("topic://Navigation.ComponentSelected")]
		public event EventHandler<EventArgs<IComponent>> ComponentSelected;

		[EventPublication("topic://Components.ComponentValidationLevelChanged")]
		public event EventHandler<EventArgs<IComponent>> OnComponentValidationLevelChanged;

		public IRibbonProvider RibbonProvider { get; private set; }

		public UiValidationDescriptor ValidationDescriptor { get; private set; }

		public IView WorkspaceContentView
		{
			get { return view; }
		}

		public SortBy SortBy
		{
			get { return setting.SortBy; }
		}

		public string IdName
		{
			get { return setting.ComponentIdName; }
		}

		public string Caption
		{
			get { return setting.Caption; }
		}

		public string IconImageSource(ValidationLevel validationLevel, ImageSize size)
		{
			// Example: with prefix "icon", a level printed as "Error" and a size of numeric value
			// 16, the result is "icon_error_16.png".
			return string.Format("{0}_{1}_{2}.{3}", setting.NavigationIconFilename, validationLevel.ToString().ToLower(), (int)size, "png");
		}

		public void Select()
		{
			// The component is both sender and payload of the event.
			OnComponentSelected(this);
		}

		public virtual void Show()
		{
			presenter.Show();
		}

		public void Save()
		{
			presenter.Save();
		}

		private void OnComponentSelected(IComponent selectedComponent)
		{
			if (ComponentSelected != null)
			{
				ComponentSelected(this, new EventArgs<IComponent>(selectedComponent));
			}
		}

		private void HandlePresenterValidationDescriptorChanged(object sender, EventArgs<UiValidationDescriptor> e)
		{
			// The descriptor is replaced before the event fires, so subscribers that read
			// ValidationDescriptor see the new value.
			ValidationDescriptor = e.Value;

			if (OnComponentValidationLevelChanged != null)
			{
				OnComponentValidationLevelChanged(this, new EventArgs<IComponent>(this));
			}
		}
	}
}
