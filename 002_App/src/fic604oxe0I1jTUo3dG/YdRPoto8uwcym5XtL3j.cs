namespace fic604oxe0I1jTUo3dG
{
	/// <summary>
	/// FLV tag type: the first byte of an FLV tag header.
	/// </summary>
	internal enum YdRPoto8uwcym5XtL3j : byte
	{
		Audio = 8,
		Video = 9,
		ScriptData = 18
	}
}
