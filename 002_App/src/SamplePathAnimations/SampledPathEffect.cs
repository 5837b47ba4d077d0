/*
 * Moves a shape along a path that is parsed once into a flat list of numbers, read as x,y pairs.
 * Each frame consumes the next pair, scales it into a translation, and adds a moved slide copy to
 * currentTag. Once every pair is used, no further copies are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using PathParsing;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
    
namespace SamplePathAnimations
{
    class SampledPathEffect : TimelineAnimation
        {
            int pointsIndex;
            string purePath;
            /// <summary>
            /// Both 500-element arrays are replaced in the constructor. x_y ends up the same length
            /// as the parsed points and records the scaled offsets by index.
            /// </summary>
            double[] _pathPoints = new double[500];
            List<double> pathPointList = new List<double>();
            float[] x_y = new float[500];

            internal SampledPathEffect(ShapeAnimation e, ShapeFrame slide, ushort depth, ChainNode timing, int beginFrame, int frameCount, AnimationTimelineBuilder builder, bool useBitmap, string path)
                    : base(e, slide, depth, timing, beginFrame, frameCount, builder, useBitmap)
            {
                this.Animation = e;
                _pathPoints = PathParser.ParsePath(path).ToArray();
                x_y = new float[_pathPoints.Length];

                pointsIndex = 0;                                //setting index to 0. refine until it reaches out of bundry
                purePath = path;
            }

            override public void ApplyTiming(ChainNode currentTag)
            {
                base.ApplyTiming(currentTag);                                                                  //必须调用基类的方法

                ShapeFrame slide = GetSlide().Clone() as ShapeFrame;
                slide.SetDepth(GetSlideIndex());
                slide.SetIsCopy(true);

                Single m_x = 0;
                Single m_y = 0;

                int endFrame = GetTimingFrames() - GetStartFrameIndex();
                // On the start frame in preview mode, an untransformed clone goes to the timing
                // node.
                if (endFrame == 0 && GetIsPreview())
                {
                    ShapeFrame firstFrmSlide = GetSlide().Clone() as ShapeFrame;
                    firstFrmSlide.SetDepth(GetSlideIndex());
                    GetTiming().GetChildren().Add(firstFrmSlide);
                }

                    // The array must hold whole pairs, since pointsIndex + 1 is read with only
                    // pointsIndex checked.
                    if (pointsIndex < _pathPoints.Length)
                    {
                        if (endFrame == 1) slide.SetIsFirst(true);

                        // Each coordinate is rounded to three decimals, then multiplied by 20 *
                        // 700 for x and 20 * 550 for y. The pair (0.25, -0.1) becomes 3500 and
                        // -1100.
                        m_x = (Single)Math.Round(_pathPoints[pointsIndex], 3) * 20 * 700;
                        m_y = (Single)Math.Round(_pathPoints[pointsIndex + 1], 3) * 20 * 550;

                        x_y[pointsIndex] = m_x;
                        x_y[pointsIndex + 1] = m_y;
                        pointsIndex += 2;

                        Single[,] frame = { { 1, 0, 0 },
                                    {
                                        0,1,0
                                    },
                                    {
                                        0,0,1
                                    }
                                };
                        frame[0, 2] = m_x;
                        frame[1, 2] = m_y;
                        Single[,] test = frame;
                        slide.E5Kryth5gw(new TransformMatrix(test));
                        slide.SetDepth(GetSlideIndex());

                        currentTag.GetChildren().Add(slide);

                    }

                // This is true on the call that consumes the last pair and on every later call,
                // though copies from later calls are not added to currentTag.
                if (pointsIndex == _pathPoints.Length) slide.ZrggHF33y(true);
            }
        }
}
