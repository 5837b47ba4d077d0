/*
 * Builds one frame of a fly-in entrance. ApplyTiming runs the base timing first, then clones the
 * slide's shape frame and shifts it horizontally with a translation matrix before adding it to the
 * chain node. When enabled, the clone also fades frame by frame. Otherwise a container is added
 * first, one depth below the clone, holding a rectangular mask one depth lower still that widens
 * from the shape's right edge. On the end frame, the clone and any container get ZrggHF33y(true).
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace EntranceEffects
{
    internal sealed class FlyInEffect : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FlyInEffect(ShapeAnimation animation, ShapeFrame shapeFrame, ushort depthId, ChainNode parent, int startIndex, int endIndex, AnimationTimelineBuilder builder, bool enabled)
            : base(animation, shapeFrame, depthId, parent, startIndex, endIndex, builder, enabled)
        {
            this.Animation = animation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode node)
        {
            base.ApplyTiming(node);
			ShapeFrame frame = this.GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(this.GetSlideIndex());
			frame.SetIsCopy(true);
			// Only on the first frame in enabled preview does an extra untransformed clone go into
			// the timing's own children, with the slide index queued in the node's pending values.
			if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
			{
				ShapeFrame placeholder = this.GetSlide().Clone() as ShapeFrame;
				placeholder.SetDepth(this.GetSlideIndex());
				node.GetPendingValues().Add((int)this.GetSlideIndex());
				this.GetTiming().GetChildren().Add(placeholder);
			}
			int step = this.GetTimingFrames() - this.GetStartFrameIndex();
			float[,] matrix;
			int revealWidth = 1;
			if (this.GetStartFrameIndex() == this.GetTimingFrames())
			{
				frame.SetIsFirst(true);
			}
			Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
			// Grows linearly with elapsed frames: with Right 100 and Duration 10, step 0 gives
			// 100*0.3*20*1/10 = 60, and the last step gives 600.
			float offset = (float)rectangle.Right * 0.3f * 20f * ((float)(this.GetTimingFrames() + 1 - this.GetStartFrameIndex()) / (float)this.Duration);
			if (this.GetIsEnabled())
			{
				// With Duration 10, step 0 gives 255/10 truncated to 25, so the colour's last
				// component is 231.
				int fade = (int)((float)(255 * (step + 1)) / (float)this.Duration);
				frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - fade));
				float[,] array = new float[,]
				{
					{
						1f,
						0f,
						0f
					},
					{
						0f,
						1f,
						0f
					},
					{
						0f,
						0f,
						1f
					}
				};
				array[0, 2] = -offset;
				matrix = array;
			}
			else
			{
				ShapeFrame container = new ShapeFrame(this.GetEasing().GetTimeline(), true);
				container.SetDepth((ushort)(this.GetSlideIndex() - 1));
				container.AcYYTuLfT(this.GetSlideIndex());
				float[,] array2 = new float[,]
				{
					{
						1f,
						0f,
						0f
					},
					{
						0f,
						1f,
						0f
					},
					{
						0f,
						0f,
						1f
					}
				};
				// Starts near -Right*6 and reaches 0 when step+1 equals Duration, the reverse of
				// the enabled branch, which moves from near 0 to -Right*6.
				array2[0, 2] = -frame.pgCjlOVaU().MA5AoGJ5Q().Right * 0.3f * 20f + offset;
				matrix = array2;
				rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
				// The cast truncates the per-frame width before multiplying: Width 90 and Duration
				// 10 give 10 per step, so 10 at step 0 and 90 at step 8.
				revealWidth = (int)((float)rectangle.Width / (float)(this.Duration - 1)) * (step + 1);
				rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
				// Anchoring at the right edge makes the mask grow leftward as revealWidth rises.
				int maskLeft = rectangle.Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width - revealWidth;
				rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
				int maskTop = rectangle.Top;
				int maskWidth = revealWidth;
				int maskHeight = frame.pgCjlOVaU().MA5AoGJ5Q().Height;
				if (maskWidth < 1)
				{
					maskWidth = 1;
				}
				if (maskHeight < 1)
				{
					maskHeight = 1;
				}
				Rectangle maskBounds = new Rectangle(maskLeft, maskTop, maskWidth, maskHeight);
				GeometryBuilder geometryBuilder = new GeometryBuilder(maskBounds);
				geometryBuilder.TP2asknW9(maskBounds);
				AnimationTarget maskTarget = new AnimationTarget(this.GetTiming().GetOwner(), geometryBuilder.IblHuUQNI(), true);
				maskTarget.SetDepth((ushort)(this.GetSlideIndex() - 2));
				container.adh().Add(maskTarget);
				node.GetChildren().Add(container);
				if (this.GetTimingFrames() == this.EndFrameIndex)
				{
					container.ZrggHF33y(true);
				}
			}
			frame.E5Kryth5gw(new TransformMatrix(matrix));
			frame.SetDepth(this.GetSlideIndex());
			node.GetChildren().Add(frame);
			if (this.GetTimingFrames() == this.EndFrameIndex)
			{
				frame.ZrggHF33y(true);
			}
        }
    }
}
