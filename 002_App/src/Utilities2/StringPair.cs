namespace Utilities2
{
    using System;

    /// <summary>
    /// A pair of strings: a name and a value
    /// </summary>
    internal class StringPair : ICloneable
    {
        /// <summary> 
        /// The name
        /// </summary>
        private string name;

        /// <summary>
        /// The value
        /// </summary>
        private string value;

        /// <summary>
        /// constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringPair()
        {
            // Both fields start empty rather than null, so a pair built without arguments can be
            // compared or concatenated at once.
            this.name = string.Empty;
            this.value = string.Empty;
        }

        /// <summary>
        /// constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringPair(string name)
        {
            // Only the name is given; the value starts empty, not null.
            this.name = name;
            this.value = string.Empty;
        }

        /// <summary>
        /// constructor
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringPair(string name, string value)
        {
            // Either argument may be null; nothing here replaces it with an empty string.
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        internal string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.name; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.name = value; }
        }

        /// <summary>
        /// Gets or sets the value
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        internal string Value
        { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this.value; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this.value = value; }
        }

        /// <summary>
        /// Clone the object
        /// </summary>
        /// <returns>A reference to the cloned object
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Build a new object
            var copy=new StringPair();

            // Strings are immutable, so sharing the references gives an independent copy in
            // practice.
            copy.name = this.name;
            copy.value = this.value;
            return copy;
        }
    }
}
