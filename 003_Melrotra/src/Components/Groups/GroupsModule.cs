/*
 * Registers the Ninject bindings for the groups component. The component is a singleton named
 * "groups". The view, presenter, settings, ribbon provider, clipboard interactor and copy, cut and
 * paste commands bind only when resolved beneath an ancestor with that name. The component,
 * presenter and ribbon provider join the event broker on activation and leave it on deactivation.
 * The groups view model binds as an unconditional singleton, so the add and delete commands and
 * its other consumers share one instance.
 */
using System;
using Ninject.Extensions.Factory;
using Ninject.Modules;
using Melrotra.Common;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;
using Melrotra.Validation;

namespace Melrotra.Components.Groups
{
   public class GroupsModule :
      NinjectModule
   {  public const String AddGroupCommand = "topic://AddGroupCommand";
      public const String DeleteGroupCommand = "topic://DeleteGroupCommand";
      public const string ModuleName = "groups";

      public override void Load()
      {  Bind<IComponent>().To<Component>().InSingletonScope().Named(ModuleName).OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

         Bind<IComponentView>().To<GroupsView>().WhenAnyAncestorNamed(ModuleName).InSingletonScope();

         Bind<IComponentPresenter>().To<GroupsPresenter>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

         Bind<IGroupsViewModel>().To<GroupsViewModel>().InSingletonScope();

         Bind<IComponentSetting>().ToMethod(CreateSetting).WhenAnyAncestorNamed(ModuleName).InSingletonScope();

         // Transient scope hands out a new detail view and a new factory on each request.
         Bind<IGroupDetailView>().To<GroupDetailView>().InTransientScope();
         Bind<IProductFunctionViewModelFactory>().To<ProductFunctionViewModelFactory>().InTransientScope();

         Bind<IRibbonProvider>().To<GroupsRibbonProvider>().WhenAnyAncestorNamed(ModuleName).InSingletonScope().OnActivation(EventBrokerRegistrar.RegisterOnEventBrokerSynchronized).OnDeactivation(EventBrokerRegistrar.UnregisterFromEventBroker);

         Bind<PatternBase.IRibbonCommand>().To<AddGroupCommand>().InSingletonScope().Named(AddGroupCommand);
         Bind<PatternBase.IRibbonCommand>().To<DeleteGroupCommand>().InSingletonScope().Named(DeleteGroupCommand);

         Bind<IClipboardInteractor>().To<ClipboardInteractor>().WhenAnyAncestorNamed(ModuleName).InTransientScope();

         Bind<ICopyCommand>().To<GroupsCopyCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
         Bind<ICutCommand>().To<GroupsCutCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
         Bind<IPasteCommand>().To<GroupsPasteCommand>().WhenAnyAncestorNamed(ModuleName).InTransientScope();
      }

      /// <summary>
      /// The activation context is not used, and every call builds the same setting with a
      /// translatable label, ascending sort and the image resource path.
      /// </summary>
      private static IComponentSetting CreateSetting(Ninject.Activation.IContext activationContext)
      {  return new ComponentSetting(ModuleName, "<translate>Groups</translate>", SortBy.Ascending, "/melrotra.Solution;component/Components/Groups/Images/users");
      }
   }
}
