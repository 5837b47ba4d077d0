using System;

namespace NorvoLix.Converters.Utilities
{
    /// <summary>
    /// Cancelable change notification that carries the value before and after the change, so a
    /// handler can inspect both and set Cancel.
    /// </summary>
    class ChangingEventArgs<T> : System.ComponentModel.CancelEventArgs
    {
        public T OldValue;
        public T NewValue;

        public ChangingEventArgs(T oldValue, T newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }

    /// <summary>
    /// Event data that carries a single typed value.
    /// </summary>
    class ChangedEventArgs<T> : EventArgs
    {
        public T Value;

        public ChangedEventArgs(T value)
        {
            this.Value = value;
        }
    }
}
