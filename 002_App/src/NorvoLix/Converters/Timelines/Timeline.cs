/*
 * Collects the entries and tweens of one timeline in a frame list and hands the whole timeline to
 * a shape compiler. Every Add overload builds a keyframe from its arguments and funnels it through
 * Add(TimelineEntry), which appends it to the list and returns that same entry. The AddTween
 * overloads wrap a pair of keyframes in the matching tween type. Init creates the list, so the
 * constructor makes it ready before any Add or FrameDuration call.
 */
using System.Drawing;

namespace NorvoLix.Converters.Timelines
{
    //---------------------------
    //MorphTimeline
    internal sealed class Timeline : pvaLqM7YPFkDyeus78g.TimelineItem, AJrHC1rxdUE7t2uokXY.IFrameSource, udniuErj2o5CL2kxCDP.IDurationProvider
    {
        private an.FrameList frames;
        private VNWRjYFNw8IZRIjCFv.BlendMode blend;

        internal Timeline()
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();

            // Each Init call replaces the list with an empty one, dropping any earlier entries.
            this.frames = new an.FrameList();
        }

        public uint FrameDuration
        {
            get
            {
                // The value is derived from the frame list, so it can change as entries and tweens
                // are added.
                return this.frames.RUKTjhDDI();
            }
        }

        public an.FrameList Frames
        {
            get
            {
                return this.frames;
            }
        }

        public VNWRjYFNw8IZRIjCFv.BlendMode Blend
        {
            get
            {
                return this.blend;
            }

            set
            {
                this.blend = value;
            }
        }

        public SSqO5vgWE2oJPRMCK6I.TimelineEntry Add(SSqO5vgWE2oJPRMCK6I.TimelineEntry c)
        {
            //由于没有Offset信息，所以不用考虑Offset;
            this.Frames.HiGOyWnpX(c);

            return c;
        }

        public SSqO5vgWE2oJPRMCK6I.TimelineEntry Add(rWWYZHgxbWsBCB88LEe.CharacterDefinition shapeTag, int index, uint duration, uint illegalDuration, System.Drawing.Point offset)
        {
            // Character definitions become style keyframes, and the Point offset is passed through
            // as given.
            y5HrULgTB0pruTVRWYM.StyleKeyframe keyframe = new y5HrULgTB0pruTVRWYM.StyleKeyframe(shapeTag, index, duration, illegalDuration, offset);
            return this.Add(keyframe);
        }

        public SSqO5vgWE2oJPRMCK6I.TimelineEntry Add(rWWYZHgxbWsBCB88LEe.CharacterDefinition shapeTag, int index, uint duration, uint illegalDuration, int offsetX, int offsetY)
        {
            // Works like the Point overload, with the two ints combined into one Point; for
            // example, 10 and -5 become (10, -5).
            y5HrULgTB0pruTVRWYM.StyleKeyframe keyframe = new y5HrULgTB0pruTVRWYM.StyleKeyframe(shapeTag, index, duration, illegalDuration, new Point(offsetX, offsetY));
            return this.Add(keyframe);
        }

        public SSqO5vgWE2oJPRMCK6I.TimelineEntry Add(pvaLqM7YPFkDyeus78g.TimelineItem shapeTag, int index, uint duration, uint illegalDuration, System.Drawing.Point offset)
        {
            // Timeline items become plain keyframes rather than style keyframes.
            Lj8jJxgjtfFQ4EqlPX3.Keyframe keyframe = new Lj8jJxgjtfFQ4EqlPX3.Keyframe(shapeTag, index, duration, illegalDuration, offset);
            return this.Add(keyframe);
        }

        public SSqO5vgWE2oJPRMCK6I.TimelineEntry Add(pvaLqM7YPFkDyeus78g.TimelineItem shapeTag, int index, uint duration, uint illegalDuration, int offsetX, int offsetY)
        {
            Lj8jJxgjtfFQ4EqlPX3.Keyframe keyframe = new Lj8jJxgjtfFQ4EqlPX3.Keyframe(shapeTag, index, duration, illegalDuration, new Point(offsetX, offsetY));
            return this.Add(keyframe);
        }

        public void AddTween(cgUKwtSdAQuI2qL70WL.TweenBase tween)
        {
            this.Frames.gqahIM6F8(tween);
        }

        public void AddTween(Lj8jJxgjtfFQ4EqlPX3.Keyframe startShapeTag, Lj8jJxgjtfFQ4EqlPX3.Keyframe endShapeTag)
        {
            // Two plain keyframes are paired in a TweenPair, while the style-keyframe overload
            // below builds a ShapeTween.
            this.frames.gqahIM6F8(new LatlW8SWXOuCCqBjjVl.TweenPair(startShapeTag, endShapeTag));
        }

        public void AddTween(y5HrULgTB0pruTVRWYM.StyleKeyframe startshape, y5HrULgTB0pruTVRWYM.StyleKeyframe endshape)
        {
            this.frames.gqahIM6F8(new NorvoLix.Converters.Tweens.ShapeTween(startshape, endshape));
        }

        internal override void Compile(ZJWSxdzIfK9h5XtP71.ShapeCompiler c)
        {
            // Passes this whole timeline to the compiler rather than compiling each entry here.
            c.Bf675Z0R3g(this);
        }

        public override object Clone()
        {
            //OuterTimelineItem无法Clone
            return null;
        }

    }
}
