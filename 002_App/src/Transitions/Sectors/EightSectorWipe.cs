/*
 * A sector wipe transition whose only behaviour of its own is reporting a SectorCount of 8 to
 * SectorTransitionBase.
 */
namespace Transitions.Sectors
{
    class EightSectorWipe : SectorTransitions.SectorTransitionBase
    {

        protected override System.Int32 SectorCount
        {
            get { return 8; }
        }

        /// <summary>
        /// Passes all four arguments unchanged to the base constructor.
        /// </summary>
        public EightSectorWipe(Microsoft.Office.Interop.PowerPoint.SlideShowTransition pptSlideShowTransition, SlideTransitions3.TransitionBuilder elementShape, System.Int32 frameTime, j6ijDNjxnyarhpxCYDG.TransitionContext img)
            : base(pptSlideShowTransition, elementShape, frameTime, img)
        {

        }
    }
}
