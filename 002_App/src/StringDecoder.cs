using System.Runtime.CompilerServices;

/// <summary>
/// Entry point of the program's hidden strings. The strings stay in their stored (encoded)
/// form: no decoder is part of this source, so both methods hand the stored text back as it is.
/// </summary>
internal static class StringDecoder
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string le(string stored)
	{
		return stored;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string Decode(string stored)
	{
		return stored;
	}
}
