using System.Runtime.CompilerServices;
using vcuaMGUgnJaZHa49hVZ;

/// <summary>
/// Fields of the SWF file header that MovieWriter writes: signature ("FWS", or "CWS" for a
/// zlib-compressed body), version, frame size in twips and frame rate. The file length and the
/// frame count are computed when the movie is written.
/// </summary>
internal class MovieHeaderTag
{
	private string signature = "FWS";
	private byte version = 7;
	private NodeComparer frameSize = new NodeComparer();
	private float frameRate = 12f;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal MovieHeaderTag()
	{
	}

	/// <summary>Sets the stage size (RECT in twips).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ly25RjhgL(NodeComparer value)
	{
		this.frameSize = value;
	}

	/// <summary>Sets the SWF version.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void xz(byte value)
	{
		this.version = value;
	}

	/// <summary>Sets the frame rate in frames per second.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void RZT4ouRca(float value)
	{
		this.frameRate = value;
	}

	/// <summary>Sets the signature: "FWS", or "CWS" for a compressed movie.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void xx(string value)
	{
		this.signature = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal string GetSignature()
	{
		return this.signature;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal byte GetVersion()
	{
		return this.version;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal NodeComparer GetFrameSize()
	{
		return this.frameSize;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal float GetFrameRate()
	{
		return this.frameRate;
	}
}
