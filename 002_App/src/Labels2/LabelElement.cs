namespace Labels2
{
    using VxdZdprv185HtTMp0eJ;
    using PowerPointShapes;
    using TagWriters;
    using Drawables;

    /// <summary>
    /// This class models a label element.
    /// </summary>
    internal class LabelElement : ElementBase
    {
        /// <summary>
        /// The label text
        /// </summary>
        private string text;

        /// <summary>
        /// Initializes a new instance of the LabelElement class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LabelElement()
        {
            // Text stays null for a label built this way until the Text property is set.
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the LabelElement class.
        /// </summary>
        /// <param name="text">The label text
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LabelElement(string text)
        {
            this.Init();
            // Init runs before the text is stored so the base reset cannot clear it.
            this.text = text;
        }

        /// <summary>
        /// Initializes the element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Gets or sets the label text
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        internal string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.text;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// Compile the object
        /// </summary>
        /// <param name="writer">The writer object
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriterBase writer)
        {
            // Double dispatch: the writer chooses its LabelElement overload.
            writer.Visit(this);
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns>A reference to the cloned object
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            LabelElement copy = new LabelElement();
            // Base fields are copied first; the text reference is then shared, which is enough for
            // an immutable string.
            this.iixrSPmA4(copy);
            copy.Text = this.text;
            return copy;
        }
    }
}
