using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using ZDlyGFHDLIyIC3Mnub4;
using j6ijDNjxnyarhpxCYDG;


namespace Transitions4
{
	/// <summary>
	/// Wipe slide transition
	/// </summary>
	internal sealed class WipeTransition : ar.TransitionBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="WipeTransition"/> class.
		/// </summary>
		/// <param name="element"></param>
		/// <param name="shapeCache"></param>
		/// <param name="speed"></param>
		/// <param name="converter"></param>
		public WipeTransition(SlideShowTransition element, TransitionBuilder shapeCache, int speed, TransitionContext converter) : base(element, shapeCache, speed, converter)
		{
		}

		/// <summary>
		/// Animation
		/// </summary>
		/// <param name="TotalFrames"></param>
		/// <param name="currFrame">Actual frame</param>
		/// <param name="swf"></param>
		protected override void RenderFrame(int TotalFrames, float currFrame, GeometryBuilder swf)
		{
			// currFrame is used as a fraction of the width. With a width of 800 and currFrame
			// 0.25, t is 200 and the rectangle spans x 200 to 800.
			int t = (int)(GetSlideSize().Width * currFrame);
			// The rectangle keeps the full height and narrows from the left as currFrame grows,
			// reaching zero width at 1.
			Rectangle m = new Rectangle(t, 0, GetSlideSize().Width - t, GetSlideSize().Height);

			swf.TP2asknW9(m);
		}
	}
}
