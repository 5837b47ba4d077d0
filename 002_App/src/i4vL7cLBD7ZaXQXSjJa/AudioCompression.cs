namespace i4vL7cLBD7ZaXQXSjJa
{
	/// <summary>
	/// SWF sound format code of DefineSound.
	/// </summary>
	internal enum AudioCompression
	{
		Mp3 = 2
	}
}
