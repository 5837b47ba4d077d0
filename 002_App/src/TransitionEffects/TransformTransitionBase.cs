/*
 * Runs one step of a transform-based transition. It clones the front and back frames, lets the
 * subclass's ComputeFrames adjust the clones and choose which to show, and appends them in an
 * order set by the reverse flag. Frames a subclass placed in the pending list come after them, and
 * for HalfFlip.FadeEffect a full-slide black rectangle with a step-dependent alpha is added on
 * top. The pending list is emptied at the end of every call, so its frames apply to one step only.
 */
using SlideTransitions2;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;
using System.Drawing;
namespace TransitionEffects
{
    internal abstract class TransformTransitionBase : TransitionBase
    {
        protected List<JSgOr1t5ergTLo1b61R.ShapeFrame> GetPendingFrames() { return pendingFrames; }
        private readonly List<JSgOr1t5ergTLo1b61R.ShapeFrame> pendingFrames = new List<JSgOr1t5ergTLo1b61R.ShapeFrame>();
        /// <summary>
        /// Stays false unless the four-argument constructor is called with reverse set to true.
        /// </summary>
        private readonly bool swapOrder;
        private readonly static float[,] IdentityValues = new float[,] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
        protected TransformTransitionBase(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int frameCount)
        : base(transition, builder, frameCount)
        {
        }

        protected TransformTransitionBase(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, Int32 frameCount, Boolean reverse)
        : base(transition, builder, frameCount)
        {
            swapOrder = reverse;
        }

        protected abstract void ComputeFrames(Int32 step, Single progress, JSgOr1t5ergTLo1b61R.ShapeFrame back, JSgOr1t5ergTLo1b61R.ShapeFrame front, ref Boolean showFirst, ref Boolean showSecond);
        protected static TransformMatrix CreateIdentityMatrix() => new TransformMatrix(IdentityValues);

        public sealed override void Animate(Tree.Core.ChainNode output, int step, Tree.Core.ChainNode source)
        {
            JSgOr1t5ergTLo1b61R.ShapeFrame frontCopy;
            JSgOr1t5ergTLo1b61R.ShapeFrame backCopy;
            bool showFirst;
            bool showSecond;
            float progress;
            byte alpha;
            Rectangle bounds;
            ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry;
            Zix6hlXqDPEU6kUkrKU.AnimationTarget overlay;
            frontCopy = GetFrontFrame().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            backCopy = GetBackFrame().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            if (frontCopy != null && backCopy != null)
            {
                showFirst = true;
                showSecond = true;
                // Progress here is step / duration, so with a duration of 10 it runs 0, 0.1, …,
                // 0.9 and never reaches 1, unlike the step + 1 used in FadeTransition.
                ComputeFrames(step, step / (float)GetStepDuration(), backCopy, frontCopy, ref showFirst, ref showSecond);
                // showFirst and showSecond refer to position, not to a particular frame: without
                // reverse the first frame added is the front clone, and with reverse it is the
                // back clone.
                if (!swapOrder)
                {
                    if (showFirst)
                    {
                        output.GetChildren().Add(frontCopy);
                    }
                    if (showSecond)
                    {
                        output.GetChildren().Add(backCopy);
                    }
                }
                else
                {
                    if (showFirst)
                    {
                        output.GetChildren().Add(backCopy);
                    }
                    if (showSecond)
                    {
                        output.GetChildren().Add(frontCopy);
                    }
                }
                List<JSgOr1t5ergTLo1b61R.ShapeFrame> pending = GetPendingFrames();
                // Pending frames go in after the main clones, so they come later among the
                // output's children.
                Action<JSgOr1t5ergTLo1b61R.ShapeFrame> action = (JSgOr1t5ergTLo1b61R.ShapeFrame frame) => output.GetChildren().Add(frame);
                pending.ForEach(action);
                if (this is HalfFlip.FadeEffect)
                {
                    progress = (float)step / GetStepDuration();
                    // In the first half alpha is 512 × progress (0.25 gives 128); otherwise it is
                    // 255 × (1 − progress) (0.75 gives 63.75, which rounds to 64). The overlay's
                    // alpha therefore rises and then falls across the steps.
                    alpha = HalfFlip.FadeEffect.IsFirstHalf(progress) ? Convert.ToByte(((float)512 * progress)) : Convert.ToByte(((1f - progress) * (float)(byte.MaxValue)));
                    bounds = new Rectangle(0, 0, GetSlideSize().Width, GetSlideSize().Height);
                    geometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(bounds);
                    Zix6hlXqDPEU6kUkrKU.AnimationTarget overlayShape = new Zix6hlXqDPEU6kUkrKU.AnimationTarget(source.GetOwner(), geometry.IblHuUQNI(), true);
                    // Depth 9999 is one above TopmostZOrder, which keeps the overlay over the
                    // frames added before it.
                    overlayShape.SetDepth((ushort)(9999));
                    overlay = overlayShape;
                    geometry.r3A4JPY5p(bounds, new rjJaJMAc3JMGa8Efmvi.ArgbColor((byte)0, (byte)0, (byte)0, alpha));
                    output.GetChildren().Add(overlay.nh());
                }
            }
            // This runs even when either clone failed, so in that case the pending frames are
            // dropped without being output.
            GetPendingFrames().Clear();
        }
    }
}
