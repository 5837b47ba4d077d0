/*
 * Slides the incoming slide's clip diagonally into place for the pan transition. Each frame it
 * translates the next clip by the part of the slide size not yet covered, so the clip starts a
 * full slide width and height away and reaches its normal position when progress is 1.
 */
namespace Animation.Transitions.PowerPoint
{
    using System.Drawing;
    using System.Runtime.CompilerServices;

    using Microsoft.Office.Interop.PowerPoint;
    
    
    internal class PanTransition : SlideTransition
    {
        public PanTransition(SlideShowTransition transition, SlideConverter parentConverter, int rate) : 
                base(transition, parentConverter, rate, true)
        {
        }
        
        /// <summary>
        /// Only nextClip gets a matrix; previousClip and both visibility flags are left as passed
        /// in. Example: a slide width of 800 at progress 0.25 gives offsetX 200, and the X
        /// translation is 800 - 200 = 600 before conversion.
        /// </summary>
        protected override void ApplyTransitionFrame(int frameIndex, float progress, MovieClipInstance previousClip, MovieClipInstance nextClip, ref bool showPrevious, ref bool showNext)
        {
            float offsetY;
            float offsetX;
            float[,] matrix;
            System.Drawing.Size heightSize;
            System.Drawing.Size widthSize;
            heightSize = this.GetSlideSize();
            offsetY = (heightSize.Height * progress);
            widthSize = this.GetSlideSize();
            offsetX = (widthSize.Width * progress);
            matrix = new float[,] {
                    {
                        1f,
                        0f,
                        0f},
                    {
                        0f,
                        1f,
                        0f},
                    {
                        0f,
                        0f,
                        1f}};
            matrix[0, 2] = Units.ToTwipsFloat((this.GetSlideSize().Width - offsetX));
            matrix[1, 2] = Units.ToTwipsFloat((this.GetSlideSize().Height - offsetY));
            nextClip.SetMatrix(new Matrix(matrix));
        }
        
        static PanTransition()
        {
        }
    }
}
