using System;

namespace NorvoLix.Converters
{
    /// <summary>
    /// What the main window produces. The values are the item indexes of its action list; Thumbs
    /// is also the index of the Thumbnails options page.
    /// </summary>
    public enum ConverterEntity
    {
        Swf = 0,
        Exe = 1,
        Thumbs = 2
    }
}
