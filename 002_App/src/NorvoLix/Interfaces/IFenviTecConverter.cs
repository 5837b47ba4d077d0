using System;
using System.Runtime.InteropServices;
using NorvoLix.Converters;

namespace NorvoLix.Interfaces
{
    /// <summary>
    /// This interface defines the methods and properties that the converter component exposes.
    /// </summary>
    [Guid("F5EA3CD7-33BE-439d-B7A7-11CAF32AFDDB")]
    public interface IFenviTecConverter
    {
        /// <summary>
        /// Converts the presentation and writes the output to the given file.
        /// </summary>
        /// <param name="fileToWriteTo">Path name to the file you want to save to</param>
        [DispId(1)]
        void Convert(String fileToWriteTo);

        /// <summary>
        /// .........OutputDirectory.........
        /// Sets / gets the output directory where the output files will be written to. 
        /// </summary>
        [DispId(2)]
        String OutputDirectory { get; set; }
        
        /// <summary>
        /// .........PresentationPath.........
        /// Sets / gets the Full Presentation Path (including the path and file name for the input PowerPoint file).
        /// </summary>
        [DispId(3)]
        String PresentationPath { get; set; }

        /// <summary>
        /// .........GenerateXml.........
        /// Sets / gets whether or not to generate an XML file.
        /// </summary>
        [DispId(4)]
        bool GenerateXml { get; set; }

        /// <summary>
        /// .........ConvertToExe.........
        /// Sets / gets whether or not to output an EXE.
        /// </summary>
        [DispId(5)]
        bool ConvertToExe { get; set; }

        /// <summary>
        /// .........OnlyForNextSlides.........
        /// Sets / gets whether to convert the whole PowerPoint Presentation or just the next slides.
        /// </summary>
        [DispId(6)]
        bool OnlyForNextSlides { get; set; }

        /// <summary>
        /// .........StartSlideIndex.........
        /// Sets / gets the starting slide index for OnlyForNextSlides feature.  
        /// </summary>
        [DispId(7)]
        int StartSlideIndex { get; set; }

        /// <summary>
        /// .........EndSlideIndex.........
        /// Sets / gets the ending slide index for OnlyForNextSlides feature.        
        /// </summary>
        [DispId(8)]
        int EndSlideIndex { get; set; }

        /// <summary>
        /// .........ConvertSlideTransitions.........
        /// Will the Slide Transitions in the Presentation Slides be converted to SWF.
        /// </summary>
        [DispId(9)]
        bool ConvertSlideTransitions { get; set; }

        /// <summary>
        /// .........ConvertSlideAnimation.........
        /// Will the Slide effect (animations), if any, be converted to the output SWF
        /// </summary>
        [DispId(10)]
        bool ConvertSlideAnimation { get; set; }

        /// <summary>
        /// .........SeparateSlides.........
        /// Sets / gets whether the slides are output separately.
        /// </summary>
        [DispId(11)]
        bool SeparateSlides { get; set; }

        /// <summary>
        /// .........PlayCircle.........
        /// Sets / gets whether or not to loop the SWF upon reaching the last frame.
        /// </summary>
        [DispId(12)]
        bool PlayCircle { get; set; }

        /// <summary>
        /// .........EffectOnClick.........
        /// Sets / gets whether effects are started on click.
        /// </summary>
        [DispId(13)]
        bool EffectOnClick { get; set; }

        /// <summary>
        /// .........SlideToSlidePause.........
        /// Sets / gets time in milliseconds between transition to new slide.
        /// </summary>
        [DispId(14)]
        int SlideToSlidePause { get; set; }

        /// <summary>
        /// .........SlideToSlideMode.........
        /// Sets / gets whether or not to play a slide show with
        /// automatic transitions to the next slide.
        /// </summary>
        [DispId(15)]
        bool SlideToSlideMode { get; set; }

        /// <summary>
        /// .........ScaleX.........
        /// Sets / gets scale size of the output in X (horizontal) dimension.
        /// </summary>
        [DispId(16)]
        float ScaleX { get; set; }

        /// <summary>
        /// .........ScaleY.........
        /// Sets / gets scale size of the output in Y (vertical) dimension.
        /// </summary>
        [DispId(17)]
        float ScaleY { get; set; }

        /// <summary>
        /// .........ZippedOut.........
        /// Will the converter compress the output file and save it in a .zip format.
        /// </summary>
        [DispId(18)]
        bool ZippedOut { get; set; }

        /// <summary>
        /// .........HideNavigationPanel.........
        /// Sets / gets whether or not the 'Navigation Panel' will be hidden in the output.
        /// </summary>
        [DispId(19)]
        bool HideNavigationPanel { get; set; }

        /// <summary>
        /// Sets the licensed user.
        /// </summary>
        [DispId(20)]
        string LicenseUser { set; }

        /// <summary>
        /// Sets the license key.
        /// </summary>
        [DispId(21)]
        string LicenseKey { set; }
    }
}
