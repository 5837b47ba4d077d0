using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;

namespace MosaicTransitions
{
	/// <summary>
	/// Covers the slide with 16-unit cells in random order and draws a shrinking number of them
	/// each step, so the slide goes away tile by tile.
	/// </summary>
	sealed class MosaicTransition : ar.TransitionBase
	{
		private const float cellWidth = 16f;
		private const float cellHeight = 16f;
		readonly int columns;
		readonly int rows;
		readonly IList<Rectangle> cells;


		public MosaicTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder effectDirectionMode, int level, j6ijDNjxnyarhpxCYDG.TransitionContext removeTransitionBackColour)
			: base(transition, effectDirectionMode, level, removeTransitionBackColour)
		{
			// Ceiling adds a partial column or row at the right and bottom edges; for example a
			// width of 720 gives 45 columns and 721 gives 46, so the last cell overhangs the
			// slide.
			columns = Convert.ToInt32(Math.Ceiling(GetSlideSize().Width / cellWidth));
			rows = Convert.ToInt32(Math.Ceiling(GetSlideSize().Height / cellHeight));
			cells = BuildCells(columns, rows);
		}


		/// <summary>
		/// Takes the cell counts, not pixel sizes. The grid is built row by row and then shuffled,
		/// so the mosaic order is random and differs on each construction.
		/// </summary>
		private static IList<Rectangle> BuildCells(int width, int height)
		{
			List<Rectangle> result = new List<Rectangle>();

			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int rx = Convert.ToInt32(x * cellWidth);
					int ry = Convert.ToInt32(y * cellHeight);
					int rwidth = Convert.ToInt32(cellWidth);
					int rheight = Convert.ToInt32(cellHeight);
					result.Add(new Rectangle(rx, ry, rwidth, rheight));
				}
			}

			return PlxQElHiaoA1W7EUyQf.CollectionHelper.Shuffle<Rectangle>(result);
		}


		protected override void RenderFrame(int animationStep, float maxStepNumberPercent, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder graphics)
		{
			// The drawn count falls linearly with the progress, to none at the last step; for
			// example 1000 cells, progress 0.25 gives floor(1000 * 0.75) = 750. Only a prefix of
			// the shuffled list is drawn, so a cell that drops out does not come back.
			int rectsForOperation = (int)Math.Floor(cells.Count * (1f - maxStepNumberPercent));

			for (int i = 0; i < rectsForOperation; i++)
			{
				graphics.TP2asknW9(cells[i]);
			}
		}
	}
}
