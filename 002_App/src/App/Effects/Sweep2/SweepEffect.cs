/*
 * Sweep step for each timing frame. The slide is cloned and moved by an affine matrix whose
 * offsets and vertical scale follow a piecewise path over tenths of Duration. It is paired with a
 * mask frame whose clip rectangle grows upward from the shape's bottom edge. Both are added to the
 * node's children on every call, clone first. When enabled, the path runs backwards through the
 * phases, while the clip still follows the forward elapsed count.
 */
using System.Drawing;
using System.Security.Cryptography;

namespace App.Effects.Sweep2
{
	internal sealed class SweepEffect : Presentation.Animation.Timeline.TimelineAnimation 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SweepEffect(Presentation.Animation.ShapeAnimation animation,JSgOr1t5ergTLo1b61R.ShapeFrame shapeFrame,ushort depth,Tree.Core.ChainNode parent,int startFrame,int endFrame,PowerPointAnimation.AnimationTimelineBuilder builder,bool flag) : base(animation, shapeFrame, depth, parent, startFrame, endFrame, builder, flag) 
		{ 
			Animation = animation; 
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode node)
		{
			base.ApplyTiming(node);
			JSgOr1t5ergTLo1b61R.ShapeFrame frame = (GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame);
			frame.SetDepth((ushort)(GetSlideIndex()));
			frame.SetIsCopy(true);

			float[,] matrix;
			int step = GetTimingFrames() - GetStartFrameIndex();
			// reveal is eight times the forward elapsed count and is not reversed. With Duration
			// 100, the clip covers the full shape height once elapsed reaches 13.
			int reveal = 8 * (GetTimingFrames() - GetStartFrameIndex());
			if(GetStartFrameIndex()==GetTimingFrames() && GetIsEnabled() && GetIsPreview())
			{
					JSgOr1t5ergTLo1b61R.ShapeFrame previewFrame = (GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame);
					previewFrame.SetDepth((ushort)(GetSlideIndex()));
					node.GetPendingValues().Add((int)GetSlideIndex());
					GetTiming().GetChildren().Add(previewFrame);
			}
			float offsetX;
			float offsetY;
			float shift;
			float scaleY;
			Rectangle clip;
			ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry;
			Zix6hlXqDPEU6kUkrKU.AnimationTarget maskTarget;
			// The mask frame sits one depth below the slide, and its mask target two below.
			JSgOr1t5ergTLo1b61R.ShapeFrame maskFrame = new JSgOr1t5ergTLo1b61R.ShapeFrame(GetEasing().GetTimeline(), true);
			maskFrame.SetDepth((ushort)(GetSlideIndex() - 1));
			maskFrame.AcYYTuLfT((ushort)GetSlideIndex());
			if(GetStartFrameIndex()==GetTimingFrames())
			{
				frame.SetIsFirst(true);
			}
			shift = 0f;
			scaleY = 1f;
			if(GetIsEnabled())
			{
				// Mirrors the step: with Duration 100, elapsed 0 becomes step 99 (final phase) and
				// elapsed 99 becomes step 0.
				step = Duration - 1 - step;
			}
			// First tenth is horizontal motion only. With Duration 100, step 5 gives offsetX
			// 6480*6/100 = 388.8, so the x translation is -3600+388.8 = -3211.2.
			if(step< (Duration/10) )
			{
				offsetX = 6480*(float)(float)(((float)(step+1))/ ((float)Duration));
				offsetY = 0f;
			}
			else if(step < (Duration*2/10) && step>=(Duration/10))
			{
				offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
				// From here on, step is moved back one tenth before offsetY is computed. With
				// Duration 100 and step 15, offsetX is 979.2 and offsetY is 15488*6/100 = 929.28.
				step -= Duration/10;
				offsetY = 15488*(float)(float)(((float)(step+1))/ ((float)Duration));
			}
			else if(step<(Duration*3/10) && (step>= (Duration*2/10)))
			{
				offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
				step -=Duration/10;
				offsetY = 15488*(float)(float)(((float)(step+1))/ ((float)Duration));
			}
			else if(step<(Duration*4/10) && (step>= (Duration*3/10)))
			{
				// The fourth tenth splits at 35% of Duration. scaleY grows as 2.66*step/Duration
				// (0.8512 at step 32 of 100), and shift is derived from the target shape's left
				// and width.
				if(step<(Duration*7/20))
				{
					offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
					scaleY = (float)((float)2.66*(float)step/((float)Duration));
					step -=Duration/10;
					// Uses the integer Duration*4/10 minus the shifted step, so offsetY falls as
					// step rises. Step 32 of 100 becomes 22 and gives 11616*19/100 = 2207.04.
					offsetY = 11616*(float)(float)(((float)(Duration*4/10-step+1))/ ((float)Duration));
					shift = (float)(Animation.GetTargetShape().Left * (float)(1 - scaleY) + ( Animation.GetTargetShape().Width-Animation.GetTargetShape().Width*scaleY)*(float)(3));
				}
				else
				{
					offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
					scaleY = (float)((float)2.66*(float)step/((float)Duration));
					if(scaleY>1)
					{
						scaleY = 1f;
					}
					step -=Duration/10;
					offsetY = 7744*(float)(float)(((float)(step+1))/ ((float)Duration));
					shift = (float)(Animation.GetTargetShape().Left * (float)(1 - scaleY) + ( Animation.GetTargetShape().Width-Animation.GetTargetShape().Width*scaleY)*(float)(3));
				}
			}
			else if(step<(Duration*5/10) && (step>= (Duration*4/10)))
			{
				offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
				step -= Duration/10;
				offsetY = 7744*(float)(float)(((float)(step+1))/ ((float)Duration));
			}
			else
			{
				offsetX = 6120*(float)(float)(((float)(step+1))/ ((float)Duration));
				scaleY = (float)((float)1.6*(float)step/((float)Duration));
				if(scaleY>1)
				{
					scaleY = 1f;
				}
				step -=Duration/10;
				offsetY = 7391.9995f*(float)(float)(((float)(step+1))/ ((float)Duration));
				shift = (float)(Animation.GetTargetShape().Left * (float)(1 - scaleY) - ( Animation.GetTargetShape().Width-Animation.GetTargetShape().Width*scaleY)/(float)(2))*(float)(20f);
				// Final-phase clamps: once offsetY plus shift passes 3520, they are pinned to 3520
				// and 10. offsetX stops at 3600, so the x translation never goes above 0.
				if(offsetY+shift>3520)
				{
					shift = 10;
					offsetY = 3520;
				}
				if(offsetX>3600)
				{
					offsetX = 3600;
				}
			}
			Zix6hlXqDPEU6kUkrKU.AnimationTarget target;
			// Row-major 3x3 affine matrix with unit x scale and scaleY on y. The translation
			// starts at (-3600, -3520) and moves by the computed offsets.
			float[,] values = { { 1f, 0f, -3600f+offsetX}, {0f, scaleY , -3520f+offsetY+shift},{0f , 0f, 1f}};
			matrix = values;
			frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
			frame.SetDepth((ushort)(GetSlideIndex()));
			// Uses integer arithmetic. With Height 200, reveal 40 and Duration 100, the band is
			// 200*40/100 = 80, so the rectangle starts 120 below Top and is 90 tall. Width and
			// height carry 8 and 10 of padding.
			clip = new Rectangle((int)Animation.GetTargetShape().Left,(int)Animation.GetTargetShape().Top+(int)Animation.GetTargetShape().Height-(int)Animation.GetTargetShape().Height*reveal/Duration,(int)Animation.GetTargetShape().Width+8,(int)Animation.GetTargetShape().Height*reveal/Duration+10);
			geometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(clip);
			geometry.TP2asknW9(clip);
			target = new Zix6hlXqDPEU6kUkrKU.AnimationTarget(GetTiming().GetOwner(),geometry.IblHuUQNI(),true);
			target.SetDepth((ushort)(GetSlideIndex() - 2));
			maskTarget = target;
			maskFrame.adh().Add(maskTarget);
			maskFrame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
			node.GetChildren().Add(frame);
			node.GetChildren().Add(maskFrame);
			if(GetTimingFrames()==EndFrameIndex)
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
