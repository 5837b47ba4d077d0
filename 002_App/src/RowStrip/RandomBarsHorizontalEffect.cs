/*
 * Reveals the slide in full-width, one-unit rows taken in random order: the constructor shuffles
 * the row indices once, and RenderFrame adds the first rows of that fixed order to the mask
 * geometry in proportion to delta.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using PlxQElHiaoA1W7EUyQf;
using SlideTransitions3;
using ar;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;

namespace RowStrip
{
	internal class RandomBarsHorizontalEffect : TransitionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RandomBarsHorizontalEffect(Microsoft.Office.Interop.PowerPoint.SlideShowTransition entity, TransitionBuilder processor, int samples, TransitionContext input) : base(entity, processor, samples, input, SectorMode.Mask)
		{
			this.shuffledRows = CollectionHelper.Range(0, this.GetSlideSize().Height).ToList<int>();
			CollectionHelper.Shuffle<int>(this.shuffledRows);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RenderFrame(int frame, float delta, GeometryBuilder buffer)
		{
			float num = (float)this.shuffledRows.Count * delta;
			// The float bound rounds up: with 540 rows, delta 0.5 adds rows 0 to 269, while delta
			// 0.501 gives 270.54 and adds 271 rows.
			for (int i = 0; i < num; i++)
			{
				Rectangle rectangle = new Rectangle(0, this.shuffledRows[i], this.GetSlideSize().Width, 1);
				buffer.TP2asknW9(rectangle);
			}
		}

		private readonly List<int> shuffledRows;
	}
}
