using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// One effect of an animation sequence.
	/// </summary>
	[ComImport]
	[Guid("914934DF-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Effect {

		/// <summary>
		/// The shape the effect animates.
		/// </summary>
		[DispId(2003)]
		Shape Shape {
			[DispId(2003)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Trigger, delay, duration and repeat count of the effect.
		/// </summary>
		[DispId(2009)]
		Timing Timing {
			[DispId(2009)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2010)]
		MsoAnimEffect EffectType {
			[DispId(2010)]
			get;
		}

		[DispId(2017)]
		AnimationBehaviors Behaviors {
			[DispId(2017)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The behaviours an effect is made of, 1-based.
	/// </summary>
	[ComImport]
	[Guid("914934E3-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface AnimationBehaviors : Collection {

		[DispId(0)]
		AnimationBehavior this[[In] int Index] {
			[DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// One behaviour of an effect; ScaleEffect holds its scaling.
	/// </summary>
	[ComImport]
	[Guid("914934E4-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface AnimationBehavior {

		[DispId(2008)]
		ScaleEffect ScaleEffect {
			[DispId(2008)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
