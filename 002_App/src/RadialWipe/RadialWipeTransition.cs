/*
 * Reveals the slide with two wedges that start at the top of the slide, grow around both sides of
 * its centre and meet at the bottom. Each frame, RenderFrame sweeps one angular slice for each
 * step so far and gets each slice's outer edge from CreateSegment. It then passes the centre and
 * both edge points to the geometry builder. The base class is given SectorMode.Mask.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadialWipe
{
	internal class RadialWipeTransition : ar.TransitionBase
	{
		private const double AngleOffset = -1.5707963267948966;

		private readonly float _radius;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RadialWipeTransition(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int slideIndex, j6ijDNjxnyarhpxCYDG.TransitionContext context) : base(transition, builder, slideIndex, context, dIZXQ0WBfDsM4Vtj1UF.SectorMode.Mask)
		{
			// Using the larger slide side as the radius keeps every slice edge outside the slide,
			// because the distance from the centre to a corner is always shorter.
			_radius = (((float) GetSlideSize().Width > (float) GetSlideSize().Height) ? ((float) GetSlideSize().Width) : ((float) GetSlideSize().Height));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int step, float progress, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder builder)
		{
			// Every frame redraws all slices from 0 through step, so frame step emits step + 1
			// slice pairs. With duration 4 and i = 1, the right slice spans -3π/4 to -π/2 and its
			// mirror spans 3π/4 to π/2, before the quarter-turn shift.
			for (double i = 0.0; i <= (double) step; i += 1.0)
			{
				double startAngle = (i / (double) GetStepDuration() - 1.0) * 3.1415926535897931;
				double endAngle = ((i + 1.0) / (double) GetStepDuration() - 1.0) * 3.1415926535897931;
				double mirroredStartAngle = -(i / (double) GetStepDuration() - 1.0) * 3.1415926535897931;
				double mirroredEndAngle = -((i + 1.0) / (double) GetStepDuration() - 1.0) * 3.1415926535897931;
				App.Geometry.LineSegment segment = CreateSegment(startAngle, endAngle);
				App.Geometry.LineSegment mirroredSegment = CreateSegment(mirroredStartAngle, mirroredEndAngle);
				builder.LWh9TpY5C(GetSlideCenter(), segment.StartPoint(), segment.EndPoint());
				builder.LWh9TpY5C(GetSlideCenter(), mirroredSegment.StartPoint(), mirroredSegment.EndPoint());
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private App.Geometry.LineSegment CreateSegment(double startAngle, double endAngle)
		{
			// Subtracting -π/2 turns the angles by a quarter turn, so -π lands at -π/2, which is
			// the top of the slide because screen y grows downward.
			startAngle -= AngleOffset;
			endAngle -= AngleOffset;
			int startX = Convert.ToInt32((double) _radius * Math.Cos(startAngle)) + GetSlideCenter().X;
			int startY = Convert.ToInt32((double) _radius * Math.Sin(startAngle)) + GetSlideCenter().Y;
			int endX = Convert.ToInt32((double) _radius * Math.Cos(endAngle)) + GetSlideCenter().X;
			int endY = Convert.ToInt32((double) _radius * Math.Sin(endAngle)) + GetSlideCenter().Y;
			Point start = new Point(startX, startY);
			Point end = new Point(endX, endY);
			return new App.Geometry.LineSegment(start, end);
		}
	}
}
