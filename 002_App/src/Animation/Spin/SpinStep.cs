/*
 * Builds one frame of a spin. Each call clones the slide's shape, rotates it about its own center
 * by an angle that grows with the step since the start frame, and adds it to the node's children.
 * On step 0 in preview, an unrotated clone is also added to the timing's children whatever the
 * enabled flag, and the slide index goes into the node's pending values.
 */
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

namespace Animation.Spin {
	internal sealed class SpinStep : TimelineAnimation {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SpinStep(ShapeAnimation animation, ShapeFrame frame, ushort id, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool enabled) : base(animation, frame, id, parent, startFrame, endFrame, builder, enabled){
			Animation = animation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node) {
            base.ApplyTiming(node);

            ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(GetSlideIndex());
			frame.SetIsCopy(true);
			int step = GetTimingFrames() - GetStartFrameIndex();
			if (step == 0 && GetIsPreview()) {
				ShapeFrame original = GetSlide().Clone() as ShapeFrame;
				original.SetDepth(GetSlideIndex());
				GetTiming().GetChildren().Add(original);
                node.GetPendingValues().Add((int)GetSlideIndex());
            }
			if (step == 0) {
				frame.SetIsFirst(true);
			}
			// The angle reaches 360 at step Duration-1; with Duration 8, step 0 gives 45 degrees.
			float angle = 360f / (float)Duration * (float) (step + 1);
			TransformMatrix matrix = new TransformMatrix();
			matrix.Rotate(angle);
			int[] center = new int[]{(frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2) * 20, (frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20};
        	int[] moved = matrix.TransformPoint(center[0], center[1]);
			frame.E5Kryth5gw(matrix);
			// The rotation moves the center, so shifting back by that difference keeps the center
			// in place.
			frame.RRAznZ0eK().Translate(center[0] - moved[0], center[1] - moved[1]);
			frame.SetDepth(GetSlideIndex());
			node.GetChildren().Add(frame);
			if (GetTimingFrames() == EndFrameIndex) {
				frame.ZrggHF33y(true);
			}
		}
    }
}
