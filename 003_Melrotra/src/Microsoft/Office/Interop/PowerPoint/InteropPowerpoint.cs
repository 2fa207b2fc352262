/*
 * Declares part of the PowerPoint object model as COM-imported interfaces, enums and event
 * delegates, so managed code can drive a running PowerPoint instance. Each interface carries its
 * COM Guid, which lets a COM object returned by the host be cast to it. Each member carries a
 * DispId, the dispatch identifier the host expects for that member. Navigation runs from windows
 * and presentations through Selection, SlideRange, Shapes and Shape down to TextFrame and
 * PlaceholderFormat, with each property returning the next interface pointer wrapped for managed
 * use. Enum values cross as plain integers, so they must keep the host's numbers.
 */
namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.CSharp.RuntimeBinder;
    using Microsoft.Office.Core;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid lets objects returned from the host cast to this interface. There is no
    /// TypeIdentifier: a compiler hides such types from other assemblies, and the Office stand-in
    /// implements them.
    /// </summary>
    [ComImport, Guid("914934D7-5A91-11CF-8700-00AA0060263B")]
    public interface Design
    {
        /// <summary>
        /// MarshalAs(UnmanagedType.Interface) hands back the host's interface pointer as a managed
        /// wrapper typed as Master.
        /// </summary>
        Master SlideMaster { [DispId(0x7d3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// DefaultMember("Item") marks Item as the default member for late-bound callers, and the other
    /// collection members come through the inherited Collection interface.
    /// </summary>
    [ComImport, Guid("914934D6-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface Designs : Collection, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the IEnumVARIANT
        /// the host returns into a managed IEnumerator, and new hides IEnumerable.GetEnumerator, so
        /// foreach over a Designs reference goes through this COM call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// DefaultMember("Caption") matches Caption's DispId 0, the standard DISPID_VALUE, which makes
    /// the caption the window's default value.
    /// </summary>
    [ComImport, DefaultMember("Caption"), Guid("91493457-5A91-11CF-8700-00AA0060263B")]
    public interface DocumentWindow
    {
        Selection Selection { [DispId(0x7d3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read and written under one DispId, with the setter's value passed in only.
        /// </summary>
        PpViewType ViewType { [DispId(0x7d6)] get; [param: In] [DispId(0x7d6)] set; }
        string Caption { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x7df)]
        void Activate();
        Panes Panes { [DispId(0x7e6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("91493455-5A91-11CF-8700-00AA0060263B")]
    public interface DocumentWindows : Collection, IEnumerable
    {
        int Count { [DispId(11)] get; }
        /// <summary>
        /// DispId 0 makes the indexer the collection's default value member; Count uses DispId 11,
        /// the same as Presentations.Count.
        /// </summary>
        DocumentWindow this[[In] int Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Handler signatures for host events; the argument arrives as an interface pointer wrapped for
    /// the managed handler.
    /// </summary>
    public delegate void EApplication_PresentationNewSlideEventHandler([In, MarshalAs(UnmanagedType.Interface)] Slide Sld);

    public delegate void EApplication_PresentationOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Presentation Pres);

    [ComImport, Guid("91493466-5A91-11CF-8700-00AA0060263B")]
    public interface PageSetup
    {
        /// <summary>
        /// Slide dimensions are single-precision floats, each a get/set pair sharing one DispId.
        /// </summary>
        float SlideHeight { [DispId(0x7d4)] get; [param: In] [DispId(0x7d4)] set; }
        float SlideWidth { [DispId(0x7d5)] get; [param: In] [DispId(0x7d5)] set; }
    }

    [ComImport, Guid("914934CC-5A91-11CF-8700-00AA0060263B")]
    public interface Pane
    {
        /// <summary>
        /// DispIds are scoped to each interface, so this ViewType uses 0x7d4 while
        /// DocumentWindow.ViewType uses 0x7d6.
        /// </summary>
        PpViewType ViewType { [DispId(0x7d4)] get; }
    }

    [ComImport, Guid("914934CB-5A91-11CF-8700-00AA0060263B")]
    public interface Panes : Collection, IEnumerable
    {
        Pane this[[In] int Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("91493477-5A91-11CF-8700-00AA0060263B")]
    public interface PlaceholderFormat
    {
        PpPlaceholderType Type { [DispId(0x7d3)] get; }
        Microsoft.Office.Core.MsoShapeType ContainedType { [DispId(0x7d5)] get; }
    }

    /// <summary>
    /// No member has the value 0, so default(PpAlertLevel) is not one of the named levels.
    /// </summary>
    [Guid("14876707-AF12-41EE-983D-E7366840A4DF")]
    public enum PpAlertLevel
    {
        ppAlertsNone = 1,
        ppAlertsAll = 2
    }

    [Guid("ADEADB7E-F268-4574-90FE-BC0BF4B28B3C")]
    public enum PpPlaceholderType
    {
        /// <summary>
        /// ppPlaceholderMixed is the only negative value; the rest run from 1 to 18 without gaps,
        /// and the hex entries are 16, 17 and 18.
        /// </summary>
        ppPlaceholderMixed = -2,
        ppPlaceholderTitle = 1,
        ppPlaceholderBody = 2,
        ppPlaceholderCenterTitle = 3,
        ppPlaceholderSubtitle = 4,
        ppPlaceholderVerticalTitle = 5,
        ppPlaceholderVerticalBody = 6,
        ppPlaceholderObject = 7,
        ppPlaceholderChart = 8,
        ppPlaceholderBitmap = 9,
        ppPlaceholderMediaClip = 10,
        ppPlaceholderOrgChart = 11,
        ppPlaceholderTable = 12,
        ppPlaceholderSlideNumber = 13,
        ppPlaceholderHeader = 14,
        ppPlaceholderFooter = 15,
        ppPlaceholderDate = 0x10,
        ppPlaceholderVerticalObject = 0x11,
        ppPlaceholderPicture = 0x12
    }

    [Guid("68CF3B66-38FC-4CC7-88CA-07C394CC6A4A")]
    public enum PpSelectionType
    {
        /// <summary>
        /// Members take the implicit values 0 to 3 in declaration order, so reordering them would
        /// change which host value each name maps to.
        /// </summary>
        ppSelectionNone,
        ppSelectionSlides,
        ppSelectionShapes,
        ppSelectionText
    }

    [ComImport, DefaultMember("Item"), Guid("91493462-5A91-11CF-8700-00AA0060263B")]
    public interface Presentations : Collection, IEnumerable
    {
        int Count { [DispId(11)] get; }
        /// <summary>
        /// When WithWindow is omitted, the compiler supplies msoTrue at the call site.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d3)]
        Presentation Add([In] MsoTriState WithWindow = MsoTriState.msoTrue);
        /// <summary>
        /// Optional arguments are filled in at the call site: ReadOnly and Untitled default to the
        /// MsoTriState value 0 (msoFalse) and WithWindow to msoTrue. FileName is marshaled as a
        /// BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7d5)]
        Presentation Open([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] MsoTriState ReadOnly = 0, [In] MsoTriState Untitled = 0, [In] MsoTriState WithWindow = MsoTriState.msoTrue);
    }

    [ComImport, Guid("91493454-5A91-11CF-8700-00AA0060263B")]
    public interface Selection
    {
        /// <summary>
        /// Type reports the PpSelectionType, while SlideRange and ShapeRange are separate getters
        /// with their own DispIds.
        /// </summary>
        PpSelectionType Type { [DispId(0x7d7)] get; }
        SlideRange SlideRange { [DispId(0x7d8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        ShapeRange ShapeRange { [DispId(0x7d9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("91493479-5A91-11CF-8700-00AA0060263B")]
    public interface Shape
    {
        [DispId(11)]
        void Delete();
        /// <summary>
        /// ZOrder takes an MsoZOrderCmd to move the shape, whereas ZOrderPosition only reads its
        /// current integer position.
        /// </summary>
        [DispId(0x18)]
        void ZOrder([In] MsoZOrderCmd ZOrderCmd);
        /// <summary>
        /// The geometry members use the same DispIds as their ShapeRange counterparts, from 0x6d
        /// for Height to 0x80 for Width.
        /// </summary>
        float Height { [DispId(0x6d)] get; [param: In] [DispId(0x6d)] set; }
        float Left { [DispId(0x6f)] get; [param: In] [DispId(0x6f)] set; }
        TextFrame TextFrame { [DispId(0x79)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        float Top { [DispId(0x7b)] get; [param: In] [DispId(0x7b)] set; }
        Microsoft.Office.Core.MsoShapeType Type { [DispId(0x7c)] get; }
        float Width { [DispId(0x80)] get; [param: In] [DispId(0x80)] set; }
        int ZOrderPosition { [DispId(0x81)] get; }
        PlaceholderFormat PlaceholderFormat { [DispId(0x7d5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        Tags Tags { [DispId(0x7d8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x7da)]
        void Copy();
        [DispId(0x7db)]
        void Select([In] MsoTriState Replace = MsoTriState.msoTrue);
        /// <summary>
        /// HasTextFrame and HasChart return MsoTriState rather than bool, so callers compare
        /// against a tri-state member.
        /// </summary>
        Microsoft.Office.Core.MsoTriState HasTextFrame { [DispId(0x7de)] get; }
        Microsoft.Office.Core.MsoTriState HasChart { [DispId(0x94)] get; }
        Chart Chart { [DispId(0x7e5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("9149347A-5A91-11CF-8700-00AA0060263B")]
    public interface ShapeRange : IEnumerable
    {
        float Height { [DispId(0x6d)] get; [param: In] [DispId(0x6d)] set; }
        float Left { [DispId(0x6f)] get; [param: In] [DispId(0x6f)] set; }
        Microsoft.Office.Core.MsoTriState LockAspectRatio { [DispId(0x71)] get; [param: In] [DispId(0x71)] set; }
        float Top { [DispId(0x7b)] get; [param: In] [DispId(0x7b)] set; }
        Microsoft.Office.Core.MsoShapeType Type { [DispId(0x7c)] get; }
        float Width { [DispId(0x80)] get; [param: In] [DispId(0x80)] set; }
        [DispId(0x7db)]
        void Select([In] MsoTriState Replace = MsoTriState.msoTrue);
        /// <summary>
        /// Index is marshaled as UnmanagedType.Struct, a COM VARIANT, so the caller passes a boxed
        /// value and the host decides how to read it; DispId 0 makes this the default value member.
        /// </summary>
        Shape this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Count here uses DispId 9, unlike the 11 used by DocumentWindows and Presentations.
        /// </summary>
        int Count { [DispId(9)] get; }
        /// <summary>
        /// Group returns a single Shape, not a ShapeRange.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x7e0)]
        Shape Group();
    }

    [ComImport, Guid("91493475-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface Shapes : IEnumerable
    {
        /// <summary>
        /// Enumerated through DISPID_NEWENUM and the same custom marshaler as the other
        /// collections, so foreach yields the host's shape wrappers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// Width and Height default to -1f when omitted; the other five arguments are required,
        /// with FileName marshaled as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        Shape AddPicture([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] MsoTriState LinkToFile, [In] MsoTriState SaveWithDocument, [In] float Left, [In] float Top, [In] float Width = -1f, [In] float Height = -1f);
        /// <summary>
        /// HasTitle is tri-state, and Title is a separate getter for the title shape.
        /// </summary>
        Microsoft.Office.Core.MsoTriState HasTitle { [DispId(0x7d4)] get; }
        Shape Title { [DispId(0x7d6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Paste returns a ShapeRange rather than a single Shape.
        /// </summary>
        [DispId(0x7dc)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ShapeRange Paste();
    }

    [ComImport, Guid("9149346B-5A91-11CF-8700-00AA0060263B"), DefaultMember("Item")]
    public interface SlideRange : IEnumerable
    {
        Shapes Shapes { [DispId(0x7d3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// SlideIndex is a read-only integer.
        /// </summary>
        int SlideIndex { [DispId(0x7e2)] get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("91493484-5A91-11CF-8700-00AA0060263B")]
    public interface TextFrame
    {
        /// <summary>
        /// HasText is tri-state like the Has* members on Shape, and TextRange is fetched through
        /// its own getter.
        /// </summary>
        Microsoft.Office.Core.MsoTriState HasText { [DispId(0x7d3)] get; }
        TextRange TextRange { [DispId(0x7d4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
