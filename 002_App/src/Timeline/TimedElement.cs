/*
 * Holds one timed element's position, delay, shape, optional depth, two flags and drawable, each
 * behind a get/set method pair. SetDelay is the only setter that checks its value.
 */
using System;

namespace Timeline
{
    class TimedElement
    {
        private Qe7QvD4PBUytr1o3ht6.Point2D position;
        private float delay;
        private vUHmNv4Thc2Ec3KZ1Nq.Shape2 shape;
        /// <summary>
        /// Null means no depth has been set.
        /// </summary>
        private uint? depth;
        private bool primaryFlag = false;
        private bool secondaryFlag = false;
        private g.DrawableBase drawable;

        public Qe7QvD4PBUytr1o3ht6.Point2D GetPosition()
        {
            return this.position;
        }

        public void SetPosition(Qe7QvD4PBUytr1o3ht6.Point2D value)
        {
            this.position = value;
        }

        public float GetDelay()
        {
            return this.delay;
        }

        public void SetDelay(float value)
        {
            // Zero is allowed and negatives throw. When it throws, the stored delay keeps its
            // earlier value.
            if ((double)value < 0.0)
                throw new ArgumentException("Delay cannot be below zero");
            this.delay = value;
        }

        public vUHmNv4Thc2Ec3KZ1Nq.Shape2 GetShape()
        {
            return this.shape;
        }

        public void SetShape(vUHmNv4Thc2Ec3KZ1Nq.Shape2 value)
        {
            this.shape = value;
        }

        public uint? GetDepth()
        {
            return this.depth;
        }

        public void SetDepth(uint? value)
        {
            this.depth = value;
        }

        public bool GetPrimaryFlag()
        {
            return this.primaryFlag;
        }

        public void SetPrimaryFlag(bool value)
        {
            this.primaryFlag = value;
        }

        public bool GetSecondaryFlag()
        {
            return this.secondaryFlag;
        }

        public void SetSecondaryFlag(bool value)
        {
            this.secondaryFlag = value;
        }

        public g.DrawableBase GetDrawable()
        {
            return this.drawable;
        }

        public void SetDrawable(g.DrawableBase value)
        {
            this.drawable = value;
        }
    }
}
