/*
 * Callback that receives one DefineFontTag and returns nothing.
 */
namespace Callbacks
{
    using qhCZq8dRV7AYovMq0a;

    internal delegate void ItemHandler(DefineFontTag tag);
}
