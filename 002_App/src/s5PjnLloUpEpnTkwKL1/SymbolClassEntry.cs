using System.Runtime.CompilerServices;

namespace s5PjnLloUpEpnTkwKL1
{
	/// <summary>
	/// One exported asset: a character id and the name ActionScript finds it by.
	/// </summary>
	internal class SymbolClassEntry
	{
		private readonly ushort characterId;
		private readonly string name;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SymbolClassEntry(ushort characterId, string name)
		{
			this.characterId = characterId;
			this.name = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetCharacterId()
		{
			return this.characterId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetName()
		{
			return this.name;
		}
	}
}
