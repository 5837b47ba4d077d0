/*
 * Passes a PowerPoint slide-show transition, converter, rate and movie to its base, and fixes the
 * sector count at three.
 */
using Microsoft.Office.Interop.PowerPoint;

namespace PowerPointTransitions
{
    internal class SlideTransitionAdapter : tBsd4BGWH1n5mCDDOE3.vJ2WxNGgF0mogQk9iJa
    {
        public SlideTransitionAdapter(SlideShowTransition transition, az.lDNN2bGypBTKLjF0sTn transitionConverter, int rate, ca.Movie movie) : base(transition, transitionConverter, rate, movie)
        {
        }

        protected override int SectorCount => 3;
    }
}
