using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.PowerPoint {

	/// <summary>
	/// One effect of an animation sequence.
	/// </summary>
	[ComImport]
	[Guid("914934DF-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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

		/// <summary>
		/// The effect's options, such as the direction it comes from or sweeps in.
		/// </summary>
		[DispId(2011)]
		EffectParameters EffectParameters {
			[DispId(2011)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// msoTrue for an exit effect (the shape leaves), msoFalse otherwise.
		/// </summary>
		[DispId(2016)]
		Microsoft.Office.Core.MsoTriState Exit {
			[DispId(2016)]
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
	/// Options of an effect.
	/// </summary>
	[ComImport]
	[Guid("914934E1-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface EffectParameters {

		/// <summary>
		/// The direction the effect comes from, leaves by or sweeps in; msoAnimDirectionNone
		/// for an effect without one.
		/// </summary>
		[DispId(2003)]
		MsoAnimDirection Direction {
			[DispId(2003)]
			get;
		}
	}

	/// <summary>
	/// The behaviours an effect is made of, 1-based.
	/// </summary>
	[ComImport]
	[Guid("914934E3-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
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
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface AnimationBehavior {
		/// <summary>
		/// The motion of a motion behaviour; PowerPoint refuses it for the others.
		/// </summary>
		[DispId(2006)]
		MotionEffect MotionEffect {
			[DispId(2006)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2008)]
		ScaleEffect ScaleEffect {
			[DispId(2008)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The filter of a filter behaviour (a wipe, a wheel...); PowerPoint refuses it for the
		/// others.
		/// </summary>
		[DispId(2014)]
		FilterEffect FilterEffect {
			[DispId(2014)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	/// <summary>
	/// The filter of a behaviour; Subtype is its option, for a wheel the number of spokes.
	/// </summary>
	[ComImport]
	[Guid("914934F0-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface FilterEffect {
		[DispId(2004)]
		MsoAnimFilterEffectSubtype Subtype {
			[DispId(2004)]
			get;
		}
	}
	/// <summary>
	/// The motion of a behaviour; Path is its motion path ("M 0 0 L 0.25 0 E", in fractions of
	/// the slide).
	/// </summary>
	[ComImport]
	[Guid("914934E5-5A91-11CF-8700-00AA0060263B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface MotionEffect {
		[DispId(2009)]
		string Path {
			[DispId(2009)]
			get;
		}
	}
}
