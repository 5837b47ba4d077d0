/*
 * Produces one frame of a shape tween: a clone of the slide's shape frame and a mask frame built
 * from rectangles sized by how many frames have passed since the tween started. The direction kind
 * and the enabled flag pick four corner rectangles or two crossing bands, and whether they grow or
 * shrink linearly over Duration - 1 steps. ApplyTiming runs the base timing first, then appends
 * the mask and, depending on the end frame and the enabled flag, the shape clone to the node it is
 * given.
 */
using Tree.Core;
using PowerPointAnimation;
using JSgOr1t5ergTLo1b61R;
using Zix6hlXqDPEU6kUkrKU;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using System.Runtime.CompilerServices;

namespace FrameTweens
{
	internal sealed class ShapeTweenFrame : TimelineAnimation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeTweenFrame(ShapeAnimation animation, ShapeFrame shapeFrame, ushort slideIndex, ChainNode node, int startFrame, int frameCount, AnimationTimelineBuilder builder, bool isEnabled)
			: base(animation, shapeFrame, slideIndex, node, startFrame, frameCount, builder, isEnabled)
		{
			Animation = animation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			// Only on the tween's first frame in enabled preview mode: a plain copy of the slide
			// at its own depth goes to the timing's children, and the slide index is recorded in
			// the node's pending values.
			if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
			{
				ShapeFrame startFrame = GetSlide().Clone() as ShapeFrame;
				startFrame.SetDepth(GetSlideIndex());
				node.GetPendingValues().Add(GetSlideIndex());
				GetTiming().GetChildren().Add(startFrame);
			}
			// Frames elapsed since the tween started: start frame 10 and timing frame 13 give
			// offset 3; every size below scales with offset + 1.
			int offset = GetTimingFrames() - GetStartFrameIndex();
			ShapeFrame shapeFrame = GetSlide().Clone() as ShapeFrame;
			shapeFrame.SetDepth(GetSlideIndex());
			shapeFrame.SetIsCopy(true);
			// The mask sits one depth below the slide and its rectangles two to five below, each
			// computed in int and cast to ushort, so the slide index needs that much room above
			// zero.
			ShapeFrame maskFrame = new ShapeFrame(GetEasing().GetTimeline(), true);
			maskFrame.SetDepth((ushort)(GetSlideIndex() - 1));
			maskFrame.AcYYTuLfT(GetSlideIndex());
			// The copy is marked first at offset 1 when the preview start copy already took offset
			// 0, and at offset 0 otherwise.
			if ((offset == 1 && GetIsEnabled() && GetIsPreview()) || (offset == 0 && !(GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())))
			{
				shapeFrame.SetIsFirst(true);
			}
			System.Drawing.Rectangle bounds;
			// Enabled with Bottom_Top, or disabled with Top_Bottom, masks with four corner
			// rectangles; every other combination uses two crossing bands.
			if (GetIsEnabled() && GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.Bottom_Top || (!GetIsEnabled() && GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.Top_Bottom))
			{
				// From offset Duration - 1 onward no corners are built, so the mask frame is added
				// with no rectangles; at offset 0 the corners start as 1 by 1.
				if (offset < Duration - 1)
				{
					int cornerHeight;
					int cornerWidth;
					if (offset == 0)
					{
						cornerHeight = 1;
						cornerWidth = 1;
					}
					else if (GetIsEnabled() && GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.Bottom_Top)
					{
						bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
						// Enabled Bottom_Top shrinks the corners from half the bounds toward zero:
						// bounds 200 by 100 with Duration 11 at offset 1 give height 50 - 10 = 40
						// and width 100 - 20 = 80.
						cornerHeight = (int)((float)bounds.Height / 2f - (float)shapeFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (float)(Duration - 1) * (float)(offset + 1));
						bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
						cornerWidth = (int)((float)bounds.Width / 2f - (float)shapeFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (float)(Duration - 1) * (float)(offset + 1));
					}
					else
					{
						bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
						// Disabled Top_Bottom grows them from zero toward half the bounds: the
						// same bounds at offset 1 give height 10 and width 20.
						cornerHeight = (int)((float)bounds.Height / 2f / (float)(Duration - 1) * (float)(offset + 1));
						bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
						cornerWidth = (int)((float)bounds.Width / 2f / (float)(Duration - 1) * (float)(offset + 1));
					}
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int topLeftX = bounds.Left;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int topLeftY = bounds.Top;
					int topLeftWidth = cornerWidth;
					int topLeftHeight = cornerHeight;
					// Each corner is clamped to at least 1 by 1 so no rectangle is built with zero
					// or negative size.
					if (topLeftWidth < 1)
					{
						topLeftWidth = 1;
					}
					if (topLeftHeight < 1)
					{
						topLeftHeight = 1;
					}
					System.Drawing.Rectangle topLeftRect = new System.Drawing.Rectangle(topLeftX, topLeftY, topLeftWidth, topLeftHeight);
					ZDlyGFHDLIyIC3Mnub4.GeometryBuilder topLeftGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(topLeftRect);
					topLeftGeometry.TP2asknW9(topLeftRect);
					AnimationTarget topLeftTarget = new AnimationTarget(GetTiming().GetOwner(), topLeftGeometry.IblHuUQNI(), true);
					topLeftTarget.SetDepth((ushort)(GetSlideIndex() - 2));
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					// Right-hand corners start cornerWidth in from the right edge and bottom
					// corners cornerHeight up from the bottom, so all four sit flush in the
					// bounds' corners.
					int topRightX = bounds.Left + shapeFrame.pgCjlOVaU().MA5AoGJ5Q().Width - cornerWidth;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int topRightY = bounds.Top;
					int topRightWidth = cornerWidth;
					int topRightHeight = cornerHeight;
					if (topRightWidth < 1)
					{
						topRightWidth = 1;
					}
					if (topRightHeight < 1)
					{
						topRightHeight = 1;
					}
					System.Drawing.Rectangle topRightRect = new System.Drawing.Rectangle(topRightX, topRightY, topRightWidth, topRightHeight);
					ZDlyGFHDLIyIC3Mnub4.GeometryBuilder topRightGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(topRightRect);
					topRightGeometry.TP2asknW9(topRightRect);
					AnimationTarget topRightTarget = new AnimationTarget(GetTiming().GetOwner(), topRightGeometry.IblHuUQNI(), true);
					topRightTarget.SetDepth((ushort)(GetSlideIndex() - 3));
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomLeftX = bounds.Left;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomLeftTop = bounds.Top;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomLeftY = bottomLeftTop + bounds.Height - cornerHeight;
					int bottomLeftWidth = cornerWidth;
					int bottomLeftHeight = cornerHeight;
					if (bottomLeftWidth < 1)
					{
						bottomLeftWidth = 1;
					}
					if (bottomLeftHeight < 1)
					{
						bottomLeftHeight = 1;
					}
					System.Drawing.Rectangle bottomLeftRect = new System.Drawing.Rectangle(bottomLeftX, bottomLeftY, bottomLeftWidth, bottomLeftHeight);
					ZDlyGFHDLIyIC3Mnub4.GeometryBuilder bottomLeftGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(bottomLeftRect);
					bottomLeftGeometry.TP2asknW9(bottomLeftRect);
					AnimationTarget bottomLeftTarget = new AnimationTarget(GetTiming().GetOwner(), bottomLeftGeometry.IblHuUQNI(), true);
					bottomLeftTarget.SetDepth((ushort)(GetSlideIndex() - 4));
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomRightLeft = bounds.Left;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomRightX = bottomRightLeft + bounds.Width - cornerWidth;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomRightTop = bounds.Top;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					int bottomRightY = bottomRightTop + bounds.Height - cornerHeight;
					int bottomRightWidth = cornerWidth;
					int bottomRightHeight = cornerHeight;
					if (bottomRightWidth < 1)
					{
						bottomRightWidth = 1;
					}
					if (bottomRightHeight < 1)
					{
						bottomRightHeight = 1;
					}
					System.Drawing.Rectangle bottomRightRect = new System.Drawing.Rectangle(bottomRightX, bottomRightY, bottomRightWidth, bottomRightHeight);
					ZDlyGFHDLIyIC3Mnub4.GeometryBuilder bottomRightGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(bottomRightRect);
					bottomRightGeometry.TP2asknW9(bottomRightRect);
					AnimationTarget bottomRightTarget = new AnimationTarget(GetTiming().GetOwner(), bottomRightGeometry.IblHuUQNI(), true);
					bottomRightTarget.SetDepth((ushort)(GetSlideIndex() - 5));
					// The corners go into the mask frame through adh in a fixed order: top-left,
					// top-right, bottom-left, bottom-right.
					maskFrame.adh().Add(topLeftTarget);
					maskFrame.adh().Add(topRightTarget);
					maskFrame.adh().Add(bottomLeftTarget);
					maskFrame.adh().Add(bottomRightTarget);
				}
			}
			else
			{
				int bandHeight;
				int bandWidth;
				// Enabled Top_Bottom grows the bands from zero toward half the bounds; every other
				// case here shrinks them from half toward zero.
				if (GetIsEnabled() && GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.Top_Bottom)
				{
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					bandHeight = (int)((float)bounds.Height / 2f / (float)(Duration - 1) * (float)(offset + 1));
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					bandWidth = (int)((float)bounds.Width / 2f / (float)(Duration - 1) * (float)(offset + 1));
				}
				else
				{
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					float halfHeight = (float)bounds.Height / 2f;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					bandHeight = (int)(halfHeight - (float)bounds.Height / 2f / (float)(Duration - 1) * (float)(offset + 1));
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					float halfWidth = (float)bounds.Width / 2f;
					bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
					bandWidth = (int)(halfWidth - (float)bounds.Width / 2f / (float)(Duration - 1) * (float)(offset + 1));
				}
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				// The vertical band is inset bandWidth from both sides at full height: bounds 200
				// by 100, Duration 11, offset 4 growing give bandWidth 50, so x = Left + 50 and
				// width 100.
				int verticalX = bounds.Left + bandWidth;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int verticalY = bounds.Top;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int verticalWidth = bounds.Width - 2 * bandWidth;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int verticalHeight = bounds.Height;
				// At the fully grown end the inset width reaches zero and is clamped to 1, leaving
				// a one-unit sliver rather than an empty rectangle.
				if (verticalWidth <= 1)
				{
					verticalWidth = 1;
				}
				if (verticalHeight <= 1)
				{
					verticalHeight = 1;
				}
				System.Drawing.Rectangle verticalRect = new System.Drawing.Rectangle(verticalX, verticalY, verticalWidth, verticalHeight);
				ZDlyGFHDLIyIC3Mnub4.GeometryBuilder verticalGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(verticalRect);
				verticalGeometry.TP2asknW9(verticalRect);
				AnimationTarget verticalTarget = new AnimationTarget(GetTiming().GetOwner(), verticalGeometry.IblHuUQNI(), true);
				verticalTarget.SetDepth((ushort)(GetSlideIndex() - 2));
				maskFrame.adh().Add(verticalTarget);
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int horizontalX = bounds.Left;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				// The horizontal band is inset bandHeight from top and bottom at full width; with
				// the same numbers bandHeight is 25, giving y = Top + 25 and height 50.
				int horizontalY = bounds.Top + bandHeight;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int horizontalWidth = bounds.Width;
				bounds = shapeFrame.pgCjlOVaU().MA5AoGJ5Q();
				int horizontalHeight = bounds.Height - 2 * bandHeight;
				if (horizontalWidth <= 1)
				{
					horizontalWidth = 1;
				}
				if (horizontalHeight <= 1)
				{
					horizontalHeight = 1;
				}
				System.Drawing.Rectangle horizontalRect = new System.Drawing.Rectangle(horizontalX, horizontalY, horizontalWidth, horizontalHeight);
				ZDlyGFHDLIyIC3Mnub4.GeometryBuilder horizontalGeometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(horizontalRect);
				horizontalGeometry.TP2asknW9(horizontalRect);
				AnimationTarget horizontalTarget = new AnimationTarget(GetTiming().GetOwner(), horizontalGeometry.IblHuUQNI(), true);
				horizontalTarget.SetDepth((ushort)(GetSlideIndex() - 3));
				maskFrame.adh().Add(horizontalTarget);
			}
			// On the tween's last frame both the shape copy and the mask are flagged through
			// ZrggHF33y.
			if (GetTimingFrames() == EndFrameIndex)
			{
				shapeFrame.ZrggHF33y(true);
				maskFrame.ZrggHF33y(true);
			}
			// The mask is added on every frame; the shape copy is added before the end frame, and
			// on the end frame only when the tween is disabled.
			node.GetChildren().Add(maskFrame);
			if (GetTimingFrames() < EndFrameIndex)
			{
				node.GetChildren().Add(shapeFrame);
			}
			else if (GetTimingFrames() == EndFrameIndex && !GetIsEnabled())
			{
				node.GetChildren().Add(shapeFrame);
			}
		}
	}
}
