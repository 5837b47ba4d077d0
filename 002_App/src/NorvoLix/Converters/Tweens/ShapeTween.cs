namespace NorvoLix.Converters.Tweens
{
    //---------------------------------
    //形状渐变
    internal class ShapeTween : cgUKwtSdAQuI2qL70WL.TweenBase
    {
        internal ShapeTween()
        {
            this.Init();
        }

        /// <summary>
        /// The start and end style keyframes are not stored by this constructor.
        /// </summary>
        internal ShapeTween(y5HrULgTB0pruTVRWYM.StyleKeyframe startShape, y5HrULgTB0pruTVRWYM.StyleKeyframe endShape)
        {
            this.Init();
        }

        protected override void Init()
        {
            base.Init();
        }

        internal override void Compile(ZJWSxdzIfK9h5XtP71.ShapeCompiler c)
        {
            c.Bf675Z0R3g(this);
        }

        /// <summary>
        /// A tween is valid only when both ends report the same DjLReDYrK value; mismatched ends
        /// are rejected before compiling.
        /// </summary>
        internal override bool IsValid()
        {
           if (this.BD33RGWvQ().DjLReDYrK() != this.B8DOjAuhO().DjLReDYrK())
           {
               return false;
           }

            return true;
        }
        public override object Clone()
        {
            ShapeTween tween = new ShapeTween();

            // a9TwoeapO copies this tween's state into the new instance.
            this.a9TwoeapO(tween);

            return tween;
        }
    }
}
