namespace NikwX8UyHcmooiNTV0I
{
	/// <summary>
	/// The direction of a shape animation. TimelineAnimation.GetDirectionKind produces the
	/// first 25 names from PowerPoint's directions. The effects test further names that mean
	/// one of those directions (FromTop is Top, ZoomIn is In, the Strips corners are the
	/// diagonal they sweep toward, an entrance and an exit with one geometry are In and Out);
	/// they carry the value of the direction they mean.
	/// </summary>
	internal enum AnimationDirectionKind
	{
		None = 0,
		Bottom = 1,
		Top = 2,
		Left = 3,
		Right = 4,
		Up = 5,
		Down = 6,
		Horizontal = 7,
		Vertical = 8,
		In = 9,
		Out = 10,
		DownLeft = 11,
		DownRight = 12,
		UpLeft = 13,
		UpRight = 14,
		VerticalIn = 15,
		VerticalOut = 16,
		HorizontalIn = 17,
		HorizontalOut = 18,
		InSlightly = 19,
		OutSlightly = 20,
		InBottom = 21,
		OutBottom = 22,
		InCenter = 23,
		OutCenter = 24,

		// Wipe and Crawl: the edge the shape comes from.
		FromTop = Top,
		FromBottom = Bottom,
		FromLeft = Left,
		FromRight = Right,

		// Strips: the corner the bands start from and the diagonal they sweep along.
		FromRightDown = DownLeft,
		FromRightUp = UpLeft,
		FromLeftDown = DownRight,
		FromLeftUp = UpRight,

		// Zoom.
		ZoomIn = In,
		ZoomOut = Out,
		ZoomInSlightly = InSlightly,
		ZoomOutSlightly = OutSlightly,
		ZoomOutFromScreenBottom = OutBottom,
		ZoomInToScreenBottom = InBottom,
		ZoomInFromScreenCenter = InCenter,
		ZoomOutToScreenCenter = OutCenter,

		// Diamond, Circle and Plus: the exit that runs an entrance's geometry backwards.
		ZoomIn_2 = Out,
		PlayBack = In,
		ImageZoom = Out,
		Top_Bottom = In,
		Bottom_Top = Out,

		// Peek.
		up = Top,
		bottom = Bottom,
		left = Left,
		right = Right,

		// Fly. Its top corners' cases each come from the other top corner than their names say.
		moveFromTop = Top,
		moveFromBottom = Bottom,
		moveFromLeft = Left,
		moveFromRight = Right,
		moveFromTopLeft = UpRight,
		moveFromTopRight = UpLeft,
		moveFromBottomLeft = DownLeft,
		moveFromBottomRight = DownRight
	}
}
