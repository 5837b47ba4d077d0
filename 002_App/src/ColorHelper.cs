using System.Runtime.CompilerServices;

/// <summary>
/// Reads PowerPoint colours. PowerPoint keeps an RGB value as a COLORREF: red in the low byte,
/// then green, then blue (red + green * 256 + blue * 65536).
/// </summary>
internal static class ColorHelper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static byte GetRed(Microsoft.Office.Interop.PowerPoint.ColorFormat color)
	{
		return (byte)(color.RGB & 0xFF);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static byte GetGreen(Microsoft.Office.Interop.PowerPoint.ColorFormat color)
	{
		return (byte)((color.RGB >> 8) & 0xFF);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static byte GetBlue(Microsoft.Office.Interop.PowerPoint.ColorFormat color)
	{
		return (byte)((color.RGB >> 16) & 0xFF);
	}

	/// <summary>
	/// The opaque ARGB value (0xAARRGGBB, as Color.FromArgb takes it) of a COLORREF. Example:
	/// 0x0000FF (red) gives 0xFFFF0000.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int ToArgb(int rgb)
	{
		int red = rgb & 0xFF;
		int green = (rgb >> 8) & 0xFF;
		int blue = (rgb >> 16) & 0xFF;
		return unchecked((int)0xFF000000) | (red << 16) | (green << 8) | blue;
	}

	/// <summary>
	/// The HTML colour ("#RRGGBB") of a COLORREF. Example: 0x0000FF (red) gives "#FF0000".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string ToHtml(int rgb)
	{
		return string.Format("#{0:X2}{1:X2}{2:X2}", rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
	}
}
