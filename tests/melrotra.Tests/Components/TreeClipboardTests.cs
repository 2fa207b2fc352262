/*
 * Builds a kernel with the common and tree helper modules, swaps in an in-memory clipboard, and
 * copies and pastes small folder and item trees. It does so through command subclasses that read
 * the node to act on from a shared Selection. A pasted node must get a new Id and the right
 * Parent: a pasted folder goes after the selected folder, and a pasted item becomes the selected
 * folder's last child. MemoryClipboard serializes with BinaryFormatter, so the node types are
 * marked Serializable.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Melrotra.Common;
using Melrotra.Common.Clipboard;
using Melrotra.Components.Base;
using Melrotra.Components.Tree;
using Melrotra.Validation;
using Ninject;
using Xunit;

namespace Melrotra.Tests.Components
{
    /// <summary>
    /// Copy and paste of tree nodes through the tree helpers, with the clipboard (a WPF one) held in
    /// memory the way it keeps data: serialized.
    /// </summary>
    public class TreeClipboardTests
    {
        [Fact]
        public void APastedFolderGoesAfterTheSelectedOneAndAPastedItemBecomesTheLastChildEachWithIdsOfTheirOwn()
        {
            var kernel = new StandardKernel(new NinjectSettings { LoadExtensions = false }, new CommonModule(), new TreeHelperModule());
            kernel.Rebind<IClipboardProvider>().To<MemoryClipboard>().InSingletonScope();
            var selection = new Selection();
            // One Selection instance is shared by both commands, so setting Node changes what they
            // copy and where they paste.
            kernel.Bind<Selection>().ToConstant(selection);
            var root = new Folder { Id = "root" };
            var folder = new Folder { Id = "folder" };
            var item = new Item { Id = "item" };
            // AddElementAsLastChild links Children and Parent, which the assertions check on the
            // pasted copies.
            kernel.Get<IElementAdder>().AddElementAsLastChild(folder, root);
            kernel.Get<IElementAdder>().AddElementAsLastChild(item, folder);

            selection.Node = folder;
            kernel.Get<CopyNode>().Execute();
            var paste = kernel.Get<PasteNode>();
            Assert.True(paste.CanExecute());
            // The folder is pasted beside the selected one under root, with its item copied along.
            paste.Execute();

            Assert.Equal(2, root.Children.Count);
            var pastedFolder = root.Children[1];
            Assert.Same(root, pastedFolder.Parent);
            // The pasted folder and its child get Ids unlike the originals.
            Assert.NotEqual("folder", pastedFolder.Id);
            var pastedItem = Assert.Single(pastedFolder.Children);
            Assert.Same(pastedFolder, pastedItem.Parent);
            Assert.NotEqual("item", pastedItem.Id);

            selection.Node = item;
            // With an item selected and a folder on the clipboard, pasting is refused.
            Assert.False(paste.CanExecute());
            kernel.Get<CopyNode>().Execute();
            selection.Node = folder;
            // An item pasted while a folder is selected goes in as that folder's last child, here
            // its second.
            kernel.Get<PasteNode>().Execute();

            Assert.Equal(2, folder.Children.Count);
            Assert.Same(folder, folder.Children[1].Parent);
            Assert.NotEqual("item", folder.Children[1].Id);
        }

        public interface IFolder : ITreeNodeViewModel
        {
        }

        [Serializable]
        public class Folder : TreeNodeViewModel, IFolder
        {
            /// <summary>
            /// A fixed level keeps validation out of these tests.
            /// </summary>
            public override ValidationLevel ValidationLevel => ValidationLevel.Default;

            public override bool CanHaveChildren => true;

            /// <summary>
            /// Each call sets a new GUID Id.
            /// </summary>
            public override void EnsureUniqueness() => this.Id = Guid.NewGuid().ToString();
        }

        [Serializable]
        public class Item : TreeNodeViewModel
        {
            public override ValidationLevel ValidationLevel => ValidationLevel.Default;

            public override bool CanHaveChildren => false;

            public override void EnsureUniqueness() => this.Id = Guid.NewGuid().ToString();
        }

        public class Selection
        {
            public ITreeNodeViewModel Node { get; set; }
        }

        public class CopyNode : ComponentCopyCommand<ITreeNodeViewModel>
        {
            private readonly Selection selection;

            public CopyNode(IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, Selection selection)
                : base(clipboardMind, clipboardProvider)
            {
                this.selection = selection;
            }

            protected override ITreeNodeViewModel GetSelectedItem() => this.selection.Node;
        }

        /// <summary>
        /// The generic arguments give the folder type, its interface and the item type for the base
        /// paste logic.
        /// </summary>
        public class PasteNode : ComponentTreeViewPasteCommand<Folder, IFolder, Item, ITreeNodeViewModel>
        {
            private readonly Selection selection;

            public PasteNode(IClipboardMind clipboardMind, IClipboardProvider clipboardProvider, IViewModelRestorer viewModelRestorer, IElementAdder elementAdder, Selection selection)
                : base(clipboardMind, clipboardProvider, viewModelRestorer, elementAdder)
            {
                this.selection = selection;
            }

            /// <summary>
            /// Left empty, since these nodes have no displayed values to make unique.
            /// </summary>
            protected override void SetUiValuesUnique(ITreeNodeViewModel parentViewModel, ITreeNodeViewModel copiedViewModel)
            {
            }

            protected override ITreeNodeViewModel GetSelectedItem() => this.selection.Node;
        }

        internal class MemoryClipboard : IClipboardProvider
        {
            private string format;
            private byte[] data;

            /// <summary>
            /// Only the last format set is held, and ContainsData matches it exactly.
            /// </summary>
            public bool ContainsData(string clipboardFormat) => clipboardFormat == this.format;

            public object GetData(string clipboardFormat)
            {
                using (var stream = new MemoryStream(this.data))
                {
                    // Deserializing gives the paste its own copy of the nodes, not the copied
                    // instances. A format other than the stored one yields null.
                    return this.ContainsData(clipboardFormat) ? new BinaryFormatter().Deserialize(stream) : null;
                }
            }

            public void SetData(string clipboardFormat, object data)
            {
                using (var stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(stream, data);
                    // Each SetData replaces the format and bytes stored before.
                    this.format = clipboardFormat;
                    this.data = stream.ToArray();
                }
            }

            /// <summary>
            /// Clearing forgets only the format, so ContainsData and GetData no longer report the
            /// stored bytes.
            /// </summary>
            public void ClearClipboard() => this.format = null;
        }
    }
}
