/// <summary>
/// SWF fill style type byte.
/// </summary>
internal enum GradientKind : byte
{
	LinearGradient = 0x10,
	RadialGradient = 0x12,
	ClippedBitmap = 0x41
}
