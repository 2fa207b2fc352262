/*
 * Builds a bare kernel with the component module and the three named edit commands, resolves the
 * root ribbon provider and checks the one Home tab it returns. The tab's Edit group must hold Cut,
 * Copy and Paste buttons with the expected labels, automation ids, image path and relay commands.
 */
using System.Linq;
using Melrotra.Components;
using Melrotra.Components.Base;
using Melrotra.Components.EmptyWorkspaceModule;
using Melrotra.PatternBase;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Components
{
    public class RibbonFactoryTests
    {
        [Fact]
        public void TheRootProviderBuildsItsHomeTabWithTheEditButtonsOnceThroughTheFactory()
        {
            // With extensions off, only the listed module loads.
            var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new ComponentModule());
            // The commands RootModule binds; the module itself also binds a WPF view.
            kernel.Bind<IRibbonCommand>().To<CutCommand>().Named(RootModule.CutCommand);
            kernel.Bind<IRibbonCommand>().To<CopyCommand>().Named(RootModule.CopyCommand);
            kernel.Bind<IRibbonCommand>().To<PasteCommand>().Named(RootModule.PasteCommand);
            var provider = kernel.Get<RootRibbonProvider>();

            var tabs = provider.GetRibbonTabs(null);

            var tab = Assert.Single(tabs);
            Assert.Equal("Home", tab.Label);
            Assert.Equal("AutomationIdRibbonTabHome", tab.AutomationId);
            Assert.Null(tab.ContextualTabGroupHeader);
            Assert.True(tab.IsVisible);
            var group = Assert.Single(tab.Groups);
            Assert.Equal("Edit", group.Label);
            var buttons = group.Items.Cast<IRibbonButtonViewModel>().ToList();
            Assert.Equal(new[] { "Cut", "Copy", "Paste" }, buttons.Select(button => button.Label));
            Assert.Equal(new[] { "AutomationIdRibbonButtonCut", "AutomationIdRibbonButtonCopy", "AutomationIdRibbonButtonPaste" }, buttons.Select(button => button.AutomationId));
            // The image is a component path into the solution assembly, and only the first
            // button's is checked.
            Assert.Equal("/melrotra.Solution;component/Components/Base/Images/cut_16.png", buttons[0].SmallImage.OriginalString);
            Assert.All(buttons, button => Assert.IsType<RelayCommand>(button.Command));
            // A second call returns the same tab collection, so the tabs are built once and then
            // reused.
            Assert.Same(tabs, provider.GetRibbonTabs(null));
            Assert.Empty(provider.ContextualTabGroups);
        }
    }
}
