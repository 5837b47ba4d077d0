/*
 * Builds slide transition effects for a converted slide show. ShapeCopyTransition fills a node
 * with cloned shapes on each pass and adds a copy of the front frame that moves one step left per
 * pass. The other classes pass SectorMode.Mask to ar.TransitionBase and, in RenderFrame, draw a
 * frame's shapes into a GeometryBuilder. SectorTransitionBase and its three-sector subclass draw
 * triangular wedges around the slide centre, paced by the frame number over GetStepDuration. The
 * two split transitions draw horizontal bands sized by the progress value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using App.Geometry;
using dIZXQ0WBfDsM4Vtj1UF;
using fX0CKfjVMRgjBndboAB;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using nJ5Gr8rZLJ3FosRtCxR;
using NorvoLix.Converters;
using SlideAnimation;
using SlideTransitions3;
using Tree.Binary;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace SlideTransitions
{
	internal sealed class ShapeCopyTransition : SlideTransitions2.TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShapeCopyTransition(SlideShowTransition transitionEffect, TransitionBuilder builder, int passes)
			: base(transitionEffect, builder, passes)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Animate(ChainNode element, int pass, ChainNode nextElement)
		{
			// On the first slide, pass 0 adds the stored pending shape. Each later pass replaces
			// it with a fresh clone of the current item.
			if (GetContext().GetConversion().IsFirstSlide())
			{
				if (pass == 0)
				{
					element.GetChildren().Add(GetPendingShape());
				}
				else
				{
					// The as cast yields null if the clone is not an AnimationTarget, and then
					// nothing is added on that pass.
					SetPendingShape(GetCurrentItem().Clone() as AnimationTarget);
					if (GetPendingShape() != null)
					{
						GetPendingShape().SetIsFirst(false);
						element.GetChildren().Add(GetPendingShape());
					}
				}
			}
			else
			{
				ConvertedElement backgroundCopy = null;
				// Only children that are not SlideObject instances are copied. Each one is added
				// as a copy, and IsFirst is true only on pass 0. The variable keeps just the last
				// clone.
				foreach (ConvertedElement item in nextElement.GetOwner().pYXb10A1g().BP0vSFIlD(nextElement.GetOwner().akdXwOcOY())
					.GetChildren())
				{
					if (!(item is SlideObject))
					{
						backgroundCopy = item.Clone();
						backgroundCopy.SetIsCopy(true);
						backgroundCopy.SetIsFirst(pass == 0);
						element.GetChildren().Add(backgroundCopy);
					}
				}
				ConvertedElement masterCopy = null;
				foreach (ConvertedElement item2 in nextElement.GetOwner().pYXb10A1g().BP0vSFIlD(nextElement.GetOwner().EeDFCj61k())
					.GetChildren())
				{
					if (!(item2 is SlideObject))
					{
						masterCopy = item2.Clone();
						masterCopy.SetIsCopy(true);
						masterCopy.SetIsFirst(pass == 0);
						element.GetChildren().Add(masterCopy);
					}
				}
				ConvertedElement previousCopy = null;
				foreach (SlideEntry item3 in GetContext().GetTimeline()
					.oQjjLYZDj())
				{
					// Only timeline entries whose yb() equals the slide number minus one are used.
					// Their clones get IsFirst false on every pass.
					if (item3.yb() != GetContext().GetConversion().GetSlideNumber() - 1)
					{
						continue;
					}
					foreach (ConvertedElement item4 in GetContext().GetTimeline().pYXb10A1g().BP0vSFIlD(item3.qbPrl7uof())
						.GetChildren())
					{
						if (!(item4 is SlideObject))
						{
							previousCopy = item4.Clone();
							previousCopy.SetIsCopy(true);
							previousCopy.SetIsFirst(false);
							element.GetChildren().Add(previousCopy);
						}
					}
				}
			}
			// The integer division runs before the multiplication by 20. For a width of 720 and a
			// step duration of 10 this gives 72 * 20 = 1440. A step duration of 0 throws
			// DivideByZeroException.
			int num = GetContext().GetConversion().GetStageBounds().Width / GetStepDuration() * 20;
			float[,] array = new float[3, 3]
			{
				{ 1f, 0f, 0f },
				{ 0f, 1f, 0f },
				{ 0f, 0f, 1f }
			};
			// The x translation is width*20 minus one step per pass. With the numbers above, pass
			// 0 gives 14400 - 1440 = 12960 and pass 9 gives 0, so the frame copy slides left each
			// pass.
			array[0, 2] = GetContext().GetConversion().GetStageBounds()
				.Width * 20 - num * (pass + 1);
			float[,] matrix = array;
			ShapeFrame frame = GetFrontFrame().Clone() as ShapeFrame;
			// IsFirst is set only on pass 0; later clones keep whatever value the front frame had.
			if (pass == 0 && frame != null)
			{
				frame.SetIsFirst(true);
			}
			if (frame != null)
			{
				frame.SetIsCopy(true);
				frame.E5Kryth5gw(new TransformMatrix(matrix));
				element.GetChildren().Add(frame);
			}
		}
	}
}

namespace SectorTransitions
{
	/// <summary>
	/// Sweeps SectorCount wedges, evenly spaced around the slide centre. Each wedge grows from its
	/// own start angle as frames advance.
	/// </summary>
	internal abstract class SectorTransitionBase : ar.TransitionBase
	{
		private const double StartAngle = -Math.PI / 2.0;

		private const double FullCircle = Math.PI * 2.0;

		private readonly float radius;

		protected abstract int SectorCount { get; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SectorTransitionBase(SlideShowTransition oppositeEffect, TransitionBuilder builder, int passes, TransitionContext context)
			: base(oppositeEffect, builder, passes, context, SectorMode.Mask)
		{
			// The radius is the larger side of the slide, so the chord endpoints lie that far from
			// the centre.
			radius = ((GetSlideSize().Width > GetSlideSize().Height) ? GetSlideSize().Width : GetSlideSize().Height);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private LineSegment GetChord(double angleFrom, double angleTo)
		{
			// Shifting by -π/2 makes angle 0 map to (centre X, centre Y - radius). In y-down Point
			// coordinates, larger angles then turn clockwise.
			angleFrom += StartAngle;
			angleTo += StartAngle;
			// Convert.ToInt32 rounds to the nearest integer, with halves going to even.
			int num0 = Convert.ToInt32((double)radius * Math.Cos(angleFrom)) + GetSlideCenter().X;
			int num = Convert.ToInt32((double)radius * Math.Sin(angleFrom)) + GetSlideCenter().Y;
			int num2 = Convert.ToInt32((double)radius * Math.Cos(angleTo)) + GetSlideCenter().X;
			int num3 = Convert.ToInt32((double)radius * Math.Sin(angleTo)) + GetSlideCenter().Y;
			Point newPoint = new Point(num0, num);
			Point newPoint2 = new Point(num2, num3);
			return new LineSegment(newPoint, newPoint2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int numberOfFrame, float opacity, GeometryBuilder graphics)
		{
			int sectorCount = SectorCount;
			double num = FullCircle / (double)sectorCount;
			// The loop is inclusive from 0, so each call redraws every step up to numberOfFrame
			// and the geometry holds the whole swept area.
			for (double num2 = 0.0; num2 <= (double)numberOfFrame; num2 += 1.0)
			{
				for (int i = 0; i < sectorCount; i++)
				{
					// Example with 3 sectors and step duration 10: each step spans 12°. Frame 0
					// draws 0–12°, 120–132° and 240–252°.
					double angleFrom = num2 / (double)GetStepDuration() * FullCircle / (double)sectorCount + num * (double)i;
					double angleTo = (num2 + 1.0) / (double)GetStepDuration() * FullCircle / (double)sectorCount + num * (double)i;
					LineSegment chord = GetChord(angleFrom, angleTo);
					// Each step is a triangle from the centre to a straight chord, not a curved
					// arc.
					graphics.LWh9TpY5C(GetSlideCenter(), chord.StartPoint(), chord.EndPoint());
				}
			}
		}
	}
}

namespace ThreeSectorTransitions
{
	internal class ThreeSectorTransition : SectorTransitions.SectorTransitionBase
	{
		protected override int SectorCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Three wedges start 120° apart.
				return 3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ThreeSectorTransition(SlideShowTransition oppositeEffect, TransitionBuilder builder, int passes, TransitionContext context)
			: base(oppositeEffect, builder, passes, context)
		{
		}
	}
}

namespace TwoSectorTransitions2
{
	internal class TwoSectorTransition : ar.TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TwoSectorTransition(SlideShowTransition oppositeEffect, TransitionBuilder builder, int passes, TransitionContext context)
			: base(oppositeEffect, builder, passes, context, SectorMode.Mask)
		{
		}

		/// <summary>
		/// Split Horizontal Out: a band about the middle of the slide grows to the top and the
		/// bottom edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
		{
			// Half the band's height; it reaches the centre's y (half the slide) at progress 1.
			int halfHeight = Convert.ToInt32(GetSlideCenter().Y * progress);
			// Example: a centre Y of 270 at progress 0.5 gives halfHeight 135. The band is then y
			// 135 to 405.
			geometry.TP2asknW9(new Rectangle(0, GetSlideCenter().Y - halfHeight, GetSlideSize().Width, halfHeight * 2));
		}
	}
}

namespace StripTransitions
{
	internal class StripTransition : ar.TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StripTransition(SlideShowTransition oppositeEffect, TransitionBuilder builder, int passes, TransitionContext context)
			: base(oppositeEffect, builder, passes, context, SectorMode.Mask)
		{
		}

		/// <summary>
		/// Split Horizontal In: two bands, from the top and the bottom edge, grow towards the
		/// middle of the slide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
		{
			// Each band reaches the centre's y (half the slide) at progress 1.
			int height = Convert.ToInt32(GetSlideCenter().Y * progress);
			geometry.TP2asknW9(new Rectangle(0, 0, GetSlideSize().Width, height));
			// Example: slide height 540 at progress 0.25 gives 67.5, which rounds to 68. The top
			// band covers 0–68 and the bottom band covers 472–540.
			geometry.TP2asknW9(new Rectangle(0, GetSlideSize().Height - height, GetSlideSize().Width, height));
		}
	}
}
