namespace Data.Summaries
{
    using System.Drawing;

    using ffWhUCwG57RFlsiMuRM;
    using UET1BlrzcgyOWMe73MV;
    using TagWriters;

    /// <summary>
    /// The text element style object
    /// </summary>
    internal sealed class TextElement : StyledElementBase
    {
        /// <summary> 
        /// The dirty flag of this element
        /// </summary>
        private bool dirty = false;

        /// <summary> 
        /// Whether the text of this element is bold
        /// </summary>
        private bool bold = false;

        /// <summary> 
        /// The size of the text
        /// </summary>
        private int size = 0;

        /// <summary> 
        /// Whether the text of this element is italic
        /// </summary>
        private bool italic = false;

        /// <summary>
        /// The text string
        /// </summary>
        private string text = string.Empty;

        /// <summary> 
        /// The alignment of the text
        /// </summary>
        private TextAlignment alignment;

        /// <summary>
        /// Initializes a new instance of the TextElement class.
        /// </summary>
        /// <param name="fontChoice">The font choice string
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextElement(string fontChoice)
        {
            // Init runs first so that the base state and the text defaults are reset before the
            // font choice is stored over them.
            this.Init();
            this.gOlusqmIs = fontChoice;
            // This call comes after the font choice is stored, so it sees the new value.
            this.iixrSPmA4();
        }

        /// <summary>
        /// Initializes a new instance of the TextElement class.
        /// </summary>
        /// <param name="fontChoice">The font choice string
        /// </param>
        /// <param name="font">The font object 
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextElement(string fontChoice, Font font)
        {
            // Same order as the single-argument constructor: reset, store the font choice and
            // font, then run the follow-up call.
            this.Init();
            this.gOlusqmIs = fontChoice;
            this.QShbbflcm = font;
            this.iixrSPmA4();
        }

        /// <summary>
        /// Initializes a new instance of the TextElement class.
        /// The standard blank constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextElement()
        {
            // The blank constructor only resets defaults; no font choice is set.
            this.Init();
        }

        /// <summary>
        /// initialize constructor variables
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            // The base fields are reset before this class's own, matching the order used by every
            // constructor.
            base.Init();
            this.bold = false;
            this.size = 0;
            this.italic = false;
            this.text = string.Empty;
            // The dirty flag is not reset here, so Init leaves it as it was.
            this.alignment = TextAlignment.Normal;
        }

        /// <summary>
        /// Gets the dirty flag
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetDirty()
        {
            return this.dirty;
        }

        /// <summary>
        /// Sets the dirty flag
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetDirty(bool value)
        {
            // Nothing in this class sets the flag by itself; setters such as SetText leave it
            // unchanged.
            this.dirty = value;
        }

        /// <summary>
        /// Gets the alignment of the text
        /// </summary> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextAlignment GetAlignment()
        {
            return this.alignment;
        }

        /// <summary>
        /// Sets the alignment of the text
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetAlignment(TextAlignment value)
        {
            this.alignment = value;
        }

        /// <summary>
        /// Gets the text of this element
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetText()
        {
            return this.text;
        }

        /// <summary>
        /// Sets the text of this element
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetText(string value)
        {
            // A null value is accepted and kept; Clone checks for it.
            this.text = value;
        }

        /// <summary>
        /// Gets the size of the text
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetSize()
        {
            return this.size;
        }

        /// <summary>
        /// Sets the size of the text
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetSize(int value)
        {
            this.size = value;
        }

        /// <summary>
        /// Gets the bold flag of this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetBold()
        {
            return this.bold;
        }

        /// <summary>
        /// Sets the bold flag of this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetBold(bool value)
        {
            this.bold = value;
        }

        /// <summary>
        /// Gets the italic flag of this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool GetItalic()
        {
            return this.italic;
        }

        /// <summary>
        /// Sets the italic flag of this element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetItalic(bool value)
        {
            this.italic = value;
        }

        /// <summary>
        /// Used to instruct the object to compile itself
        /// via the writer object
        /// </summary>
        /// <param name="writer">The writer object to do the job
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriterBase writer)
        {
            // The writer picks the overload for TextElement, so this class decides only which
            // visit is made.
            writer.Visit(this);
        }

        /// <summary>
        /// clones the object
        /// </summary>
        /// <returns>a reference to the cloned object
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // create a new object
            TextElement copy = new TextElement();
            // The base class fields are copied into the new object first, then this class's own
            // fields.
            this.caHf1dJ6u(copy);
            copy.bold = this.bold;
            copy.size = this.size;
            copy.italic = this.italic;
            // When the text is null the copy keeps the empty string set by its constructor, so a
            // clone never has null text.
            if (this.text != null)
            {
                copy.text = (string)this.text.Clone();
            }

            // The dirty flag is not copied, so a clone starts with it false.
            copy.alignment = this.alignment;
            return copy;
        }
    }
}
