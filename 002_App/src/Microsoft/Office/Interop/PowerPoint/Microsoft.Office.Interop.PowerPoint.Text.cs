using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// Character format of a text range. Style flags are tri-state: msoTriStateMixed when the range
	/// holds both.
	/// </summary>
	[ComImport]
	[Guid("91493495-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Font {

		[DispId(2003)]
		ColorFormat Color {
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2004)]
		Microsoft.Office.Core.MsoTriState Bold {
			[DispId(2004)]
			get;
		}

		[DispId(2005)]
		Microsoft.Office.Core.MsoTriState Italic {
			[DispId(2005)]
			get;
		}

		[DispId(2008)]
		Microsoft.Office.Core.MsoTriState Underline {
			[DispId(2008)]
			get;
		}

		[DispId(2009)]
		Microsoft.Office.Core.MsoTriState Subscript {
			[DispId(2009)]
			get;
		}

		[DispId(2010)]
		Microsoft.Office.Core.MsoTriState Superscript {
			[DispId(2010)]
			get;
		}

		/// <summary>
		/// Vertical offset as a fraction of the font size, positive up.
		/// </summary>
		[DispId(2011)]
		float BaselineOffset {
			[DispId(2011)]
			get;
		}

		/// <summary>
		/// Font size in points.
		/// </summary>
		[DispId(2014)]
		float Size {
			[DispId(2014)]
			get;
		}

		[DispId(2015)]
		string Name {
			[DispId(2015)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2016)]
		string NameFarEast {
			[DispId(2016)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2017)]
		string NameAscii {
			[DispId(2017)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2019)]
		string NameOther {
			[DispId(2019)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(2020)]
		string NameComplexScript {
			[DispId(2020)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	/// <summary>
	/// A colour; RGB is a COLORREF (red + green * 256 + blue * 65536).
	/// </summary>
	[ComImport]
	[Guid("91493452-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ColorFormat {

		[DispId(0)]
		int RGB {
			[DispId(0)]
			get;
		}
	}

	/// <summary>
	/// Paragraph format of a text range.
	/// </summary>
	[ComImport]
	[Guid("91493496-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ParagraphFormat {

		[DispId(2001)]
		Application Application {
			[DispId(2001)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The text range the format belongs to, as IDispatch.
		/// </summary>
		[DispId(2002)]
		object Parent {
			[DispId(2002)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(2004)]
		BulletFormat Bullet {
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Space before the paragraph, in lines or points as LineRuleBefore says.
		/// </summary>
		[DispId(2008)]
		float SpaceBefore {
			[DispId(2008)]
			get;
		}
	}

	/// <summary>
	/// Bullet of a paragraph.
	/// </summary>
	[ComImport]
	[Guid("91493497-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface BulletFormat {

		/// <summary>
		/// Unicode code of the bullet character.
		/// </summary>
		[DispId(2004)]
		int Character {
			[DispId(2004)]
			get;
		}

		/// <summary>
		/// Bullet size relative to the text size.
		/// </summary>
		[DispId(2005)]
		float RelativeSize {
			[DispId(2005)]
			get;
		}

		[DispId(2006)]
		Microsoft.Office.Core.MsoTriState UseTextColor {
			[DispId(2006)]
			get;
		}

		[DispId(2008)]
		Font Font {
			[DispId(2008)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2009)]
		PpBulletType Type {
			[DispId(2009)]
			get;
		}

		[DispId(2010)]
		PpNumberedBulletStyle Style {
			[DispId(2010)]
			get;
		}

		/// <summary>
		/// Number shown by a numbered bullet.
		/// </summary>
		[DispId(2013)]
		int Number {
			[DispId(2013)]
			get;
		}
	}

	/// <summary>
	/// Ruler of a text frame: the indents of the five outline levels.
	/// </summary>
	[ComImport]
	[Guid("91493490-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Ruler {

		[DispId(2004)]
		RulerLevels Levels {
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The outline levels of a ruler, indexed by 1-based indent level.
	/// </summary>
	[ComImport]
	[Guid("91493491-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RulerLevels : Collection {

		[DispId(0)]
		RulerLevel this[[In] int Index] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Indents of one outline level in points: FirstMargin for the first line, LeftMargin for the
	/// others.
	/// </summary>
	[ComImport]
	[Guid("91493492-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RulerLevel {

		[DispId(2003)]
		float FirstMargin {
			[DispId(2003)]
			get;
		}

		[DispId(2004)]
		float LeftMargin {
			[DispId(2004)]
			get;
		}
	}

	/// <summary>
	/// The actions of a shape or text range, one per mouse activation.
	/// </summary>
	[ComImport]
	[Guid("9149348C-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ActionSettings : Collection {

		[DispId(0)]
		ActionSetting this[[In] PpMouseActivation Index] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// What happens on one mouse activation.
	/// </summary>
	[ComImport]
	[Guid("9149348D-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ActionSetting {

		[DispId(2003)]
		PpActionType Action {
			[DispId(2003)]
			get;
		}

		[DispId(2008)]
		Hyperlink Hyperlink {
			[DispId(2008)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Target of a hyperlink.
	/// </summary>
	[ComImport]
	[Guid("91493465-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Hyperlink {

		/// <summary>
		/// URL or file of the link; may be null.
		/// </summary>
		[DispId(2004)]
		string Address {
			[DispId(2004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
