/*
 * Declares managed views of PowerPoint automation objects: the application, slides and shapes,
 * text frames and ranges, animation sequences and timing, slide transitions and slide-show
 * settings. Each interface is dispatch-only, so every member call becomes an IDispatch invoke. The
 * DispId picks the member, and the MarshalAs attributes decide whether arguments and results
 * travel as VARIANTs, BSTRs or interface pointers. Objects are reached by walking down from
 * _Application.Presentations through collections such as Slides and Shapes to per-object
 * interfaces like TextFrame, TextRange and Timing. The collection interfaces share one shape: a
 * Count, an indexer with DispId 0 and an enumerator with DispId -4, so both indexing and foreach
 * work on them.
 */
namespace Microsoft.Office.Interop.PowerPoint {
    
    
    /// <summary>
    /// COM interface: the runtime matches it to the server's interface by this
    /// GUID, so the GUID must stay exactly as registered. The interfaces here declare only the
    /// members the converter calls, so calls go through IDispatch by the DispIds, not through
    /// vtable slots. Editing an id sends calls to the wrong member without any compile error.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934E7-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ScaleEffect {
        
        /// <summary>
        /// Scale factor along the x axis, as a float. The getter and setter share DispId 2003
        /// because IDispatch tells a property read from a write by the invoke flag, not by a
        /// separate id. The same pattern holds for every read-write property in this namespace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        float ByX {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            get;
            // [param: In] makes the value travel only to the server. Nothing is marshaled back
            // after the put.
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Ordered list of animation effects, reached through TimeLine.MainSequence. GetEnumerator and
    /// Count are redeclared with new, so calls made through a Sequence-typed reference bind to the
    /// ids given here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934DE-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Sequence : Microsoft.Office.Interop.PowerPoint.Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the COM standard id for the enumerator member. The custom marshaler wraps
        /// the IEnumVARIANT the server returns into a .NET IEnumerator, which is what lets foreach
        /// walk the collection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Count uses DispId 11 here, but ShapeRange uses 9 and Shapes uses 2. Ids are not uniform
        /// across interfaces, so a member copied from one interface to another must keep the id of
        /// its target interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new int Count { get; }

        /// <summary>
        /// Office collections number items from 1, so a loop over this indexer runs from 1 to Count
        /// inclusive. Index 0 or Count+1 makes the server raise an error, which surfaces as a
        /// COMException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Effect this[[System.Runtime.InteropServices.InAttribute()] int Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493480-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ShadowFormat {
        
        /// <summary>
        /// A tri-state rather than a bool, so callers compare against MsoTriState.msoTrue instead
        /// of treating the value as true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        Microsoft.Office.Core.MsoTriState Visible {
            [System.Runtime.InteropServices.DispIdAttribute(106)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(106)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Group of shapes returned by an operation such as Shapes.Paste. It is indexed and counted
    /// like Shapes, but through its own DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9149347A-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ShapeRange : System.Collections.IEnumerable {
        
        /// <summary>
        /// Index is marshaled as a VARIANT (UnmanagedType.Struct for an object). A boxed int
        /// selects by 1-based position and a string selects by shape name, which lets one indexer
        /// serve both lookups.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Shape this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Number of shapes in the range. For a range that came from Paste, this is the count of
        /// shapes just created.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int Count { get; }
    }
    
    /// <summary>
    /// Shapes on one slide, reached through SlideRange.Shapes. Adding, pasting and enumerating all
    /// go through this collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493475-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Shapes : System.Collections.IEnumerable {
        
        /// <summary>
        /// Read-only count that changes as AddShape and Paste add shapes. A loop that adds shapes
        /// should read Count again rather than cache it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Count { get; }
        
        /// <summary>
        /// Same VARIANT index rules as ShapeRange: a 1-based int position or a shape name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Shape this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Standard enumerator id -4, turned into a .NET IEnumerator by the custom marshaler so
        /// foreach over the slide's shapes works.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Left, Top, Width and Height are in points, measured from the slide's top-left corner.
        /// The result is the new shape, so the caller can style it without looking it up again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Shape AddShape([System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Core.MsoAutoShapeType Type, [System.Runtime.InteropServices.InAttribute()] float Left, [System.Runtime.InteropServices.InAttribute()] float Top, [System.Runtime.InteropServices.InAttribute()] float Width, [System.Runtime.InteropServices.InAttribute()] float Height);
        
        /// <summary>
        /// Pastes the clipboard contents onto the slide and returns the new shapes as one
        /// ShapeRange. The clipboard must already hold something pasteable before this call, or the
        /// server raises an error.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2012)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ShapeRange Paste();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("9149346B-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface SlideRange : System.Collections.IEnumerable {
        
        /// <summary>
        /// Shapes collection of the slide, exposed as an interface pointer wrapped for .NET.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Shapes Shapes {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Presentation-wide slide-show options. It works together with the per-slide
    /// SlideShowTransition values below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9149345A-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface SlideShowSettings {
        
        /// <summary>
        /// Decides whether the show advances manually or by the slide timings. The timed values in
        /// SlideShowTransition take effect in a show only when this mode uses slide timings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2007)]
        Microsoft.Office.Interop.PowerPoint.PpSlideShowAdvanceMode AdvanceMode {
            [System.Runtime.InteropServices.DispIdAttribute(2007)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2007)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// When msoTrue, the show restarts after the last slide instead of ending, until it is
        /// stopped.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2009)]
        Microsoft.Office.Core.MsoTriState LoopUntilStopped {
            [System.Runtime.InteropServices.DispIdAttribute(2009)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2009)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Per-slide transition settings: the visual effect, its speed and how the slide advances.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493471-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface SlideShowTransition {
        
        /// <summary>
        /// When msoTrue, a click moves to the next slide. It can be on together with AdvanceOnTime,
        /// in which case whichever happens first advances the slide.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Microsoft.Office.Core.MsoTriState AdvanceOnClick {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Must be msoTrue for AdvanceTime to have any effect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        Microsoft.Office.Core.MsoTriState AdvanceOnTime {
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Seconds the slide stays up before advancing, used only while AdvanceOnTime is msoTrue.
        /// For example, 5 advances the slide after five seconds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2005)]
        float AdvanceTime {
            [System.Runtime.InteropServices.DispIdAttribute(2005)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2005)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Visual effect shown as the slide appears, chosen from the PpEntryEffect enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2006)]
        Microsoft.Office.Interop.PowerPoint.PpEntryEffect EntryEffect {
            [System.Runtime.InteropServices.DispIdAttribute(2006)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2006)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Speed at which the entry effect plays, chosen from PpTransitionSpeed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        Microsoft.Office.Interop.PowerPoint.PpTransitionSpeed Speed {
            [System.Runtime.InteropServices.DispIdAttribute(2010)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2010)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Slides of a presentation. It follows the same Count, indexer and enumerator pattern as
    /// Sequence.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493469-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Slides : Microsoft.Office.Interop.PowerPoint.Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// Enumerator under id -4, wrapped into IEnumerator by the custom marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Read it again after Add, because each Add call raises it by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new int Count { get; }
        
        /// <summary>
        /// Index is a VARIANT: a 1-based int position or a slide name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Slide this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Inserts a new slide at position Index, which is 1-based, and moves later slides up by
        /// one. For example, Add(Count + 1, layout) appends the slide at the end. The new slide is
        /// returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Slide Add([System.Runtime.InteropServices.InAttribute()] int Index, [System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Interop.PowerPoint.PpSlideLayout Layout);
    }
    
    /// <summary>
    /// Sound data attached to a shape. It can report the sound's format and source path and write
    /// the sound out to a file.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493473-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface SoundFormat {
        
        /// <summary>
        /// Writes the sound to FileName, passed as a BSTR, and returns the sound's format type. The
        /// path is resolved by the server process, not by this program.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2002)]
        Microsoft.Office.Interop.PowerPoint.PpSoundFormatType Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Format of the embedded or linked sound, chosen from PpSoundFormatType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Microsoft.Office.Interop.PowerPoint.PpSoundFormatType Type { get; }
        
        /// <summary>
        /// Full path of the file the sound came from, returned as a BSTR that the marshaler turns
        /// into a .NET string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        string SourceFullName {
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// Name-to-value string pairs stored on a presentation object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934B9-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Tags : Microsoft.Office.Interop.PowerPoint.Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// Indexed by tag name rather than position. Both the name and the value cross the boundary
        /// as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name] {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// WordArt text settings of a shape.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493482-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface TextEffectFormat {
        
        /// <summary>
        /// Font name of the WordArt text, passed to and from the server as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        string FontName {
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Text of the WordArt. It is separate from TextFrame.TextRange, which holds the text of
        /// ordinary text boxes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        string Text {
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(110)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
    
    /// <summary>
    /// Text container of a shape. It holds the margins and orientation, and gives access to the
    /// text itself through TextRange.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("91493484-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface TextFrame {
        
        /// <summary>
        /// Returned as a plain IDispatch object. Casting it to an interface makes the runtime query
        /// the server for that interface's GUID, and a type the object does not support throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Margins are in points. Bottom, left, right and top take DispIds 100 to 103, so a new
        /// margin member must keep its own id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        float MarginBottom {
            [System.Runtime.InteropServices.DispIdAttribute(100)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(100)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        float MarginLeft {
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(101)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        float MarginRight {
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(102)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        float MarginTop {
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(103)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Direction of the text flow inside the frame, chosen from the Office core
        /// MsoTextOrientation enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        Microsoft.Office.Core.MsoTextOrientation Orientation {
            [System.Runtime.InteropServices.DispIdAttribute(104)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(104)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The whole text of the frame. Paragraphs, Characters, Lines and Runs narrow it down
        /// further.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        TextRange TextRange {
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Indent and tab ruler of this frame. TextFrame2 exposes a different Ruler type under its
        /// own DispId 116.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2005)]
        Ruler Ruler {
            [System.Runtime.InteropServices.DispIdAttribute(2005)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Second text-frame interface with its own GUID. It is a separate interface, so obtaining it
    /// from a shape goes through a separate property rather than a cast from TextFrame.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934F9-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface TextFrame2 {
        
        /// <summary>
        /// Preset WordArt style, from the Office core MsoPresetTextEffect enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        Microsoft.Office.Core.MsoPresetTextEffect WordArtFormat {
            [System.Runtime.InteropServices.DispIdAttribute(109)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(109)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Returns Office core Ruler2, not this namespace's Ruler. The two names clash only in the
        /// members, not in the types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        Microsoft.Office.Core.Ruler2 Ruler {
            [System.Runtime.InteropServices.DispIdAttribute(116)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// DefaultMember("Text") matches Text carrying DispId 0, the COM default-value id, so
    /// late-bound default access and the typed property reach the same member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Text")]
    [System.Runtime.InteropServices.GuidAttribute("9149348F-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface TextRange : Microsoft.Office.Interop.PowerPoint.Collection, System.Collections.IEnumerable {
        
        /// <summary>
        /// For a range from Paragraphs(), Runs() or Lines(), this is the number of pieces. Items
        /// are numbered from 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        new int Count { get; }
        
        /// <summary>
        /// Object that owns this range, returned as IDispatch. Cast it to the expected interface
        /// before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2002)]
        object Parent {
            [System.Runtime.InteropServices.DispIdAttribute(2002)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Click and mouse-over actions attached to this span of text, returned as an interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Microsoft.Office.Interop.PowerPoint.ActionSettings ActionSettings {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Bounding box of the laid-out text in points, with Left, Top, Width and Height under
        /// DispIds 2006 to 2009. All four are read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2006)]
        float BoundLeft { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2007)]
        float BoundTop { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2008)]
        float BoundWidth { get; }
        
        [System.Runtime.InteropServices.DispIdAttribute(2009)]
        float BoundHeight { get; }
        
        /// <summary>
        /// Start and Length are 1-based counts of paragraphs. C# writes omitted optional arguments
        /// in at the call site, so the server receives -1 rather than a missing argument. Changing
        /// a default only affects callers that are compiled again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextRange Paragraphs([System.Runtime.InteropServices.InAttribute()] int Start = -1, [System.Runtime.InteropServices.InAttribute()] int Length = -1);
        
        /// <summary>
        /// Start counts characters from 1. For example, Characters(3, 2) selects the third and
        /// fourth characters of this range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2013)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextRange Characters([System.Runtime.InteropServices.InAttribute()] int Start = -1, [System.Runtime.InteropServices.InAttribute()] int Length = -1);
        
        /// <summary>
        /// Lines depend on the current layout, so the result can change when text, font or frame
        /// size changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2014)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextRange Lines([System.Runtime.InteropServices.InAttribute()] int Start = -1, [System.Runtime.InteropServices.InAttribute()] int Length = -1);
        
        /// <summary>
        /// Runs split the text where character formatting changes, which lets each span be read
        /// with a single Font.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2015)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextRange Runs([System.Runtime.InteropServices.InAttribute()] int Start = -1, [System.Runtime.InteropServices.InAttribute()] int Length = -1);
        
        /// <summary>
        /// DispId 0 makes this the range's value member. Setting it replaces all text in the range,
        /// and the text crosses the boundary as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Text {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Inserts the current date or time in the chosen format and returns the range of the
        /// inserted text. InsertAsField defaults to msoFalse, which inserts plain text instead of a
        /// field that updates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2019)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextRange InsertDateTime([System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Interop.PowerPoint.PpDateTimeFormat DateTimeFormat, [System.Runtime.InteropServices.InAttribute()] Microsoft.Office.Core.MsoTriState InsertAsField = Microsoft.Office.Core.MsoTriState.msoFalse);
        
        /// <summary>
        /// Character formatting of the range, returned as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2022)]
        Microsoft.Office.Interop.PowerPoint.Font Font {
            [System.Runtime.InteropServices.DispIdAttribute(2022)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Paragraph-level settings such as alignment, returned as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2023)]
        Microsoft.Office.Interop.PowerPoint.ParagraphFormat ParagraphFormat {
            [System.Runtime.InteropServices.DispIdAttribute(2023)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Outline level of the range's paragraphs. PowerPoint accepts levels 1 to 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2024)]
        int IndentLevel {
            [System.Runtime.InteropServices.DispIdAttribute(2024)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2024)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Proofing language of the text, chosen from the Office core MsoLanguageID enumeration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2036)]
        Microsoft.Office.Core.MsoLanguageID LanguageID {
            [System.Runtime.InteropServices.DispIdAttribute(2036)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2036)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Animation timeline of a slide, through which its effect sequence is reached.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934DC-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface TimeLine {
        
        /// <summary>
        /// Main effect sequence that plays as the slide is clicked through. Its effects are indexed
        /// from 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        Sequence MainSequence {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// Timing of a single animation effect.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("914934E0-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Timing {
        
        /// <summary>
        /// Length of one play of the effect, in seconds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2003)]
        float Duration {
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2003)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Whether the effect starts on a click, with the previous effect or after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2004)]
        Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType TriggerType {
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2004)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Wait in seconds between the trigger and the start of the effect. For example, 0.5 starts
        /// the effect half a second after the trigger.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2005)]
        float TriggerDelayTime {
            [System.Runtime.InteropServices.DispIdAttribute(2005)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2005)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Number of times the effect plays in a row.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2007)]
        int RepeatCount {
            [System.Runtime.InteropServices.DispIdAttribute(2007)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2007)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Root automation object. Presentations, and through it every other interface here, is reached
    /// from it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Reflection.DefaultMemberAttribute("Name")]
    [System.Runtime.InteropServices.GuidAttribute("91493442-5A91-11CF-8700-00AA0060263B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Application {
        
        /// <summary>
        /// Entry point for opening and creating presentations, returned as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2001)]
        Microsoft.Office.Interop.PowerPoint.Presentations Presentations {
            [System.Runtime.InteropServices.DispIdAttribute(2001)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Application version as a BSTR string. Parse it rather than compare it as text, since a
        /// text comparison orders a two-digit major number before a one-digit one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2014)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(2014)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Ends PowerPoint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2021)]
        void Quit();
    }
}
