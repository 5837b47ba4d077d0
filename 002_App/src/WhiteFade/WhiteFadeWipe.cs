/*
 * Adds a tinted copy of the slide to the stream on each ApplyTiming call, after the base timing
 * has run. The copy is placed at the slide's depth, flagged as a copy, and also flagged as first
 * on the start frame. It is given an ArgbColor, and the object returned by Crqrf4gD5R receives
 * three calls with 150.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using MtkQ65459tmeDsgyXGA;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;

namespace WhiteFade
{
	internal sealed class WhiteFadeWipe : TimelineAnimation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WhiteFadeWipe(ShapeAnimation processor, ShapeFrame position, ushort chart_index, ChainNode produce, int duration, int colors, AnimationTimelineBuilder file_based_format, bool opaque) : base(processor, position, chart_index, produce, duration, colors, file_based_format, opaque)
		{
			this.Animation = processor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode stream)
		{
			base.ApplyTiming(stream);
			ShapeFrame point = this.GetSlide().Clone() as ShapeFrame;
			point.SetDepth(this.GetSlideIndex());
			point.SetIsCopy(true);
			if (this.GetTimingFrames() == this.GetStartFrameIndex())
			{
				point.SetIsFirst(true);
			}
			point.SetDepth(this.GetSlideIndex());
			point.eggrNKdSAx(new ArgbColor(256, 256, 256, 255));
			point.Crqrf4gD5R().tVhGmrkWZ(150);
			point.Crqrf4gD5R().CdApI8ZD2(150);
			point.Crqrf4gD5R().Xt5LgjnoT(150);
			stream.GetChildren().Add(point);
			// On the end frame ZrggHF33y(true) is called on the copy after the copy has already
			// been added to the stream.
			if (this.GetTimingFrames() == this.EndFrameIndex)
			{
				point.ZrggHF33y(true);
			}
		}
	}
}
