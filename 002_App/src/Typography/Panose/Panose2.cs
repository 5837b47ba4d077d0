/*
 * Keeps a ten-value font classification read from a byte array and prints it as text. The
 * constructor copies the first ten bytes, in order, into signed fields. Each read-only property
 * returns its field unchanged. ToString casts each field back to byte, so every value prints as
 * its original unsigned number.
 */
namespace Typography.Panose
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;

    internal class Panose2
    {
        /// <summary>
        /// Stored as sbyte, so source bytes above 127 read back through these fields and properties
        /// as negative numbers. Any code in the assembly can assign these fields directly, and the
        /// properties and ToString then reflect the new value.
        /// </summary>
        internal sbyte FamilyTypeValue;
        internal sbyte SerifStyleValue;
        internal sbyte WeightValue;
        internal sbyte ProportionValue;
        internal sbyte ContrastValue;
        internal sbyte StrokeVariationValue;
        internal sbyte ArmStyleValue;
        internal sbyte LetterFormValue;
        internal sbyte MidlineValue;
        internal sbyte XHeightValue;

        internal virtual sbyte FamilyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.FamilyTypeValue; }
        }

        internal virtual sbyte SerifStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.SerifStyleValue; }
        }

        internal virtual sbyte Weight
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.WeightValue; }
        }

        internal virtual sbyte Proportion
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.ProportionValue; }
        }

        internal virtual sbyte Contrast
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.ContrastValue; }
        }

        internal virtual sbyte StrokeVariation
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.StrokeVariationValue; }
        }

        internal virtual sbyte ArmStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.ArmStyleValue; }
        }

        internal virtual sbyte LetterForm
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.LetterFormValue; }
        }

        internal virtual sbyte Midline
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.MidlineValue; }
        }

        internal virtual sbyte XHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.XHeightValue; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Panose2(byte[] panoseBytes)
        {
            // Needs an array of at least ten elements. A shorter array throws an index exception,
            // leaving the fields from the missing index onward at zero. A null array throws before
            // any field is set. Bytes past index 9 are ignored. The unchecked casts wrap values
            // above 127, for example byte 200 becomes -56.
            this.FamilyTypeValue = (sbyte) panoseBytes[0];
            this.SerifStyleValue = (sbyte) panoseBytes[1];
            this.WeightValue = (sbyte) panoseBytes[2];
            this.ProportionValue = (sbyte) panoseBytes[3];
            this.ContrastValue = (sbyte) panoseBytes[4];
            this.StrokeVariationValue = (sbyte) panoseBytes[5];
            this.ArmStyleValue = (sbyte) panoseBytes[6];
            this.LetterFormValue = (sbyte) panoseBytes[7];
            this.MidlineValue = (sbyte) panoseBytes[8];
            this.XHeightValue = (sbyte) panoseBytes[9];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder builder1 = new StringBuilder();
            // The byte casts undo the sbyte wrap: a field holding -56 becomes 200 and prints as
            // "200". The output is ten numbers separated by single spaces, with no trailing space,
            // for example "2 11 6 9 2 2 2 2 2 4".
            builder1.Append(Convert.ToString((byte) this.FamilyTypeValue)).Append(" ").Append(Convert.ToString((byte) this.SerifStyleValue)).Append(" ").Append(Convert.ToString((byte) this.WeightValue)).Append(" ").Append(Convert.ToString((byte) this.ProportionValue)).Append(" ").Append(Convert.ToString((byte) this.ContrastValue)).Append(" ").Append(Convert.ToString((byte) this.StrokeVariationValue)).Append(" ").Append(Convert.ToString((byte) this.ArmStyleValue)).Append(" ").Append(Convert.ToString((byte) this.LetterFormValue)).Append(" ").Append(Convert.ToString((byte) this.MidlineValue)).Append(" ").Append(Convert.ToString((byte) this.XHeightValue));
            return builder1.ToString();
        }
    }
}
