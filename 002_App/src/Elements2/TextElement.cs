/*
 * Base for elements that carry a text string and a ContentAlignment. Init starts each instance
 * with empty text and top-left alignment. CopyTo lets derived classes put these two values onto
 * another instance after running iixrSPmA4 on it.
 */
using System;using System.Drawing;
using System.Runtime.CompilerServices;
using Geometry;
using Positioning;
using VxdZdprv185HtTMp0eJ;

namespace Elements2
{
    internal abstract class TextElement : ElementBase, ILocatable, ISizable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
            text = string.Empty;
            alignment = ContentAlignment.TopLeft;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal string GetText()
        {
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetText(string value)
        {
            text = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal ContentAlignment GetAlignment()
        {
            return alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetAlignment(ContentAlignment value)
        {
            alignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CopyTo(TextElement target)
        {
            // iixrSPmA4 runs on the target before text and alignment are set. The string is shared
            // by reference, which is harmless because strings are immutable.
            iixrSPmA4(target);
            target.SetText(text);
            target.SetAlignment(alignment);
        }

        private string text;

        private ContentAlignment alignment;
    }
}
