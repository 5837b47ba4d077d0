using System.Runtime.InteropServices;

namespace Microsoft.Office.Core {

	/// <summary>
	/// Ruler of an Office 2007/2010 text frame (TextFrame2.Ruler): the indents of the five outline
	/// levels.
	/// </summary>
	[ComImport]
	[Guid("000C03C1-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Ruler2 {

		[DispId(1)]
		RulerLevels2 Levels {
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The outline levels of a Ruler2. Item is a method here, as the callers call it, and takes
	/// the 1-based indent level.
	/// </summary>
	[ComImport]
	[Guid("000C03C2-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RulerLevels2 {

		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RulerLevel2 Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
	}

	/// <summary>
	/// Indents of one outline level, in points: FirstMargin for the first line (where a bullet
	/// stands), LeftMargin for the other lines.
	/// </summary>
	[ComImport]
	[Guid("000C03C3-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface RulerLevel2 {

		[DispId(1)]
		float FirstMargin {
			[DispId(1)]
			get;
		}

		[DispId(2)]
		float LeftMargin {
			[DispId(2)]
			get;
		}
	}
}
