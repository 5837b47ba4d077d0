/*
 * Holds three conversion pieces: a fade-and-slide transition, a placeable shape instance and an
 * entry that forwards to an inner timeline entry. FadeSlideEffect.ApplyFrame runs once per frame.
 * It clones the source clip, offsets it vertically and sets a rising or falling fourth colour
 * component from the frame's position in the effect. ShapeInstance places itself through Execute,
 * which runs Commit, RegisterPlacement and two further steps in a fixed order.
 */
using System;

namespace NorvoLix.Converters.Effects
{
    using System;

    //----------------------------------------------
    //  渐变：淡入淡出 + 平移
    //----------------------------------------------
    internal sealed class FadeSlideEffect : Q87g2vw29NEj3jK8j8d.EffectAnimation
    {
        internal FadeSlideEffect( gkdUEP12Zkb3hWFWPU6.EffectDefinition effect
                        , oRWaJ5J3WTDr7NZrRq2.MovieClipInstance baseMovieClip
                        , ushort depth
                        , YdecXXJ6fCAXSiqlfg4.KeyFrame keyFrame
                        , int startFrameIndex
                        , int rate
                        , V7qDPbwctrYgivtYCQB.Converter parentConverter
                        , bool startVisible ) : base( effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible )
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
            // This runs only on the first frame with both flags set: an extra copy is queued on
            // XnI3fTALD() and its WD12wgVA6() value is recorded in c.
            if (this.RWfdwba8L() == this.vEoW9966S() && this.arn() && this.BQWFan187())
            {
                oRWaJ5J3WTDr7NZrRq2.MovieClipInstance d2 = this.J72cJnF62().Clone() as oRWaJ5J3WTDr7NZrRq2.MovieClipInstance;
                d2.apg(this.WD12wgVA6());
                c.teWlQ4HBS().Add(this.WD12wgVA6());
                this.XnI3fTALD().dbcsWHRQc().HXb2qnjr2(d2);
            }

            int index = this.vEoW9966S() - this.RWfdwba8L();
            // Convert.ToInt32 rounds to nearest, with ties to even; for example, Duration 10 and
            // offset 0 give 255*1/10 = 25.5, which becomes 26, and the last offset 9 gives 255.
            int alpha = Convert.ToInt32((float)255 * (index + 1) / this.Duration);

            if (this.RWfdwba8L() == this.vEoW9966S())
            {
                d.edSxFbF1q(true);
            }

            float deltaX;
            if (this.arn())
            {
                // The progress term equals (index+1)/Duration, and 0.2f * 20 is 4, so the shift is
                // four times the clip bounds' Bottom, scaled by progress.
                deltaX = d.MgOMsYKOs().P5qJoD9Ug().Bottom * 0.2f * 20 * ((float)(this.vEoW9966S() + 1 - this.RWfdwba8L()) / (float)this.Duration);
                data = new float[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }
                       ;
                data[1, 2] = -deltaX;
            }
            else
            {
                // The distance is four times the gap between the ySwnyWrIa() height and the clip's
                // Top; for example, a gap of 300 gives 1200, and with Duration 10, offset 0 gives
                // deltaX 120.
                deltaX =  (this.svFQvu1GT().FmNKjVFxA().ySwnyWrIa().Height - d.MgOMsYKOs().P5qJoD9Ug().Top)
                          * 0.2f * 20 * ((float)(this.vEoW9966S() + 1 - this.RWfdwba8L()) / (float)this.Duration);
                data = new float[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }
                ;
                // Subtracting deltaX shrinks the offset toward 0, so the example gives 1080 on the
                // first frame and 0 on the last.
                data[1, 2] = (this.svFQvu1GT().FmNKjVFxA().ySwnyWrIa().Height - d.MgOMsYKOs().P5qJoD9Ug().Top) * 0.2f * 20 - deltaX;
            }

            d.NUyciShjZc(new o1NnnMlxvGYIOisXLjY.Matrix(data));

            //translate
            d.apg(this.WD12wgVA6());

            if (this.arn())
            {
                // The fourth component falls from 256 minus the first alpha down to 1 on the last
                // frame, where alpha is 255.
                d.oSNc2PakkC(new ABqUA7BQ3YIi1FrRKmW.ColorMultiplier(256, 256, 256, 256 - alpha));
            }
            else
            {
                d.oSNc2PakkC(new ABqUA7BQ3YIi1FrRKmW.ColorMultiplier(256, 256, 256, alpha));
            }

            // The end-frame flag below is set on this same queued object.
            c.dbcsWHRQc().HXb2qnjr2(d);

            if (this.vEoW9966S() == this.EndFrameIndex)
            {
                d.OWiL1ix6w(true);
            }
        }
    }
}

namespace NorvoLix.Converters.Shapes
{
    using System;

    //------------------------------------------
    //  形状实例
    //------------------------------------------
    internal class ShapeInstance : pij6nc7hj7u2g2v5tqS.ButtonBase
    {
        /// <summary>
        /// The rectangle is converted to its left, top, right and bottom edges rather than to a
        /// size.
        /// </summary>
        internal ShapeInstance(ca.Movie movie, System.Drawing.Rectangle rect, bool remove)
                : base( BFjmOC7dMZFLIl3eLSG.PlaceType.Bf69Z0R3g, new av.Bounds(rect.Left,rect.Top,rect.Right,rect.Bottom), movie, remove)
        { }

        internal ShapeInstance(ca.Movie movie, wF5Zm9p3ynhXtnK4B91.ShapeTag shapeTag, bool remove)
            : base(BFjmOC7dMZFLIl3eLSG.PlaceType.Bf69Z0R3g, new av.Bounds(), movie, remove)
        {
            this.oeFc3tq8lF(shapeTag);
            // The character id is set from movie.wt() after the shape tag is attached, and the
            // bounds are taken from the tag last.
            this.yIZcKjCpKc().CharacterId = movie.wt();
            this.kFiNitNnX(shapeTag.GetBounds());
        }

        public override void Commit()
        {
            if( !this.gsOjB4uIO())
            {
                // The condition reduces to sEnWocYrw() || !b3RXMAF09(); when it fails, the call
                // below is skipped, but WvWKBeksh(true) still runs.
                if( this.sEnWocYrw() || (!this.sEnWocYrw() && !this.b3RXMAF09()))
                {
                    this.gJkt0uAuh().xq(this.yIZcKjCpKc());
                }

                this.WvWKBeksh( true );
            }
        }

        public override void RegisterPlacement()
        {
            // A zero ekQ7IwhUH() triggers an assignment through apg before the record is built
            // from ekQ7IwhUH() and the character id.
            if (this.ekQ7IwhUH() == 0)
            {
                this.apg(this.lj5Punlcj().YgmcceNk5f().Hso281QR5(OwUv521aYJRdhAIJnaT.ActionCode.Hso281QR5));
            }

            this.ecEcR6N3yN().Add(new D79QyEJ5P3ckTcd7sVD.ActionRecord(this.ekQ7IwhUH(), this.yIZcKjCpKc().CharacterId));
        }

        public override void Execute()
        {
            // This early return skips all four steps, Commit included.
            if( this.TZD1Lfvog())
            {
                return;
            }

            this.Commit();
            this.RegisterPlacement();
            this.ybv52RIRe4();
            this.kGDkDi72J( true );
        }

        internal override pij6nc7hj7u2g2v5tqS.ButtonBase Clone()
        {
            //Rectangle无法clone
            ShapeInstance m = new ShapeInstance(this.lj5Punlcj(), new System.Drawing.Rectangle(), true);

            m.ENU0jykY2(this.b3RXMAF09());
            m.MgOMsYKOs().iEN5tXkBJ(this.MgOMsYKOs().k4VXHSC4G());
            m.MgOMsYKOs().YISAySiH4(this.MgOMsYKOs().nF7mO5KJa());
            m.MgOMsYKOs().vf(this.MgOMsYKOs().gSrvbSVfO());
            m.MgOMsYKOs().O2Iy418pe(this.MgOMsYKOs().ve());
            m.eC7Vjc63X(this.e31CexWEC());
            m.oSNc2PakkC(this.UJgcwhmGX0());
            m.apg(this.ekQ7IwhUH());
            m.ycuGjb7kv(this.Bf69Z0R3g());
            m.oeFc3tq8lF(this.yIZcKjCpKc());
            m.NUyciShjZc(this.Hk8zp0IKd());
            m.WeAaDwMyL(this.apf());
            m.BhwTcmibi(this.iUbdv44mG());
            m.qb8JvOSAg(this.EuSh0PKdP());

            return m;
        }

    }
}

namespace NorvoLix.Converters.Wrappers
{
    using System;

    internal class DelegatingTag : SSqO5vgWE2oJPRMCK6I.TimelineEntry
    {
        private SSqO5vgWE2oJPRMCK6I.TimelineEntry inner;

        internal DelegatingTag()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
        }

        internal Lj8jJxgjtfFQ4EqlPX3.Keyframe AsKeyframe()
        {
            // Returns null when the inner entry is not a Keyframe, and AsStyleKeyframe behaves the
            // same way for style keyframes.
            return this.inner as Lj8jJxgjtfFQ4EqlPX3.Keyframe;
        }

        internal y5HrULgTB0pruTVRWYM.StyleKeyframe AsStyleKeyframe()
        {
            return this.inner as y5HrULgTB0pruTVRWYM.StyleKeyframe;
        }

        internal override void Compile(ZJWSxdzIfK9h5XtP71.ShapeCompiler c)
        {
            this.inner.Compile(c);
        }

        public override object Clone()
        {
            // The result is a clone of the inner entry, not of this wrapper.
            return this.inner.Clone();
        }

        internal override xXgY8HgXXuYL7CASicd.PlaceMode GetPlaceMode()
        {
            return this.inner.GetPlaceMode();
        }

        internal void CheckPlaceMode()
        {
            switch( inner.GetPlaceMode() )
            {
                case xXgY8HgXXuYL7CASicd.PlaceMode.Ip7cwIMdi:
                    break;
                case xXgY8HgXXuYL7CASicd.PlaceMode.Replace:
                    break;
            }
        }
    }
}
