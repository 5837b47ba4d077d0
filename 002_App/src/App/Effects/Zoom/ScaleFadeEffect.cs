/*
 * Zoom-and-fade step for each timing frame. The slide is cloned, scaled about its own bounds by a
 * matrix, given an alpha colour and added to the node's children. Over the first fifth of
 * Duration, alpha drops toward 50 while scale rises. The middle three fifths hold alpha at 50 and
 * scale at 1+0.2/Duration*(Duration/5), which is 1.04 for Duration 100. In the last fifth, alpha
 * rises again while scale falls back.
 */
using System;
using System.Security.Cryptography;

namespace App.Effects.Zoom
{
	internal sealed class ScaleFadeEffect : Presentation.Animation.Timeline.TimelineAnimation 
	{ 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ScaleFadeEffect(Presentation.Animation.ShapeAnimation animation,JSgOr1t5ergTLo1b61R.ShapeFrame shapeFrame,ushort depth,Tree.Core.ChainNode parent,int startFrame,int endFrame,PowerPointAnimation.AnimationTimelineBuilder builder,bool flag) : base(animation, shapeFrame, depth, parent, startFrame, endFrame, builder, flag) 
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
			int elapsed = (GetTimingFrames() - GetStartFrameIndex());
			if(GetTimingFrames() ==GetStartFrameIndex())
			{
				frame.SetIsFirst(true);
			}
			int alpha;
			float[,] matrix;
			float scale;
			if(elapsed<(Duration/5))
			{
				// Convert.ToInt32 rounds to nearest. With Duration 100, elapsed 10 gives 124.95,
				// rounded to 125, and scale 1.022. The floor of 50 takes over from elapsed 16.
				alpha = System.Convert.ToInt32((float)((float)255-(float)(((float)255*(float)(5*elapsed+1))/(float)(Duration))));
				if(alpha<50)
				{
					alpha = 50;
				}
				scale = 1+(0.2f/Duration)*(elapsed+1);
			}
			else if(elapsed>= (Duration/5) && elapsed< ((Duration*4)/5))
			{
				alpha = System.Convert.ToInt32((float)50);
				scale = 1+((0.2f)/(Duration))*(Duration/5);
			}
			else
			{
				// With Duration 100, elapsed 90 gives alpha 255*51/100 = 127.05, rounded to 127,
				// and scale 1.04 - 0.002*11 = 1.018.
				alpha = System.Convert.ToInt32((float)(((float)255*(float)(5*(elapsed-(Duration*4)/5)+1))/(float)(Duration)));
				if(alpha<50)
				{
					alpha = 50;
				}
				scale = 1+((0.2f)/(Duration))*(Duration/5)-((0.2f)/(Duration))*(elapsed-(Duration*4)/5+1);
			}
			// Each translation is Left (or Top) times (1-scale) plus half the size lost to
			// scaling, then multiplied by 20. With Left 100, Width 200 and scale 1.04, x is (-4 +
			// -4)*20 = -160.
			float[,] values = { { scale, 0f, (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Left*(float)(1-scale)+(frame.pgCjlOVaU().MA5AoGJ5Q().Width-frame.pgCjlOVaU().MA5AoGJ5Q().Width*(float)scale)/2) *(float)(20f)}, {0f, scale , (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Top *(float)(1-scale)+(frame.pgCjlOVaU().MA5AoGJ5Q().Height-frame.pgCjlOVaU().MA5AoGJ5Q().Height *(float)scale)/2)*(float)(20f)},{0 , 0, 1}};
			matrix = values;
			frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
			frame.SetDepth((ushort)(GetSlideIndex()));
			frame.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256,256,256,alpha));
			node.GetChildren().Add(frame);
			if(GetTimingFrames()==EndFrameIndex)
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
