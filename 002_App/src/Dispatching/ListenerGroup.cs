/*
 * Wraps either an array of listeners or an array of observers, so callers can count their items
 * and notify every member through one shared writer.
 */
namespace Dispatching
{
    internal class ListenerGroup
    {
        internal Listener[] Listeners;
        internal Observer[] Observers;
        internal ListenerGroup(Listener[] listeners)
        {
            Listeners = listeners;
        }
        internal ListenerGroup(Observer[] observers)
        {
            Observers = observers;
        }
        /// <summary>
        /// Listeners are checked first; for example, three listeners give 3 times
        /// Listener.ItemCount(). With neither array set, the count is 0.
        /// </summary>
        internal int ItemCount()
        {
            if (Listeners != null)
                return Listeners.Length * Listener.ItemCount();
            if (Observers != null)
                return Observers.Length * Observer.ItemCount();
            return 0;
        }
        /// <summary>
        /// Members are notified in array order, all writing to the same writer.
        /// </summary>
        internal void NotifyAll(BinaryDataWriter writer)
        {
            if (Listeners != null)
                foreach (var listener in Listeners)
                    listener.Notify(writer);
            else if (Observers != null)
                foreach (var observer in Observers)
                    observer.Notify(writer);
        }
    }
}
