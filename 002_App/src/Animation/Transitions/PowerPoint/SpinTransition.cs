/*
 * Builds the spin transition by giving the incoming slide's clip a matrix on each frame. The
 * matrix turns the clip by a fraction of a full turn and scales it by the progress value, and both
 * steps are bracketed by translations to and from the slide centre.
 */
namespace Animation.Transitions.PowerPoint
{
    using System.Drawing;
    using System.Runtime.CompilerServices;

    using Microsoft.Office.Interop.PowerPoint;
    
    
    internal class SpinTransition : SlideTransition
    {
        
        public SpinTransition(SlideShowTransition transition, SlideConverter parentConverter, int rate) : 
                base(transition, parentConverter, rate, true)
        {
        }
        
        /// <summary>
        /// At progress 0 the scale is 0, so the clip has no size. At progress 1 it has turned -360
        /// degrees, back to upright, at full scale. The centre is converted once and reused for all
        /// four translations.
        /// </summary>
        protected override void ApplyTransitionFrame(int frameIndex, float progress, MovieClipInstance previousClip, MovieClipInstance nextClip, ref bool showPrevious, ref bool showNext)
        {
            System.Drawing.Point center;
            Matrix transform;
            System.Drawing.Point centerPixels;
            centerPixels = this.GetCenter();
            center = new System.Drawing.Point(Units.ToTwips(centerPixels.X), Units.ToTwips(this.GetCenter().Y));
            transform = SlideTransition.CreateIdentityMatrix();
            transform.Translate(((float)(center.X)), ((float)(center.Y)));
            transform.Rotate((-360f * progress));
            transform.Translate(((float)(-center.X)), ((float)(-center.Y)));
            transform.Translate(((float)(center.X)), ((float)(center.Y)));
            transform.Scale(progress, progress);
            transform.Translate(((float)(-center.X)), ((float)(-center.Y)));
            nextClip.SetMatrix(transform);
        }
        
        static SpinTransition()
        {
        }
    }
}
