using System.Drawing;
using System.Runtime.CompilerServices;
using qhCZq8dRV7AYovMq0a;

/// <summary>
/// Bitmap tag factory (despite its name).
/// </summary>
internal static class FontFactory
{
	/// <summary>
	/// The tag that defines an image as a bitmap character: DefineBitsLossless2, which keeps
	/// every pixel and the alpha channel.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static DefineFontTag KYWrAUXif(Image image, ushort characterId)
	{
		return new LosslessBitmapTag(image, characterId);
	}
}
