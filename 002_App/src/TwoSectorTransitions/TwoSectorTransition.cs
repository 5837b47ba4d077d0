/*
 * Configures the inherited sector transition with exactly two sectors; the constructor only
 * forwards its arguments, and SectorTransitionBase works from SectorCount.
 */
using Microsoft.Office.Interop.PowerPoint;

namespace TwoSectorTransitions
{
    class TwoSectorTransition : SectorTransitions.SectorTransitionBase
    {
        public TwoSectorTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, j6ijDNjxnyarhpxCYDG.TransitionContext context) : base(transition, builder, index, context)
        {
        }

        protected override int SectorCount
        {
            get { return 2; }
        }
    }
}
