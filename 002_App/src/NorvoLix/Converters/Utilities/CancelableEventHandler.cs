using System;

namespace NorvoLix.Converters.Utilities
{
    /// <summary>
    /// Handler of a property's changing or changed event; with ChangingEventArgs the handler can
    /// veto the change by setting Cancel.
    /// </summary>
    internal delegate void CancelableEventHandler<TArgs>(object sender, TArgs e);
}
