/*
 * Event callback that receives two objects and a string, and returns nothing.
 */
namespace ObjectEvents
{
    using bm;
    using q8Q7tpx8sTGp75DwiII;

    internal delegate void ObjectEventHandler(eh source, fl item, string text);
}
