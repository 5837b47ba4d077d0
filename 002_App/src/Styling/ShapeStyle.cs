/*
 * Describes how a shape is painted: a fill mode, a blend mode and four optional layers for
 * outline, fill paint, shadow and border. A layer counts as absent while it is null, and
 * HasAnyLayer asks whether any present layer also carries content. Compile passes the style to a
 * tag writer. Clone builds a new instance and copies every field across.
 */
using Elements2;
using Blending;
using System.ComponentModel;

namespace Styling
{
    internal sealed class ShapeStyle : TextElement, IBlendable
    {
        private FillKind fillMode;
        private BlendMode blend;
        private Element outline;
        private Element fillPaint;
        private Element shadow;
        private Element border;

        internal ShapeStyle()
        {
            Init();
        }

        /// <summary>
        /// Sets the fill mode to Overwrite and clears all four layers, so HasAnyLayer returns false
        /// on a new style.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            fillMode = FillKind.Overwrite;
            outline = null;
            fillPaint = null;
            shadow = null;
            border = null;
        }

        /// <summary>
        /// Checks outline, fill paint, shadow and border in that order and stops at the first layer
        /// that is both set and has non-null content. A layer that is set but empty does not count,
        /// and the Has check keeps GetContent from being called on a null layer.
        /// </summary>
        internal bool HasAnyLayer()
        {
            if (HasOutline() && GetOutline().GetContent() != null)
            {
                return true;
            }
            if (HasFillPaint() && GetFillPaint().GetContent() != null)
            {
                return true;
            }
            if (HasShadow() && GetShadow().GetContent() != null)
            {
                return true;
            }
            if (HasBorder() && GetBorder().GetContent() != null)
            {
                return true;
            }

            return false;
        }

        internal bool HasOutline()
        {
            return (outline != null);
        }

        internal bool HasBorder()
        {
            return (border != null);
        }

        internal bool HasFillPaint()
        {
            return (fillPaint != null);
        }

        internal bool HasShadow()
        {
            return (shadow != null);
        }

        internal Element GetBorder()
        {
            return border;
        }

        internal void SetBorder(Element value)
        {
            border = value;
        }

        internal Element GetShadow()
        {
            return shadow;
        }

        internal void SetShadow(Element value)
        {
            shadow = value;
        }

        internal Element GetFillPaint()
        {
            return fillPaint;
        }

        internal void SetFillPaint(Element value)
        {
            fillPaint = value;
        }

        internal Element GetOutline()
        {
            return outline;
        }

        internal void SetOutline(Element value)
        {
            outline = value;
        }

        [Browsable(true)]
        internal FillKind FillMode
        {
            get
            {
                return fillMode;
            }
            set
            {
                fillMode = value;
            }
        }

        [Browsable(true)]
        public BlendMode Blend
        {
            get
            {
                return blend;
            }
            set
            {
                blend = value;
            }
        }

        internal override void Compile(TagWriters.TagWriterBase writer)
        {
            writer.Visit(this);
        }

        /// <summary>
        /// The new instance runs Init in its constructor, then CopyTo and the assignments below
        /// overwrite its defaults. Layers are handed over as they stand, without calling Clone on
        /// them.
        /// </summary>
        public override object Clone()
        {
            ShapeStyle copy = new ShapeStyle();
            CopyTo(copy);
            copy.FillMode = fillMode;
            copy.Blend = blend;
            copy.SetOutline(outline);
            copy.SetFillPaint(fillPaint);
            copy.SetShadow(shadow);
            copy.SetBorder(border);
            return copy;
        }
    }
}
