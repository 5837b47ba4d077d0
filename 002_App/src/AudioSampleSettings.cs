using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// SoundStreamHead (tag 18): the playback format of a streaming sound. The stream format
/// fields repeat the playback rate and size with no compression and no samples per frame.
/// </summary>
internal class AudioSampleSettings : DefineFontTag
{
	private int playbackRate;
	private int playbackSoundSize;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal AudioSampleSettings()
	{
		this.lf = 18;
	}

	/// <summary>Sets the playback sample size code (1 = 16 bit).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void aql(int value)
	{
		this.playbackSoundSize = value;
	}

	/// <summary>Sets the playback rate code (0-3).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void aqk(int value)
	{
		this.playbackRate = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		long end = reader.BaseStream.Position + header.UNrxDuQFX();
		reader.ReadBits(4);
		this.playbackRate = (int)reader.ReadBits(2);
		this.playbackSoundSize = (int)reader.ReadBits(1);
		reader.BaseStream.Position = end;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		new TagWriter(this.lg(), 4).eUyfPxISj(writer);
		for (int i = 0; i < 2; i++)
		{
			// Reserved or compression UB[4], rate UB[2], size UB[1], type UB[1] (mono).
			writer.WriteUBits(0u, 4u);
			writer.WriteUBits((uint)this.playbackRate, 2u);
			writer.WriteUBits((uint)this.playbackSoundSize, 1u);
			writer.WriteUBits(0u, 1u);
		}
		writer.Write((ushort)0);
		writer.Flush();
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("SoundStreamHeadTag");
		writer.WriteElementString("PlaybackRate", this.playbackRate.ToString());
		writer.WriteElementString("PlaybackSoundSize", this.playbackSoundSize.ToString());
		writer.WriteEndElement();
	}
}
