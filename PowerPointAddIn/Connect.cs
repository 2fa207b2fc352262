/*
 * The add-in's entry point, which PowerPoint loads through IDTExtensibility2. The same object is
 * the ribbon whose callbacks PowerPoint makes. On connection it builds the kernel in order:
 * localization, modules, dialog modules and solution. It then starts the ribbon holder. On
 * disconnection it disposes the ribbon holder, itself and the kernel. The other extensibility
 * callbacks do nothing.
 */
namespace Melrotra.PowerPointAddIn
{
    using System;
    using System.Runtime.InteropServices;
    using Extensibility;
    using Melrotra.ApplicationCommon.Localization;
    using Melrotra.CustomDialog;
    using Melrotra.CustomDialog.ContentChooser;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserPreview;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSearch;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserSource;
    using Melrotra.CustomDialog.ContentChooser.ContentChooserTarget;
    using Melrotra.Solution.PowerPoint.Facade;
    using Melrotra.Solution.PowerPoint.Interface;
    using Ninject;

    /// <summary>
    ///   The add-in PowerPoint loads: its connect class is also the ribbon PowerPoint calls back.
    /// </summary>
    [ComVisible(true)]
    [Guid("5B0E8C2A-63F1-4D8E-9A47-2C41D7B3E915")]
    [ProgId("melrotra.PowerPointAddIn")]
    public class Connect : Ribbon, IDTExtensibility2
    {
        private IKernel kernel;
        private IPowerPointApplicationRibbonHolder ribbonHolder;

        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom)
        {
            // The kernel is kept in a field for the whole connection, so that OnDisconnection can
            // dispose it.
            this.kernel = StartComposition.CreateKernel();
            this.kernel.Get<ITranslationBootstrapper>().LoadLocalization();
            AddInComposition.LoadModules(this.kernel);
            this.kernel.Load(
                new CustomDialogModule(),
                new ContentChooserModule(),
                new ContentChooserSourceModule(),
                new ContentChooserSearchModule(),
                new ContentChooserPreviewModule(),
                new ContentChooserTargetModule());
            StartComposition.LoadSolution(this.kernel);
            // Passing this makes the add-in itself the ribbon that the holder and its factory use.
            this.ribbonHolder = AddInComposition.Start(this.kernel, Application, this);
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            ((PowerPointApplication)this.ribbonHolder).Dispose();
            this.Dispose();
            // The kernel is disposed last, after the objects it built.
            this.kernel.Dispose();
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }
    }
}
