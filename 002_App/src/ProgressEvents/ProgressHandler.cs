/*
 * Progress callback that passes an Element together with unsigned current and total counts.
 */
namespace ProgressEvents
{
    using bb;

    internal delegate void ProgressHandler(Element element, uint current, uint total);
}
