namespace eS52uMV4kNEhb119A1Q
{
	/// <summary>
	/// Channel mode of an MPEG audio stream as its frame headers carry it (two bits: 0 stereo,
	/// 1 joint stereo, 2 dual channel, 3 single channel); Layer1 is the value before any header
	/// has been read.
	/// </summary>
	internal enum AudioChannelMode
	{
		Layer1 = -1,
		Stereo = 0,
		JointStereo = 1
	}
}
