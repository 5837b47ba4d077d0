namespace QuartzTypeLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the DirectShow filter graph manager (CLSID E436EBB3-524F-11CE-9F53-0020AF0BA770);
    /// it carries the IID of its default interface IMediaControl and adds nothing to it.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("56A868B1-0AD4-11CE-B03A-0020AF0BA770")]
    public interface FilgraphManager : IMediaControl
    {
    }
}
