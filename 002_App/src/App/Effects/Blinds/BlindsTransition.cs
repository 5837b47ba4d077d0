using System.Drawing;
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;

namespace App.Effects.Blinds
{
    /// <summary>
    /// 百叶窗效果
    /// </summary>
    class BlindsTransition : ar.TransitionBase
    {
        private readonly List<int> _columns;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlindsTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, j6ijDNjxnyarhpxCYDG.TransitionContext context)
              : base(transition, builder, index, context, (dIZXQ0WBfDsM4Vtj1UF.SectorMode)2)
        {
            // The column positions are built from 0 up to the width and then reordered once in
            // place, so each frame reveals the same order of strips.
            _columns = PlxQElHiaoA1W7EUyQf.CollectionHelper.Range(0, GetSlideSize().Width).ToList<int>();
            PlxQElHiaoA1W7EUyQf.CollectionHelper.Shuffle<int>(_columns);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder builder)
        {
            // The loop runs while i is below a fractional count, so at 1000 columns and progress
            // 0.0015 (count 1.5) two strips are drawn; at progress 1 every column is drawn.
            float count = _columns.Count * progress;
            for (int i = 0; i < count; i++)
            {
                // Each strip is one pixel wide and spans the full height.
                Rectangle strip = new Rectangle(_columns[i], 0, 1, GetSlideSize().Height);
                builder.TP2asknW9(strip);
            }
        }
    }
}
