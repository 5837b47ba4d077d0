/*
 * Accepts DefineFontTag items through Add and exposes an EventfulList named Tags.
 */
namespace TagContainers
{
    using Lists;
    using qhCZq8dRV7AYovMq0a;

    internal interface ITagContainer
    {
        void Add(DefineFontTag tag);

        EventfulList Tags { get; }
    }
}
