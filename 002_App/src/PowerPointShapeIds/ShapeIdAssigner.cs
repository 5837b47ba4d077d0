/*
 * Reserves ids from an IdPool for one PowerPoint shape at construction: one first id from the
 * shared sequence, then one per text paragraph, drawn as Text ids when enabled and as shared ids
 * otherwise. TakeId hands the reserved ids out in order and, once they run out, draws fresh Text
 * ids from the same pool. With a fresh pool and two paragraphs, enabled gives first id 2000 and
 * pending 2010, 2020; disabled gives 2001, 2002.
 */
namespace PowerPointShapeIds
{
	using System;
	using System.Collections.Generic;
	using PowerPointShape = Microsoft.Office.Interop.PowerPoint.Shape;
	using IdPool = ShapeIdAllocation.IdPool;
	using GCepuF1CVHTNGsGjMrE;

	internal class ShapeIdAssigner
	{
	    private readonly ushort firstId;
		private readonly List<ushort> pendingIds;
		private readonly IdPool idPool;
		private readonly PowerPointShape pptShape;
		private bool isEnabled;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ShapeIdAssigner(IdPool pool, PowerPointShape shape, bool enabled)
		{
			idPool = pool;
			pptShape = shape;
			// Must follow the shape assignment above, since counting reads the shape's text.
			int paragraphCount = CountParagraphs();
			pendingIds = new List<ushort>();
			firstId = pool.NextId();
			SetIsEnabled(enabled);
			if (enabled)
			{
				for (int i = 0; i < paragraphCount; i++)
				{
					pendingIds.Add(pool.NextIdFor(IdCategory.Text));
				}
			}
			else
			{
				for (int j = 0; j < paragraphCount; j++)
				{
					pendingIds.Add(pool.NextId());
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal PowerPointShape GetShape()
		{
			return pptShape;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal bool GetIsEnabled()
		{
			return isEnabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetIsEnabled(bool enabled)
		{
			isEnabled = enabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort TakeId()
		{
			if (pendingIds.Count != 0)
			{
				ushort id = pendingIds[0];
				// Removes the first occurrence of this value, which is the entry at index 0, so
				// ids leave in reservation order.
				pendingIds.Remove(pendingIds[0]);
				return id;
			}
			return idPool.NextIdFor(IdCategory.Text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort GetFirstId()
		{
			return firstId;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private int CountParagraphs()
		{
			// Shapes without a text frame or with empty text still count as one paragraph; the ||
			// short-circuits, so TextFrame is not read when there is no frame.
			if (pptShape.HasTextFrame != Microsoft.Office.Core.MsoTriState.msoTrue ||
				pptShape.TextFrame.TextRange.Text == string.Empty)
			{
				return 1;
			}
			string text = pptShape.TextFrame.TextRange.Text;
			string[] lines;
			int count;
			lines = text.Split(new char[]
			{
				'\r'
			});
			count = lines.Length;
			// A trailing '\r' leaves an empty last piece, so "A\rB\r" counts 2, not 3;
			// whitespace-only text drops to 0 here and is raised to 1 below.
			if (count > 0 && lines[count - 1].Trim() == string.Empty)
			{
				count--;
			}
			if (count < 1)
			{
				return 1;
			}
			return count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort GetDefaultReservedLimit()
		{
			// A new pool is built only to read the limit as ResetCounters sets it; the assigner's
			// own pool is not consulted.
			IdPool pool = new IdPool();
			return pool.GetReservedLimit();
		}
	}
}
