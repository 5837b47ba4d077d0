/*
 * Builds one frame of a vertical offset animation. Each call clones the slide's shape, gives it a
 * translation that changes linearly with the current timing frame, and adds it to the given node's
 * children. On the starting frame of an enabled preview, an untransformed clone also goes into the
 * timing's children, and the slide index is recorded in the node's pending values. The starting
 * frame is flagged with SetIsFirst.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Runtime.CompilerServices;

using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace Animation.Offsets {
	internal sealed class OffsetStep : TimelineAnimation {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OffsetStep(ShapeAnimation animation, ShapeFrame frame, ushort id, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool enabled) : base(animation, frame, id, parent, startFrame, endFrame, builder, enabled){
			Animation = animation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node) {
			base.ApplyTiming(node);
			ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(GetSlideIndex());
			frame.SetIsCopy(true);
			Rectangle stage = GetEasing().GetPlaybackOptions().GetStageBounds();
			int stageHeight = stage.Height;
			Rectangle bounds = frame.pgCjlOVaU().MA5AoGJ5Q();
			// Integer math divides by Duration before multiplying, so the remainder is dropped.
			// With stage height 400, bounds height 50 and Duration 10, the first frame gives
			// (400+100)*20/10*1 = 1000.
			int offset = (stageHeight + bounds.Height * 2) * 20 / Duration * (GetTimingFrames() + 1 - GetStartFrameIndex());
			// The preview copy is added only on the first frame while enabled.
			if (GetIsEnabled()) {
				if (GetIsPreview() && GetTimingFrames() == GetStartFrameIndex()) {
					ShapeFrame original = (GetSlide().Clone() as ShapeFrame);
					original.SetDepth(GetSlideIndex());
					GetTiming().GetChildren().Add(original);
                    node.GetPendingValues().Add((int)GetSlideIndex());
                }
			}
			if (GetTimingFrames() == GetStartFrameIndex()) {
				frame.SetIsFirst(true);
			}
			float[,] values = new float[,]{{1f, 0f, 0f}, {0f, 1f, 0f}, {0f, 0f, 1f}};
			// Only row 1, column 2 of an otherwise identity matrix changes. With top 100 and the
			// numbers above, it is (400-100)*20 - 1000 = 5000.
			values[1, 2] = (GetEasing().GetPlaybackOptions().GetStageBounds().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 20 - offset;
			float[,] translation = values;
			// At EndFrameIndex the clone gets ZrggHF33y(true).
			if (GetTimingFrames() == EndFrameIndex) {
				frame.ZrggHF33y(true);
			}
			frame.E5Kryth5gw(new TransformMatrix(translation));
			frame.SetDepth(GetSlideIndex());
			node.GetChildren().Add(frame);
		}
    }
}
