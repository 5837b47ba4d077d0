/*
 * Echo timing step. After the base timing is applied, it clones the current slide frame. If the
 * effect is enabled, it registers a preview clone and, on the end frame, the slide index with the
 * timing objects. If it is disabled, it adds the clone itself to the active timing's children on
 * the end frame.
 */
using System.Security.Cryptography;


namespace App.Effects.Echo
{
	internal sealed class EchoEffect : Presentation.Animation.Timeline.TimelineAnimation 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal EchoEffect(Presentation.Animation.ShapeAnimation animation,JSgOr1t5ergTLo1b61R.ShapeFrame shapeFrame,ushort depth,Tree.Core.ChainNode parent,int startFrame,int endFrame,PowerPointAnimation.AnimationTimelineBuilder builder,bool flag) : base(animation, shapeFrame, depth, parent, startFrame, endFrame, builder, flag) 
		{ 
			Animation = animation; 
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode node)
		{
			base.ApplyTiming(node);
			// The clone is marked as a copy at the slide's depth, but it is only attached in the
			// disabled end-frame branch below.
			JSgOr1t5ergTLo1b61R.ShapeFrame frame = (GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame);
			if(frame != null)
			{
				frame.SetDepth((ushort)(GetSlideIndex()));
				frame.SetIsCopy(true);
				if(GetIsEnabled())
				{
					if(GetIsPreview())
					{
						JSgOr1t5ergTLo1b61R.ShapeFrame previewFrame = (GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame);
						if(previewFrame != null)
						{
							previewFrame.SetDepth((ushort)(GetSlideIndex()));
							GetTiming().GetChildren().Add(previewFrame);
						}
					}
					// On the end frame, the slide index is queued in the active timing's pending
					// values instead of a frame being added.
					if(GetTimingFrames()==EndFrameIndex)
					{
						GetActiveTiming().GetPendingValues().Add((int)GetSlideIndex());
					}
				}
				else if(GetTimingFrames()==EndFrameIndex)
				{
					frame.ZrggHF33y(true);
					frame.SetIsFirst(true);
					GetActiveTiming().GetChildren().Add(frame);
				}
			}
		}
	}
}
