namespace Transitions.Wipes
    {
    /// <summary>
    /// Wipe that passes SectorMode.Center to the base, so the sweep is anchored at the centre.
    /// </summary>
    class StandardWipe : ar.TransitionBase
    {
        public StandardWipe(Microsoft.Office.Interop.PowerPoint.SlideShowTransition pptSlideShowTransition, SlideTransitions3.TransitionBuilder elementShape, System.Int32 frameTime, j6ijDNjxnyarhpxCYDG.TransitionContext img)
             : base(pptSlideShowTransition, elementShape, frameTime, img, dIZXQ0WBfDsM4Vtj1UF.SectorMode.Center)
         {

         }
        }
    }
