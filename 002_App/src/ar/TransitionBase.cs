using System.Drawing;
using System.Runtime.CompilerServices;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using Microsoft.Office.Interop.PowerPoint;
using nJ5Gr8rZLJ3FosRtCxR;
using SlideTransitions3;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace ar
{
	/// <summary>
	/// A slide transition drawn through a mask. For each step the subclass draws an area
	/// (RenderFrame); the step places a clip that holds one slide, the area as a clip shape,
	/// and the other slide clipped to that area. With SectorMode.Mask the area shows the
	/// incoming slide over the outgoing one; otherwise the area keeps the outgoing slide over
	/// the incoming one. On the first slide the outgoing slide is the builder's full-slide
	/// shape, and no step's clip stays over the slide's own frame.
	/// </summary>
	internal abstract class TransitionBase : SlideTransitions2.TransitionBase
	{
		/// <summary>
		/// Depths inside a step's clip: the lower slide, the clip shape, and the slide it clips.
		/// </summary>
		private const ushort LowerDepth = 1;

		private const ushort MaskDepth = 2;

		private const ushort UpperDepth = 3;

		private readonly TransitionContext movie;

		private readonly SectorMode mode;

		private Rectangle area;

		private bool masksIncoming;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TransitionBase(SlideShowTransition transition, TransitionBuilder builder, int frameCount, TransitionContext context)
			: this(transition, builder, frameCount, context, SectorMode.Outgoing)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TransitionBase(SlideShowTransition transition, TransitionBuilder builder, int frameCount, TransitionContext context, SectorMode mode)
			: base(transition, builder, frameCount)
		{
			this.movie = context;
			this.mode = mode;
		}

		/// <summary>
		/// Draws the area of one step into the geometry, in points of the slide. Progress runs
		/// from 1/N at the first of N steps to 1 at the last, the end state that stays.
		/// </summary>
		protected abstract void RenderFrame(int frame, float progress, GeometryBuilder geometry);

		/// <summary>
		/// Fixes what every step draws over: the slide's rectangle, and which slide the drawn
		/// area shows. Runs once, after the subclass is built and before the first step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Initialize()
		{
			this.area = new Rectangle(Point.Empty, this.GetSlideSize());
			this.masksIncoming = this.mode == SectorMode.Mask;
		}

		/// <summary>
		/// Adds one step to the output frame: a clip at the transition's depth with the lower
		/// slide, the step's area as a clip shape and the upper slide clipped to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Animate(ChainNode output, int step, ChainNode source)
		{
			GeometryBuilder geometry = new GeometryBuilder(this.area);
			AnimationTarget mask = new AnimationTarget(this.movie, geometry.IblHuUQNI(), true);
			this.RenderFrame(step, (step + 1) / (float)this.GetStepDuration(), geometry);
			mask.SetDepth(MaskDepth);
			mask.AcYYTuLfT(UpperDepth);
			ConvertedElement outgoing = this.GetOutgoing(step);
			ConvertedElement incoming = this.GetFrontFrame().Clone();
			incoming.SetIsCopy(true);
			incoming.SetIsFirst(step == 0);
			ConvertedElement lower = this.masksIncoming ? outgoing : incoming;
			ConvertedElement upper = this.masksIncoming ? incoming : outgoing;
			lower.SetDepth(LowerDepth);
			upper.SetDepth(UpperDepth);
			ShapeFrame clip = new ShapeFrame(this.movie, true);
			clip.adh().Add(lower);
			clip.adh().Add(mask);
			clip.adh().Add(upper);
			clip.SetDepth(this.GetZOrder());
			this.ApplyEdgeFlags(clip, step, this.GetStepDuration());
			// On the first slide the lower slide may be the full-slide shape, so the last step is
			// not kept: the slide's own frame removes it, as a later slide's frame does.
			if (this.GetContext().GetConversion().IsFirstSlide())
			{
				clip.ZrggHF33y(false);
			}
			output.GetChildren().Add(clip);
		}

		/// <summary>
		/// The outgoing slide for a step: the previous slide's frame, or on the first slide the
		/// builder's full-slide shape (step 0) and a copy of it that does not define it again
		/// (later steps).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ConvertedElement GetOutgoing(int step)
		{
			if (this.GetContext().GetConversion().IsFirstSlide())
			{
				if (step > 0)
				{
					this.SetPendingShape((AnimationTarget)this.GetCurrentItem().Clone());
					this.GetPendingShape().SetIsFirst(false);
				}
				return this.GetPendingShape();
			}
			ConvertedElement previous = this.GetBackFrame().Clone();
			previous.SetIsCopy(true);
			previous.SetIsFirst(step == 0);
			return previous;
		}
	}
}
