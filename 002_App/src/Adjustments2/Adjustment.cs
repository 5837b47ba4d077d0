/*
 * Holds an adjustment between a start sprite and an end sprite, with a scaling level and an offset
 * limited to -100 through 100. The constructors run Init before setting any sprites. IsValid
 * checks that the two sprites line up, Compile hands the object to a tag writer, and Clone copies
 * this class's own fields after CopyTo.
 */
namespace Adjustments2
{
    internal class Adjustment : ActionBlock
    {
        private AdjustmentLevel level;
        private int offset;

        internal Adjustment()
        {
            Init();
        }

        internal Adjustment(Sprites.Sprite start, Sprites.Sprite end)
        {
            Init();
            SetStartSprite(start);
            SetEndSprite(end);
        }

        protected override void Init()
        {
            base.Init();
            offset = 0;
            level = AdjustmentLevel.NoScaling;
        }

        internal AdjustmentLevel GetLevel()
        {
            return level;
        }

        internal void SetLevel(AdjustmentLevel value)
        {
            level = value;
        }

        internal int GetOffset()
        {
            return offset;
        }

        /// <summary>
        /// Accepts -100 through 100 inclusive: 100 is stored, while 101 throws
        /// InvalidArgumentException and leaves the previous offset in place.
        /// </summary>
        internal void SetOffset(int value)
        {
            if (value < -100 || value > 100)
            {
                throw new Errors.InvalidArgumentException();
            }
            else
            {
                offset = value;
            }
        }

        internal override void Compile(TagWriters.TagWriterBase writer)
        {
            writer.Visit(this);
        }

        /// <summary>
        /// The pair is valid only when the start sprite's identifier equals the end sprite's base
        /// identifier and both sprites share parent and depth; the first mismatch returns false.
        /// </summary>
        internal override bool IsValid()
        {
            if (GetStartSprite().GetIdentifier() != GetEndSprite().GetBaseIdentifier())
            {
                return false;
            }
            if (GetStartSprite().GetParent() != GetEndSprite().GetParent())
            {
                return false;
            }
            if (GetStartSprite().GetDepth() != GetEndSprite().GetDepth())
            {
                return false;
            }

            return true;
        }

        public override object Clone()
        {
            Adjustment copy = new Adjustment();
            CopyTo(copy);
            copy.level = level;
            copy.offset = offset;
            return copy;
        }
    }
}
