using System;
using System.Windows;
using System.Runtime.InteropServices;
using NorvoLix.Converters;

namespace NorvoLix.Converters
{
    /// <summary>
    /// This interface is implemented by you to receive the callback events fired
    /// from the SDK
    /// </summary>
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface CallBackEventInterface
    {
        /// <summary>
        /// This callback function is called before rendering slide animates
        /// </summary>
        /// <param name="effectInfo">Descriptive information about the effect</param>
        [DispId(2)]
        void ShapeEffectRender(String effectInfo);

        /// <summary>
        /// This callback function is called before rendering a shape of the slide
        /// </summary>
        /// <param name="currentShape">The index of the current shape being rendered</param>
        /// <param name="totalShapes">Total number of shapes on the page being rendered</param>
        /// <param name="shapeInfo">Descriptive information about this shape</param>
        [DispId(3)]
        void ShapeRender(int currentShape, int totalShapes, String shapeInfo);

        /// <summary>
        /// This callback function is called before processsing a slide of the presentation
        /// </summary>
        /// <param name="currentSlide">Which slide is this: 1,2,3...</param>
        /// <param name="totalSlides">Total number of slides</param>
        [DispId(4)]
        void SlideRender(int currentSlide, int totalSlides);

        /// <summary>
        /// This callback function is called before rendering slide transition
        /// </summary>
        /// <param name="transitionInfo">Descriptive information about the transition</param>
        [DispId(6)]
        void SlideTransitionRender(String transitionInfo);

        /// <summary>
        /// This callback function is called before rendering a text on the slide
        /// </summary>
        /// <param name="textInfo">Descriptive information about this text</param>
        [DispId(7)]
        void TextRender(String textInfo);

        /// <summary>
        /// This callback function is called when all the slides are read into the 
        /// memory from the Microsoft Power Point file and now are ready for rendering
        /// </summary>
        [DispId(5)]
        void SlidesPreparationDone();

        /// <summary>
        /// This callback function is called after the rendering is done
        /// </summary>
        [DispId(1)]
        void RenderDone();
    }
}
