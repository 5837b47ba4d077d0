using System.Runtime.CompilerServices;

namespace ci7qmHrxhQSsL0ETC3B
{
	/// <summary>
	/// A character an element is going to place, and the depth it goes to. The element turns
	/// its entries into PlaceObject2 tags when it is flushed.
	/// </summary>
	internal class DepthEntry
	{
		private readonly ushort depth;

		private readonly ushort characterId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DepthEntry(ushort depth, ushort characterId)
		{
			this.depth = depth;
			this.characterId = characterId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetDepth()
		{
			return this.depth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetCharacterId()
		{
			return this.characterId;
		}
	}
}
