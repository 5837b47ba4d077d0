/*
 * Controls a DirectShow filter graph through COM, limited to running, stopping and loading a media
 * file.
 */
namespace QuartzTypeLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    [ComImport, TypeIdentifier, Guid("56A868B1-0AD4-11CE-B03A-0020AF0BA770")]
    public interface IMediaControl
    {
        [DispId(0x60020000)]
        void Run();
        /// <summary>
        /// Reserves one vtable slot, so that Stop is dispatched at its correct offset.
        /// </summary>
        void _VtblGap1_1();
        [DispId(0x60020002)]
        void Stop();
        void _VtblGap2_1();
        [DispId(0x60020004)]
        void RenderFile([In, MarshalAs(UnmanagedType.BStr)] string strFilename);
    }
}
