namespace JK32M2ZkqloGi1BSBKN
{
	/// <summary>
	/// Despite its name, the SWF LANGCODE of a font (DefineFont2, from SWF 6): the script the
	/// player uses to pick line breaks for device text.
	/// </summary>
	internal enum SpriteState : byte
	{
		None = 0,
		Latin = 1,
		Japanese = 2,
		Korean = 3,
		SimplifiedChinese = 4,
		TraditionalChinese = 5
	}
}
