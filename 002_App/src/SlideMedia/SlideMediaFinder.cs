/*
 * Scans one PowerPoint slide through the Office interop API when constructed and records every
 * shape that is a sound media clip.
 */
namespace SlideMedia
{
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.PowerPoint;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class SlideMediaFinder
    {
        private readonly List<Shape> soundShapes = new List<Shape>();
        private readonly Slide slide;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlideMediaFinder(Slide slide)
        {
            this.slide = slide;
            // Must follow the slide assignment because FindSoundShapes reads the Slide property;
            // the result replaces the empty list made by the field initializer.
            this.soundShapes = this.FindSoundShapes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Shape> FindSoundShapes()
        {
            List<Shape> list = new List<Shape>();
            // Interop Shapes collections are 1-based, hence i runs from 1 to Count inclusive.
            for (int i = 1; i <= this.slide.Shapes.Count; i++)
            {
                Shape item = this.Slide.Shapes[i];
                if (IsSound(item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        public Slide Slide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.slide;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSound(Shape s)
        {
            // The && stops after the type test, so MediaType is read only for media shapes.
            return ((s.Type == MsoShapeType.msoMedia) && (s.MediaType == PpMediaType.ppMediaTypeSound));
        }
    }
}
