using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// A shape on a slide, master or notes page.
	/// </summary>
	[ComImport]
	[Guid("91493479-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Shape {

		/// <summary>
		/// The slide (or master) that holds the shape, as IDispatch; test it with "as".
		/// </summary>
		[DispId(1)]
		object Parent {
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Removes the shape from its slide.
		/// </summary>
		[DispId(11)]
		void Delete();

		[DispId(100)]
		Adjustments Adjustments {
			[DispId(100)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(101)]
		Microsoft.Office.Core.MsoAutoShapeType AutoShapeType {
			[DispId(101)]
			get;
		}

		/// <summary>
		/// Position and size are in points, in slide coordinates.
		/// </summary>
		[DispId(109)]
		float Height {
			[DispId(109)]
			get;
			[DispId(109)]
			[param: In]
			set;
		}

		[DispId(110)]
		Microsoft.Office.Core.MsoTriState HorizontalFlip {
			[DispId(110)]
			get;
		}

		[DispId(111)]
		float Left {
			[DispId(111)]
			get;
			[DispId(111)]
			[param: In]
			set;
		}

		[DispId(112)]
		LineFormat Line {
			[DispId(112)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(115)]
		string Name {
			[DispId(115)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Rotation in degrees, clockwise.
		/// </summary>
		[DispId(117)]
		float Rotation {
			[DispId(117)]
			get;
			[DispId(117)]
			[param: In]
			set;
		}

		[DispId(119)]
		ShadowFormat Shadow {
			[DispId(119)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// WordArt settings; reading TextEffect.Text fails for a shape that is not WordArt.
		/// </summary>
		[DispId(120)]
		TextEffectFormat TextEffect {
			[DispId(120)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(121)]
		TextFrame TextFrame {
			[DispId(121)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(123)]
		float Top {
			[DispId(123)]
			get;
			[DispId(123)]
			[param: In]
			set;
		}

		[DispId(124)]
		Microsoft.Office.Core.MsoShapeType Type {
			[DispId(124)]
			get;
		}

		[DispId(125)]
		Microsoft.Office.Core.MsoTriState VerticalFlip {
			[DispId(125)]
			get;
		}

		[DispId(128)]
		float Width {
			[DispId(128)]
			get;
			[DispId(128)]
			[param: In]
			set;
		}

		/// <summary>
		/// Position of the shape in the z-order of its slide, 1 at the back.
		/// </summary>
		[DispId(129)]
		int ZOrderPosition {
			[DispId(129)]
			get;
		}

		/// <summary>
		/// Link of a linked media or OLE shape; reading SourceFullName fails for embedded media.
		/// </summary>
		[DispId(2004)]
		LinkFormat LinkFormat {
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2006)]
		AnimationSettings AnimationSettings {
			[DispId(2006)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Copies the shape to the clipboard.
		/// </summary>
		[DispId(2010)]
		void Copy();

		/// <summary>
		/// Adds a copy of the shape to its slide and returns it as a range of one shape.
		/// </summary>
		[DispId(2012)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ShapeRange Duplicate();

		[DispId(2013)]
		PpMediaType MediaType {
			[DispId(2013)]
			get;
		}

		[DispId(2014)]
		Microsoft.Office.Core.MsoTriState HasTextFrame {
			[DispId(2014)]
			get;
		}

		[DispId(2015)]
		SoundFormat SoundFormat {
			[DispId(2015)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Writes a picture of the shape to PathName in the format Filter (hidden member of PowerPoint).
		/// </summary>
		[DispId(2018)]
		void Export(
			[In] [MarshalAs(UnmanagedType.BStr)] string PathName,
			[In] PpShapeFormat Filter,
			[In] int ScaleWidth = 0,
			[In] int ScaleHeight = 0,
			[In] PpExportMode ExportMode = PpExportMode.ppRelativeToSlide);

		/// <summary>
		/// Office 2007 text frame of the shape (WordArt format, ruler).
		/// </summary>
		[DispId(2033)]
		TextFrame2 TextFrame2 {
			[DispId(2033)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Adjustment values of an AutoShape (the yellow handles), 1-based.
	/// </summary>
	[ComImport]
	[Guid("9149347C-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Adjustments {

		[DispId(0)]
		float this[[In] int Index] {
			[DispId(0)]
			get;
		}
	}

	/// <summary>
	/// Outline of a shape. Reading it may fail for shapes without an outline.
	/// </summary>
	[ComImport]
	[Guid("9149347F-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface LineFormat {

		[DispId(112)]
		Microsoft.Office.Core.MsoTriState Visible {
			[DispId(112)]
			get;
		}

		/// <summary>
		/// Line width in points.
		/// </summary>
		[DispId(113)]
		float Weight {
			[DispId(113)]
			get;
		}
	}

	/// <summary>
	/// Link of a linked object or media file.
	/// </summary>
	[ComImport]
	[Guid("91493489-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface LinkFormat {

		/// <summary>
		/// Full path of the linked file.
		/// </summary>
		[DispId(2003)]
		string SourceFullName {
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	/// <summary>
	/// Old-style (PowerPoint 2000) animation settings of a shape.
	/// </summary>
	[ComImport]
	[Guid("9149348B-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface AnimationSettings {

		[DispId(2010)]
		PlaySettings PlaySettings {
			[DispId(2010)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2013)]
		Microsoft.Office.Core.MsoTriState Animate {
			[DispId(2013)]
			get;
			[DispId(2013)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// How a media shape plays in the slide show.
	/// </summary>
	[ComImport]
	[Guid("9149348E-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface PlaySettings {

		[DispId(2004)]
		Microsoft.Office.Core.MsoTriState HideWhileNotPlaying {
			[DispId(2004)]
			get;
		}

		[DispId(2006)]
		Microsoft.Office.Core.MsoTriState PlayOnEntry {
			[DispId(2006)]
			get;
		}
	}
}
