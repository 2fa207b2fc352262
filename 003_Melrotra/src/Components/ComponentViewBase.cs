/*
 * User-control base for component views. It returns itself as the UserControl and routes the WPF
 * Copy, Cut and Paste application commands to a clipboard interactor that Ninject supplies by
 * method injection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ninject;
using Melrotra.Components.ClipboardContainer;
using Melrotra.PatternBase;

namespace Melrotra.Components
{
    public class ComponentViewBase : UserControl, IComponentView
    {
        public UserControl AsUserControl
        {
            get { return this; }
        }

        protected IClipboardInteractor ClipboardInteractor { get; private set; }

        /// <summary>
        /// Ninject calls this after construction; until then ClipboardInteractor is null, so the
        /// command handlers below must not run before injection.
        /// </summary>
        [Inject]
        public void InitializeBase(IClipboardInteractor clipboardInteractor)
        {
            ClipboardInteractor = clipboardInteractor;
        }

        /// <summary>
        /// Each handler reads the property when it is invoked, not when it is bound, and WPF
        /// enables a command only while the matching Can method returns true.
        /// </summary>
        protected ICollection CreateCopyPasteCutCommandBindings()
        {
            return new List<CommandBinding>
                       {
                           new CommandBinding(ApplicationCommands.Copy,
                                              (s, e) => ClipboardInteractor.Copy(),
                                              (s, e) => e.CanExecute = ClipboardInteractor.CanCopy()),
                           new CommandBinding(ApplicationCommands.Cut,
                                              (s, e) => ClipboardInteractor.Cut(),
                                              (s, e) => e.CanExecute = ClipboardInteractor.CanCut()),
                           new CommandBinding(ApplicationCommands.Paste,
                                              (s, e) => ClipboardInteractor.Paste(),
                                              (s, e) => e.CanExecute = ClipboardInteractor.CanPaste()),
                       };
        }
    }
}
