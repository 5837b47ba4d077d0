/*
 * Renders one frame of a transition on a copy of the source movie clip. The copy is moved and
 * vertically scaled by a 3x3 matrix whose offsets follow a piecewise schedule over tenths of the
 * effect's duration. A second clip holds a rectangle strip that grows with the frame offset, and
 * it gets the same matrix. Both clips are added to the keyframe c on each call. When arn() holds,
 * the schedule runs backwards.
 */
using System;
using System.Drawing;

namespace NorvoLix.Converters.Transitions
{
    //----------------------------------------------
    //  渐变：MotionBlur 动感模糊 sapCol
    //-----------------------------------------------
    internal sealed class WipeEffect : Q87g2vw29NEj3jK8j8d.EffectAnimation
    {
        internal WipeEffect(gkdUEP12Zkb3hWFWPU6.EffectDefinition effect
                        , oRWaJ5J3WTDr7NZrRq2.MovieClipInstance baseMovieClip
                        , ushort depth
                        , YdecXXJ6fCAXSiqlfg4.KeyFrame keyFrame
                        , int startFrameIndex
                        , int rate
                        , V7qDPbwctrYgivtYCQB.Converter parentConverter
                        , bool startVisible)
            : base(effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible)
        {
            this.CahYUoTOw = effect;
        }

        public override void ApplyFrame(YdecXXJ6fCAXSiqlfg4.KeyFrame c)
        {
            base.ApplyFrame(c);

            //替换sm
            oRWaJ5J3WTDr7NZrRq2.MovieClipInstance d = this.J72cJnF62().Clone() as oRWaJ5J3WTDr7NZrRq2.MovieClipInstance;

            d.apg(this.WD12wgVA6());
            d.ENU0jykY2(true);

            float[,] data;
            // This is the offset of the current frame from the effect's first frame; for example,
            // start 10 and current 13 give 3.
            int index = this.vEoW9966S() - this.RWfdwba8L();
            int mb = 8 * (this.vEoW9966S() - this.RWfdwba8L());

            // This runs only on the first frame, and only when both flags hold: an extra copy is
            // queued on XnI3fTALD() and its WD12wgVA6() value is recorded in c.
            if (this.RWfdwba8L() == this.vEoW9966S() && this.arn() && this.BQWFan187())
            {
                oRWaJ5J3WTDr7NZrRq2.MovieClipInstance d2 = this.J72cJnF62().Clone() as oRWaJ5J3WTDr7NZrRq2.MovieClipInstance;
                d2.apg(this.WD12wgVA6());
                c.teWlQ4HBS().Add(this.WD12wgVA6());
                this.XnI3fTALD().dbcsWHRQc().HXb2qnjr2(d2);
            }

            //对底层polygon的mask
            oRWaJ5J3WTDr7NZrRq2.MovieClipInstance polygonClip;

            oRWaJ5J3WTDr7NZrRq2.MovieClipInstance motionBlurClip = new oRWaJ5J3WTDr7NZrRq2.MovieClipInstance(this.svFQvu1GT().HbloG1HuN(), true);

            motionBlurClip.apg((ushort)(this.WD12wgVA6() - 1));
            motionBlurClip.BhwTcmibi(this.WD12wgVA6());
            polygonClip = motionBlurClip;

            if (this.RWfdwba8L() == this.vEoW9966S())
            {
                d.edSxFbF1q(true);
            }

            float motionBlurX;
            float deltaX;
            float schangeX = 0; //缩小效果过渡
            float deltaYB = 1;
            if (this.arn())
            {
                // Reverse mode mirrors the offset, so with Duration 20 an offset of 0 becomes 19
                // and the last phase comes first.
                index = this.Duration - 1 - index;
            }

            // Phases are tenths of Duration, found by integer division; for example, Duration 20
            // and offset 0 give motionBlurX = 6480 * 1/20 = 324 and deltaX 0.
            if (index < Duration / 10)
            {
                motionBlurX = 720 * 9 * ((float)(index + 1) / (float)Duration);

                deltaX = 0;

            }
            else if ( index < Duration * 2 / 10 && index >= Duration / 10 )
            {
                motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                // The offset is shifted back one tenth before deltaX uses it; for example,
                // Duration 20 and offset 3 give motionBlurX 6120*4/20 = 1224 and deltaX 15488*2/20
                // = 1548.8.
                index = index - (Duration / 10);

                deltaX = 15488 * ((float)(index + 1) / (float)Duration);
            }
            else if (index < Duration * 3 / 10 && index >= Duration * 2 / 10)
            {
                motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                index = index - (Duration / 10);

                deltaX = 15488 * ((float)(index + 1) / (float)Duration);

            }
            else if ( index < Duration * 4 / 10 && index >= Duration * 3 / 10 )
            {
                // The fourth tenth splits at seven twentieths; for example, Duration 20 and offset
                // 6 give deltaYB 2.66*6/20 = 0.798, and the shifted offset 4 gives deltaX
                // 11616*(8-4+1)/20 = 2904.
                if( index < Duration * 7 / 20 )
                {
                    motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                    deltaYB = (float)(2.66f * index / Duration);
                    index = index - (Duration / 10);

                    deltaX = 11616 * ((float)(Duration * 4 / 10 - index + 1) / (float)Duration);

                    schangeX = (float)(this.CahYUoTOw.UyWIlIy4c().Left * (1 - deltaYB) + (this.CahYUoTOw.UyWIlIy4c().Width - this.CahYUoTOw.UyWIlIy4c().Width * deltaYB) * 3);
                }
                else
                {
                    motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                    deltaYB = (float)(2.66f * index / Duration);
                    if (deltaYB > 1)
                    {
                        deltaYB = 1;
                    }
                    index = index - (Duration / 10);

                    deltaX = 7744 * ((float)(index + 1) / (float)Duration);

                    schangeX = (float)(this.CahYUoTOw.UyWIlIy4c().Left * (1 - deltaYB) + (this.CahYUoTOw.UyWIlIy4c().Width - this.CahYUoTOw.UyWIlIy4c().Width * deltaYB) * 3);
                }
            }
            else if (index < Duration * 5 / 10 && index >= Duration * 4 / 10)
            {
                motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                index = index - (Duration / 10);

                deltaX = 7744 * ((float)(index + 1) / (float)Duration);

            }
            else
            {
                motionBlurX = 6120 * ((float)(index + 1) / (float)Duration);
                deltaYB = (float)(1.6f * index / Duration);
                if (deltaYB > 1) deltaYB = 1;
                index = index - (Duration / 10);

                deltaX = 7391.9995f * ((float)(index + 1) / (float)Duration);

                schangeX = (float)(this.CahYUoTOw.UyWIlIy4c().Left * (1 - deltaYB) - (this.CahYUoTOw.UyWIlIy4c().Width - this.CahYUoTOw.UyWIlIy4c().Width * deltaYB) / 2) * 20;
                // This caps the combined vertical shift at 3520; for example, Duration 20 and
                // offset 19 cap deltaYB at 1 and give schangeX 0, and deltaX 7392*18/20 ≈ 6652.8
                // exceeds 3520, so deltaX becomes 3520 and schangeX 10.
                if (deltaX + schangeX > 160 * 22)
                {
                    schangeX = 10;
                    deltaX = 160 * 22;
                }
                // With motionBlurX capped at 3600, the x entry below reaches -3600 + 3600 = 0.
                if (motionBlurX > 3600)
                {
                    motionBlurX = 3600;
                }
            }

            // The matrix starts as identity, and only the x offset, y scale and y offset are set;
            // the last example gives offsets 0 and -3520 + 3520 + 10 = 10.
            data = new float[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }
                ;
            data[0, 2] = -3600 + motionBlurX;
            data[1, 1] = deltaYB;
            data[1, 2] = -3520 + deltaX + schangeX;

            d.NUyciShjZc(new o1NnnMlxvGYIOisXLjY.Matrix(data));

            //translate
            d.apg(this.WD12wgVA6());

            // The strip is anchored to the bottom edge, with height Height*mb/Duration in integer
            // math plus 10, and width plus 8; for example, Height 100, Duration 20 and unreversed
            // offset 1 give 40, so y is Top + 60 and the height is 50.
            Rectangle rect = new Rectangle((int)this.CahYUoTOw.UyWIlIy4c().Left, (int)this.CahYUoTOw.UyWIlIy4c().Top + (int)this.CahYUoTOw.UyWIlIy4c().Height - (int)this.CahYUoTOw.UyWIlIy4c().Height * mb / Duration, (int)this.CahYUoTOw.UyWIlIy4c().Width + 8, (int)this.CahYUoTOw.UyWIlIy4c().Height * mb / Duration + 10);
            Okrq6b1pEOnCcCfvrKd.RectangleShape rectShape = new Okrq6b1pEOnCcCfvrKd.RectangleShape(rect);
            rectShape.GNQ4T0nGk(rect);

            NorvoLix.Converters.Shapes.ShapeInstance add2 = new NorvoLix.Converters.Shapes.ShapeInstance(this.XnI3fTALD().dpLEYcagD(), rectShape.XjEg3A6ZT(), true);
            // The strip gets WD12wgVA6() minus 2, one less than the clip that holds it.
            add2.apg((ushort)(this.WD12wgVA6() - 2));

            polygonClip.aoo().HXb2qnjr2(add2);

            // The strip clip takes the same matrix as the copy, so both are transformed alike.
            motionBlurClip.NUyciShjZc(new o1NnnMlxvGYIOisXLjY.Matrix(data));

            // The transformed copy is added to c before the strip clip.
            c.dbcsWHRQc().HXb2qnjr2(d);
            c.dbcsWHRQc().HXb2qnjr2(polygonClip);

            if (this.vEoW9966S() == this.EndFrameIndex)
            {
                d.OWiL1ix6w(true);
            }
        }
    }
}
