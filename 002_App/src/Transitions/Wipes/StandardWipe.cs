namespace Transitions.Wipes
    {
    /// <summary>
    /// Split Vertical In: two bands, from the left and the right edge, grow towards the centre
    /// and show the new slide (SectorMode.Mask).
    /// </summary>
    class StandardWipe : ar.TransitionBase
    {
        public StandardWipe(Microsoft.Office.Interop.PowerPoint.SlideShowTransition pptSlideShowTransition, SlideTransitions3.TransitionBuilder elementShape, System.Int32 frameTime, j6ijDNjxnyarhpxCYDG.TransitionContext img)
             : base(pptSlideShowTransition, elementShape, frameTime, img, dIZXQ0WBfDsM4Vtj1UF.SectorMode.Mask)
         {

         }

        protected override void RenderFrame(int frame, float progress, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry)
        {
            // Each band reaches the centre at progress 1: with a centre x of 480 and progress
            // 0.5 both bands are 240 wide.
            int width = System.Convert.ToInt32(GetSlideCenter().X * progress);
            geometry.TP2asknW9(new System.Drawing.Rectangle(0, 0, width, GetSlideSize().Height));
            geometry.TP2asknW9(new System.Drawing.Rectangle(GetSlideSize().Width - width, 0, width, GetSlideSize().Height));
        }
        }
    }
