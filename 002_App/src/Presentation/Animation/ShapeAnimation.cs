/*
 * Holds the settings of one PowerPoint animation effect, taken from the interop enums: trigger
 * type, delay, speed, amount, effect, entry effect, priority and an enabled flag. Its three
 * constructors differ only in whether they take an entry effect or a target shape, and whether
 * they take a label. Trigger type, amount, enabled flag and priority have private setters, so they
 * are fixed once the object is built. Target, hidden flag, order and direction are never set by a
 * constructor and keep their default values until their setters are called.
 */
using Microsoft.Office.Interop.PowerPoint;

namespace Presentation.Animation
{
    /// <summary>
    /// Provides methods of getting information about animation effect in powerpoint.
    /// </summary>
    internal sealed class ShapeAnimation
    {
        private string label;
        private PowerPointShapeIds.ShapeIdAssigner target;
        private MsoAnimTriggerType triggerType;
        private int delay;
        private bool isEnabled;
        private bool isHidden;
        private float amount;
        private float speed;
        private Shape targetShape;
        private int order;
        private MsoAnimEffect effect;
        private PpEntryEffect entryEffect;
        private MsoAnimDirection direction;
        private int priority;

        /// <summary>
        /// Leaves targetShape and label null; use this form when the effect is described by an
        /// entry effect rather than by a shape.
        /// </summary>
        internal ShapeAnimation(MsoAnimTriggerType triggerType, int delay, float speed, float amount, MsoAnimEffect effect, PpEntryEffect entryEffect, int priority, bool isEnabled)
        {
            SetTriggerType(triggerType);
            SetDelay(delay);
            SetSpeed(speed);
            SetAmount(amount);
            SetEffect(effect);
            SetEntryEffect(entryEffect);
            SetPriority(priority);
            SetIsEnabled(isEnabled);
        }

        /// <summary>
        /// Takes a target Shape instead of an entry effect, so entryEffect keeps its enum default
        /// and label stays null.
        /// </summary>
        internal ShapeAnimation(MsoAnimTriggerType triggerType, int delay, float speed, float amount, Shape targetShape, MsoAnimEffect effect, int priority, bool isEnabled)
        {
            SetTriggerType(triggerType);
            SetDelay(delay);
            SetSpeed(speed);
            SetAmount(amount);
            SetTargetShape(targetShape);
            SetEffect(effect);
            SetPriority(priority);
            SetIsEnabled(isEnabled);
        }

        /// <summary>
        /// Same as the first constructor plus the label. It is the only constructor that sets
        /// label, so GetLabel returns null for the other two until SetLabel is called.
        /// </summary>
        internal ShapeAnimation(MsoAnimTriggerType triggerType, int delay, float speed, float amount, MsoAnimEffect effect, PpEntryEffect entryEffect, int priority, bool isEnabled, string label)
        {
            SetTriggerType(triggerType);
            SetDelay(delay);
            SetSpeed(speed);
            SetAmount(amount);
            SetEffect(effect);
            SetEntryEffect(entryEffect);
            SetPriority(priority);
            SetIsEnabled(isEnabled);
            SetLabel(label);
        }

        /// <summary>
        /// Null unless the object came from the labelled constructor or SetLabel was called.
        /// </summary>
        internal string GetLabel()
        {
            return label;
        }

        internal void SetLabel(string e)
        {
            label = e;
        }

        internal PowerPointShapeIds.ShapeIdAssigner GetTarget()
        {
            return target;
        }

        internal void SetTarget(PowerPointShapeIds.ShapeIdAssigner e)
        {
            target = e;
        }

        internal MsoAnimTriggerType GetTriggerType()
        {
            return triggerType;
        }

        private void SetTriggerType(MsoAnimTriggerType e)
        {
            triggerType = e;
        }

        internal int GetDelay()
        {
            return delay;
        }

        internal void SetDelay(int e)
        {
            delay = e;
        }

        internal bool GetIsEnabled()
        {
            return isEnabled;
        }

        /// <summary>
        /// Private, so only a constructor decides whether the effect takes part;
        /// TimelineAnimation.GetIsEnabled passes this value on unchanged.
        /// </summary>
        private void SetIsEnabled(bool e)
        {
            isEnabled = e;
        }

        internal bool GetIsHidden()
        {
            return isHidden;
        }

        internal void SetIsHidden(bool e)
        {
            isHidden = e;
        }

        internal float GetAmount()
        {
            return amount;
        }

        private void SetAmount(float e)
        {
            amount = e;
        }

        /// <summary>
        /// TimelineAnimation multiplies this by its frame rate to get a length in frames, so 0.5 at
        /// 30 frames per second gives 15 frames.
        /// </summary>
        internal float GetSpeed()
        {
            return speed;
        }

        internal void SetSpeed(float e)
        {
            speed = e;
        }

        internal Shape GetTargetShape()
        {
            return targetShape;
        }

        internal void SetTargetShape(Shape e)
        {
            targetShape = e;
        }

        /// <summary>
        /// Zero until SetOrder is called, because no constructor sets it.
        /// </summary>
        internal int GetOrder()
        {
            return order;
        }

        internal void SetOrder(int e)
        {
            order = e;
        }

        internal MsoAnimEffect GetEffect()
        {
            return effect;
        }

        internal void SetEffect(MsoAnimEffect e)
        {
            effect = e;
        }

        internal PpEntryEffect GetEntryEffect()
        {
            return entryEffect;
        }

        internal void SetEntryEffect(PpEntryEffect e)
        {
            entryEffect = e;
        }

        /// <summary>
        /// No constructor sets it: the slide renderer gives it the direction PowerPoint reports for
        /// the effect.
        /// </summary>
        internal MsoAnimDirection GetDirection()
        {
            return direction;
        }

        /// <summary>
        /// The only way to set direction; TimelineAnimation.GetDirectionKind maps the value stored
        /// here.
        /// </summary>
        internal void SetDirection(MsoAnimDirection e)
        {
            direction = e;
        }

        internal int GetPriority()
        {
            return priority;
        }

        /// <summary>
        /// Private, so priority is fixed by the constructor and can only be read afterwards.
        /// </summary>
        private void SetPriority(int e)
        {
            priority = e;
        }
    }
}
