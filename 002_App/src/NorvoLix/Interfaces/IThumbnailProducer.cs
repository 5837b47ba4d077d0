using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NorvoLix.Converters;

namespace NorvoLix.Interfaces
{
    /// <summary>
    /// This interface defines the methods and properties that the ThumbnailProducer component exposes.
    /// </summary>
    [Guid("230C13FA-6E56-46f7-9DA8-AAF94ABA3C06")]
    public interface IThumbnailProducer
    {
        /// <summary>
        /// Produces the thumbnails after the properties have been set
        /// </summary>
        [DispId(1)]
        void Produce();

        /// <summary>
        /// Property to set and get the output image's format 
        /// </summary>
        [DispId(2)]
        String ImageFormat { get; set; }

        /// <summary>
        /// Property to set and get the presentation path
        /// </summary>
        [DispId(3)]
        String PresentationPath { get; set; }

        /// <summary>
        /// Property to set and get the slides' HTML name as a string
        /// </summary>
        [DispId(4)]
        String SlidesHTMLName { get; set; }

        /// <summary>
        /// Property to set and get the index HTML name as a string
        /// </summary>
        [DispId(5)]
        String IndexHTMLName { get; set; }

        /// <summary>
        /// Property to set and get the output directory where the
        /// images will be written to.
        /// </summary>
        [DispId(6)]
        String OutputDirectory { get; set; }

        /// <summary>
        /// Property to set and get whether the conversion should happen 
        /// for the whole PPT file or just the next slides.
        /// </summary>
        [DispId(7)]
        bool OnlyForNextSlides { get; set; }

        /// <summary>
        /// Sets the starting slide index for OnlyForNextSlides feature.  
        /// </summary>
        [DispId(8)]
        int StartSlideIndex { get; set; }

        /// <summary>
        /// Sets the ending slide index for OnlyForNextSlides feature.
        /// </summary>
        [DispId(9)]
        int EndSlideIndex { get; set; }
    }
}
