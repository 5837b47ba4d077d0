/*
 * Declares a sector transition whose only own behaviour is reporting a SectorCount of 4 to its
 * base; the constructor passes its arguments straight through.
 */
using System.Runtime.CompilerServices;
using SectorTransitions;
using SlideTransitions3;
using j6ijDNjxnyarhpxCYDG;

namespace SectorWipe
{
	internal class Wheel4SpokesEffect : SectorTransitionBase
	{
		protected override int SectorCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 4;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Wheel4SpokesEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples, TransitionContext input) : base(entity, processor, samples, input)
		{
		}
	}
}
