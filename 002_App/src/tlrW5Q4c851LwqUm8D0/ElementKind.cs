namespace tlrW5Q4c851LwqUm8D0
{
	/// <summary>
	/// What a frame script or a button script does (EventEncoder switches on the value). Frame
	/// scripts: 0 stop, 1 play, 3 next frame, 4 go to frame 1, 7 go to frame 1 and play, 8 go
	/// to a frame, 9 go to a frame and play. Button scripts: 0 stop with sounds off, 1 play,
	/// 3 stop and next frame, 4 go to frame 1, 10 previous frame, 15 onLastFrameReleased(),
	/// 8 and 9 stop and go to a frame (9 then plays), 11 sound, 14 video. Names that the
	/// callers use in the same places share a value.
	/// </summary>
	internal enum ElementKind
	{
		/// <summary>
		/// Stop (the navigation bar's pause button).
		/// </summary>
		Stop = 0,
		None = 0,
		/// <summary>
		/// Play (the navigation bar's play button).
		/// </summary>
		Frame = 1,
		Shape = 1,
		/// <summary>
		/// Stop and go to the next frame (a button script).
		/// </summary>
		NextFrame = 3,
		/// <summary>
		/// Back to frame 1 (the end of a looping presentation).
		/// </summary>
		Loop = 4,
		/// <summary>
		/// Go to a frame and stop there (the back button).
		/// </summary>
		Script = 8,
		/// <summary>
		/// Go to a frame and play on (the forward button).
		/// </summary>
		Action = 9,
		Sprite = 9,
		/// <summary>
		/// Go to the previous frame (a button script).
		/// </summary>
		PreviousFrame = 10,
		/// <summary>
		/// Play a sound by its export name.
		/// </summary>
		Sound = 11,
		PlaySound = 11,
		/// <summary>
		/// A link; its script is built from the URL, not from the kind.
		/// </summary>
		Hyperlink = 12,
		FrameLabel = 13,
		/// <summary>
		/// Play a video file.
		/// </summary>
		Video = 14
	}
}
