using System.Drawing;
using System.Runtime.CompilerServices;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace jU2HqdjEWJUxpdGUsQC
{
	/// <summary>
	/// Cut Through Black: the screen turns black for the first half of the steps, then the new
	/// slide appears at once.
	/// </summary>
	internal class CutThroughBlackEffect : ar.TransitionBase
	{
		/// <summary>
		/// The black cover sits above every step's clip, as the fade through black does.
		/// </summary>
		private const ushort BlackDepth = 9999;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CutThroughBlackEffect(SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context)
			: base(transition, builder, index, context, SectorMode.Mask)
		{
		}

		/// <summary>
		/// Nothing of the new slide shows before the middle of the transition, all of it from
		/// then on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
		{
			if (!IsBlack(progress))
			{
				geometry.TP2asknW9(new Rectangle(Point.Empty, GetSlideSize()));
			}
		}

		/// <summary>
		/// Adds the step and, in the first half, a black shape over the whole slide.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Animate(ChainNode output, int step, ChainNode source)
		{
			base.Animate(output, step, source);
			if (IsBlack(step / (float)GetStepDuration()))
			{
				Rectangle bounds = new Rectangle(Point.Empty, GetSlideSize());
				GeometryBuilder geometry = new GeometryBuilder(bounds);
				// The builder's own fill is opaque black.
				geometry.TP2asknW9(bounds);
				AnimationTarget black = new AnimationTarget(source.GetOwner(), geometry.IblHuUQNI(), true);
				black.SetDepth(BlackDepth);
				output.GetChildren().Add(black);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsBlack(float progress)
		{
			return progress < 0.5f;
		}
	}
}
