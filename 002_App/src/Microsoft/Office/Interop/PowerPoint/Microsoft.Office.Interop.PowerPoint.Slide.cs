using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// Coclass interface of a slide, with the GUID of its default interface _Slide.
	/// </summary>
	[ComImport]
	[Guid("9149346A-5A91-11CF-8700-00AA0060263B")]
	public interface Slide : _Slide {
	}

	/// <summary>
	/// A slide master: the shapes and colour scheme the slides build on.
	/// </summary>
	[ComImport]
	[Guid("9149346C-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Master {

		/// <summary>
		/// The master's own shapes, among them the title, date and footer placeholders.
		/// </summary>
		[DispId(2003)]
		Shapes Shapes {
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2005)]
		ColorScheme ColorScheme {
			[DispId(2005)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// Coclass interface of a master, with the GUID of _Master.
	/// </summary>
	[ComImport]
	[Guid("9149346C-5A91-11CF-8700-00AA0060263B")]
	public interface Master : _Master {
	}

	/// <summary>
	/// The eight colours of a colour scheme. PowerPoint reads them through the method Colors (id 0);
	/// the callers index the scheme, so it is declared as an indexer under the same id.
	/// </summary>
	[ComImport]
	[Guid("9149346F-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ColorScheme : Collection {

		[DispId(0)]
		RGBColor this[[In] PpColorSchemeIndex SchemeColor] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// One colour of a scheme; RGB is a COLORREF (red + green * 256 + blue * 65536).
	/// </summary>
	[ComImport]
	[Guid("91493470-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RGBColor {

		[DispId(0)]
		int RGB {
			[DispId(0)]
			get;
		}
	}

	/// <summary>
	/// Headers and footers of a slide (_Slide.HeadersFooters); no member is read.
	/// </summary>
	[ComImport]
	[Guid("91493474-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface HeadersFooters {
	}

	/// <summary>
	/// Design (template) of a slide (_Slide.Design); no member is read.
	/// </summary>
	[ComImport]
	[Guid("91493463-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Design {
	}
}
