using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// PowerPoint itself, as created from the ProgID "PowerPoint.Application". The coclass interface
	/// carries the GUID of its default interface _Application and adds nothing to it. The interop
	/// types carry no TypeIdentifier: the samples and a stand-in PowerPoint in other assemblies use
	/// these very types, which the compiler would hide from them as embedded types.
	/// </summary>
	[ComImport]
	[Guid("91493442-5A91-11CF-8700-00AA0060263B")]
	public interface Application : _Application {
	}

	/// <summary>
	/// Base of PowerPoint's collections: an enumerator under the standard id -4 and Count under 11.
	/// Items are 1-based.
	/// </summary>
	[ComImport]
	[Guid("91493450-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Collection : IEnumerable {

		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(11)]
		int Count {
			[DispId(11)]
			get;
		}
	}

	/// <summary>
	/// The presentations open in PowerPoint; Open adds one from a file.
	/// </summary>
	[ComImport]
	[Guid("91493462-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Presentations : Collection {

		/// <summary>
		/// The presentation at a 1-based position (or by name); the index goes over as a VARIANT.
		/// </summary>
		[DispId(0)]
		Presentation this[[In] [MarshalAs(UnmanagedType.Struct)] object Index] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Opens the presentation file FileName; the file format is taken from the content. The
		/// defaults are those of PowerPoint (read-write, titled, in a window).
		/// </summary>
		[DispId(2004)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Presentation Open(
			[In] [MarshalAs(UnmanagedType.BStr)] string FileName,
			[In] Microsoft.Office.Core.MsoTriState ReadOnly = Microsoft.Office.Core.MsoTriState.msoFalse,
			[In] Microsoft.Office.Core.MsoTriState Untitled = Microsoft.Office.Core.MsoTriState.msoFalse,
			[In] Microsoft.Office.Core.MsoTriState WithWindow = Microsoft.Office.Core.MsoTriState.msoTrue);
	}

	/// <summary>
	/// An open presentation: its slides, slide master, page size and slide show settings.
	/// </summary>
	[ComImport]
	[Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Presentation {

		[DispId(2003)]
		Master SlideMaster {
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2011)]
		Slides Slides {
			[DispId(2011)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2012)]
		PageSetup PageSetup {
			[DispId(2012)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2015)]
		SlideShowSettings SlideShowSettings {
			[DispId(2015)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Closes the presentation without saving it.
		/// </summary>
		[DispId(2039)]
		void Close();
	}

	/// <summary>
	/// Coclass interface of a presentation, with the GUID of _Presentation.
	/// </summary>
	[ComImport]
	[Guid("9149349D-5A91-11CF-8700-00AA0060263B")]
	public interface Presentation : _Presentation {
	}

	/// <summary>
	/// Page size of a presentation, in points. The setters take back the value just read.
	/// </summary>
	[ComImport]
	[Guid("91493466-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface PageSetup {

		[DispId(2004)]
		float SlideHeight {
			[DispId(2004)]
			get;
			[DispId(2004)]
			[param: In]
			set;
		}

		[DispId(2005)]
		float SlideWidth {
			[DispId(2005)]
			get;
			[DispId(2005)]
			[param: In]
			set;
		}
	}
}
