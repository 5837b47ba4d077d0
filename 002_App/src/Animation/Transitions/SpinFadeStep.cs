/*
 * Builds one frame of a combined spin, scale and fade. Each call clones the slide's shape, scales
 * and rotates it about its center, sets its alpha and adds it to the node's children. The enabled
 * flag picks the direction: enabled runs the angle from 0 toward 80, the scale from 1 toward 0.5
 * and alpha from 255 toward 0, and disabled runs the reverse. The step-0 preview clone is added
 * only when enabled.
 */
using System;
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

namespace Animation.Transitions {
	internal sealed class SpinFadeStep : TimelineAnimation {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SpinFadeStep(ShapeAnimation animation, ShapeFrame frame, ushort id, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool enabled) : base(animation, frame, id, parent, startFrame, endFrame, builder, enabled){
			Animation = animation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node) {
			base.ApplyTiming(node);
			ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(GetSlideIndex());
			frame.SetIsCopy(true);
			int step = GetTimingFrames() - GetStartFrameIndex();
			if (step == 0 && GetIsEnabled() && GetIsPreview()) {
				ShapeFrame original = GetSlide().Clone() as ShapeFrame;
				original.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(original);
			}
			if (step == 0) {
				frame.SetIsFirst(true);
			}
			float angle;
			float scale;
			int alpha;
			if (GetIsEnabled()) {
				// With Duration 4 at step 0: angle 20, scale 0.875, and alpha 255 - 64 = 191,
				// since Convert.ToInt32 rounds 63.75 to 64.
				angle = (float)(80 * (step + 1)) / (float)Duration;
				scale = 1f - 0.5f / (float)Duration * (float) (step + 1);
				alpha = 255 - Convert.ToInt32((float)(255 * (step + 1)) / (float)Duration);
			} else {
				angle = (float)(80) - (float)(80 * (step + 1)) / (float)Duration;
				// This floor matters only once step + 1 exceeds Duration.
				if (angle < 0f) {
					angle = 0f;
				}
				scale = 0.5f + 0.5f / (float)Duration * (float) (step + 1);
				alpha = Convert.ToInt32((float)(255 * (step + 1)) / (float)Duration);
			}
			TransformMatrix matrix = new TransformMatrix();
			matrix.Scale(scale, scale);
			matrix.Rotate(angle);
			int[] center = new int[]{(frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2) * 20, (frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20};
        	int[] moved = matrix.TransformPoint(center[0], center[1]);
			frame.E5Kryth5gw(matrix);
			frame.RRAznZ0eK().Translate(center[0] - moved[0], center[1] - moved[1]);
			// When enabled, the last step, where alpha would be 0, adds no frame to the node.
			if (!GetIsEnabled() || step != Duration - 1) {
				frame.SetDepth(GetSlideIndex());
				// The computed alpha goes in as the fourth argument.
				frame.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, alpha));
				node.GetChildren().Add(frame);
			}
			if (GetTimingFrames() == EndFrameIndex) {
				frame.ZrggHF33y(true);
			}
		}
    }
}
