namespace Drawables
{
    using System.Drawing;

    using Drawing.Styles;
    using vVTDvdlgGkT8OWEoxGr;
    using LineStyling;
    using TagWriters;
    using co;
    using g;

    /// <summary>
    /// The substance styling component. 
    /// This component represents the basic styling of the shape object.
    /// </summary>
    internal class DrawableShape : DrawableBase, IShapeFormat, ILineStylable
    {
        /// <summary>
        /// The object fill
        /// </summary>
        private FillPattern fill = null;

        /// <summary>
        /// The border style of the object
        /// </summary>
        private PenStyle pen = null;

        /// <summary>
        /// The bounding rectangle of the shape
        /// </summary>
        private Rectangle bounds;

        /// <summary>
        /// Initializes a new instance of the DrawableShape class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DrawableShape()
        {
            // Fill and pen are null after this constructor and bounds is an empty rectangle.
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the DrawableShape class.
        /// </summary>
        /// <param name="bounds">the bounding rectangle of the element that this object belongs to
        /// </param>
        /// <param name="fill">
        /// The fill to be used to define the styling of the shape when it is rendered
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DrawableShape(Rectangle bounds, FillPattern fill)
        {
            this.Init();
            // Only the fill is given, so the pen stays null; writers must allow either style to be
            // missing.
            this.fill = fill;
            this.bounds = bounds;
        }

        /// <summary>
        /// Initializes a new instance of the DrawableShape class.
        /// </summary>
        /// <param name="bounds">
        /// the bounding rectangle of the element that this object belongs to
        /// </param>
        /// <param name="pen">
        /// The border style to be used to draw the object to be used to define the styling of the shape when it is rendered
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DrawableShape(Rectangle bounds, PenStyle pen)
        {
            this.Init();
            // Only the pen is given, so the fill stays null.
            this.pen = pen;
            this.bounds = bounds;
        }

        /// <summary>
        /// Initializes a new instance of the DrawableShape class.
        /// </summary>
        /// <param name="bounds">
        /// The bounding rectangle of the shape
        /// </param>
        /// <param name="fill">
        /// The fill to be used to define the styling of the shape when it is rendered
        /// </param>
        /// <param name="pen">
        /// The border style to be used to draw the object to be used to define the styling of the shape when it is rendered
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DrawableShape(Rectangle bounds, FillPattern fill, PenStyle pen)
        {
            // Init must run before the fields are stored, since it sets fill and pen to null.
            this.Init();
            this.fill = fill;
            this.pen = pen;
            this.bounds = bounds;
        }

        /// <summary>
        /// Initialize the instance of the object
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
            // Bounds is not reset here; a struct field keeps its default value.
            this.fill = null;
            this.pen = null;
        }

        /// <summary>
        /// Gets the rectangle for the substance (e.g. width and height of an angular object)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Rectangle GetBounds()
        {
            return this.bounds;
        }

        /// <summary>
        /// Sets the rectangle for the substance (e.g. width and height of an angular object)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBounds(Rectangle value)
        {
            this.bounds = value;
        }

        /// <summary>
        /// Gets or sets the Fill style value of the substance 
        /// i.e. the colour or other pattern with which a shape will be separated from its stroke.
        /// </summary>
        public FillPattern FillStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.fill;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.fill = value;
            }
        }

        /// <summary>
        /// Gets or sets the stroke style value of the substance 
        /// i.e. the stroke with which a shape will be rendered with 
        /// its fill be separated.
        /// </summary>
        public PenStyle LineStyle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.pen = value;
            }
        }

        /// <summary>
        /// Used to delegate the compiling of this object to the writer object.
        /// </summary>
        /// <param name="writer">the writer object to be used
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriterBase writer)
        {
            // The writer chooses its DrawableShape overload; this class holds no output logic.
            writer.Visit(this);
        } // compile
        
        /// <summary>
        /// The clone function.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Clone returns null for this class, so callers cannot rely on it for a copy.
            return null;
        } // clone
    }
}
