/*
 * Image kinds numbered 10 to 12, then Stretched at 14.
 */
namespace ImageKinds
{
    internal enum ImageKind
    {
        Standard = 10,
        Alternate,
        Reversed,
        Stretched = 14
    }
}
