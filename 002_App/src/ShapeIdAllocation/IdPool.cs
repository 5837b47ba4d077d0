/*
 * Issues ushort ids from separate per-category counters, each advanced before being returned, and
 * records every issued id in a list whose size GetIssuedCount reports. NextId and the Text
 * category share one counter, with Text stepping by 10, so calls interleave: NextId 2000, Text
 * 2010, NextId 2011. Reset empties the record and restores the starting counters; ResetCounters
 * alone restores the counters but keeps the record.
 */
namespace ShapeIdAllocation
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using GCepuF1CVHTNGsGjMrE;

	internal class IdPool
	{
		private const ushort TextIdStep = 10;
		/// <summary>
		/// Every id handed out, in issue order; it can hold repeats when ResetCounters runs without
		/// clearing it.
		/// </summary>
		private readonly List<ushort> issuedIds;
		private ushort lastSlideId;
		private ushort lastFontId;
		private ushort lastBackgroundId;
		private ushort lastActionId;
		private ushort lastSoundId;
		private ushort lastSharedId;
		private ushort lastButtonId;
		private ushort lastShapeId;
		private ushort lastImageId;
		private ushort reservedLimit;
		/// <summary>
		/// Counter for the Sprite category, read and written through GetCurrentId and SetCurrentId.
		/// </summary>
		private ushort currentId;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal IdPool()
		{
			issuedIds = new List<ushort>();
			ResetCounters();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal ushort GetCurrentId()
		{
			return currentId;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		private void SetCurrentId(ushort id)
		{
			currentId = id;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal int GetIssuedCount()
		{
			return issuedIds.Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ResetCounters()
		{
			// Starting values; the first id issued per category is: Slide 1, Background 501, Image
			// 1000, shared 2000 via NextId or 2009 via Text, Shape 9000, Font 10000, Sound 16001,
			// Action 16371, Button 16376, Sprite 16383.
			lastSlideId = 0;
			lastBackgroundId = 500;
			lastImageId = 999;
			// The shape range lies above the shared range, so shape ids and shared ids never
			// meet: shared ids run from 2000, shape ids from 9000.
			lastShapeId = 8999;
			lastSharedId = 1999;
			lastFontId = 9999;
			lastSoundId = 16000;
			lastButtonId = 16375;
			lastActionId = 16370;
			// Only stored and returned by GetReservedLimit; no counter is compared against it.
			reservedLimit = 18018;
			SetCurrentId(16382);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort NextId()
		{
			// The ushort cast wraps past 65535 to 0 rather than throwing unless checked arithmetic
			// is enabled, and the same holds for every counter here.
			issuedIds.Add(lastSharedId = (ushort)(lastSharedId + 1));
			return lastSharedId;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort NextIdFor(IdCategory category)
		{
			if (category == IdCategory.Slide)
			{
				issuedIds.Add(lastSlideId = (ushort)(lastSlideId + 1));
				return lastSlideId;
			}
			if (category == IdCategory.Background)
			{
				issuedIds.Add(lastBackgroundId = (ushort)(lastBackgroundId + 1));
				return lastBackgroundId;
			}
			if (category == IdCategory.Image)
			{
				issuedIds.Add(lastImageId = (ushort)(lastImageId + 1));
				return lastImageId;
			}
			if (category == IdCategory.Shape)
			{
				issuedIds.Add(lastShapeId = (ushort)(lastShapeId + 1));
				return lastShapeId;
			}
			if (category == IdCategory.Text)
			{
				// Compound assignment on a ushort casts back implicitly, so the step of 10 wraps
				// the same way.
				lastSharedId += 10;
				issuedIds.Add(lastSharedId);
				return lastSharedId;
			}
			if (category == IdCategory.Font)
			{
				issuedIds.Add(lastFontId = (ushort)(lastFontId + 1));
				return lastFontId;
			}
			if (category == IdCategory.Sprite)
			{
				// The Sprite counter lives in currentId and is read back through the accessor
				// after being stored.
				ushort id = (ushort)(GetCurrentId() + 1);
				SetCurrentId(id);
				issuedIds.Add(id);
				return GetCurrentId();
			}
			if (category == IdCategory.Sound)
			{
				issuedIds.Add(lastSoundId = (ushort)(lastSoundId + 1));
				return lastSoundId;
			}
			if (category == IdCategory.Button)
			{
				issuedIds.Add(lastButtonId = (ushort)(lastButtonId + 1));
				return lastButtonId;
			}
			if (category == IdCategory.Action)
			{
				issuedIds.Add(lastActionId = (ushort)(lastActionId + 1));
				return lastActionId;
			}
			// Any category not matched above draws from the Shape counter.
			issuedIds.Add(lastShapeId = (ushort)(lastShapeId + 1));
			return lastShapeId;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void Reset()
		{
			issuedIds.Clear();
			ResetCounters();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ushort GetReservedLimit()
		{
			return reservedLimit;
		}
	}
}
