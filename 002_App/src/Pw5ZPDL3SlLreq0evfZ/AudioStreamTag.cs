using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using i4vL7cLBD7ZaXQXSjJa;
using qhCZq8dRV7AYovMq0a;
using r;

namespace Pw5ZPDL3SlLreq0evfZ
{
	/// <summary>
	/// DefineSound (tag 14; an event sound despite its name): id, format UB[4], rate code UB[2]
	/// (0 = 5.5, 1 = 11, 2 = 22, 3 = 44 kHz), sample size UB[1] (1 = 16 bit), type UB[1]
	/// (0 = mono, 1 = stereo), sample count UI32 and the sound data (for MP3: SeekSamples SI16
	/// and the MP3 frames).
	/// </summary>
	internal class AudioStreamTag : DefineFontTag, ICharacterIdentity
	{
		private static readonly int[] RatesInHertz = { 5512, 11025, 22050, 44100 };

		private ushort characterId;
		private int format;
		private int rate;
		private int sampleSize;
		private int soundType;
		private uint sampleCount;
		private byte[] data = new byte[0];

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AudioStreamTag()
		{
			this.lf = 14;
		}

		public ushort CharacterId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.characterId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.characterId = value; }
		}

		/// <summary>Sets the sound format.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void wQiiJeXoH(AudioCompression value)
		{
			this.format = (int)value;
		}

		/// <summary>Sets the rate code (0-3).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void g29wftc7b(int value)
		{
			this.rate = value;
		}

		/// <summary>Sets the sample size code (0 = 8 bit, 1 = 16 bit).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void mO0O89Yhv(int value)
		{
			this.sampleSize = value;
		}

		/// <summary>Sets the sound type (0 = mono, 1 = stereo).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void fr1QHDi6e(int value)
		{
			this.soundType = value;
		}

		/// <summary>Gets the sound type (0 = mono, 1 = stereo).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ZHd6jr5sn()
		{
			return this.soundType;
		}

		/// <summary>Sets the number of samples (per channel).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void bncxuin3c(uint value)
		{
			this.sampleCount = value;
		}

		/// <summary>Sets the sound data (for MP3: SeekSamples and the frames).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OdiHU63QK(byte[] value)
		{
			this.data = value;
		}

		/// <summary>
		/// Bit rate of the data in kbit/s: its bits over its duration (sample count at the
		/// rate); 0 while no samples are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal uint imoVP9Md0()
		{
			if (this.sampleCount == 0)
			{
				return 0;
			}
			double seconds = (double)this.sampleCount / RatesInHertz[this.rate & 3];
			int bytes = this.data.Length > 2 ? this.data.Length - 2 : 0;
			return (uint)System.Math.Round(bytes * 8 / seconds / 1000.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			this.characterId = reader.ReadUInt16();
			this.format = (int)reader.ReadBits(4);
			this.rate = (int)reader.ReadBits(2);
			this.sampleSize = (int)reader.ReadBits(1);
			this.soundType = (int)reader.ReadBits(1);
			this.sampleCount = reader.ReadUInt32();
			this.data = reader.ReadBytes((int)header.UNrxDuQFX() - 7);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			new TagWriter(this.lg(), 7 + this.data.Length, true).eUyfPxISj(writer);
			writer.Write(this.characterId);
			writer.WriteUBits((uint)this.format, 4u);
			writer.WriteUBits((uint)this.rate, 2u);
			writer.WriteUBits((uint)this.sampleSize, 1u);
			writer.WriteUBits((uint)this.soundType, 1u);
			writer.Write(this.sampleCount);
			writer.Write(this.data);
			writer.Flush();
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("DefineSoundTag");
			writer.WriteElementString("CharacterId", this.characterId.ToString());
			writer.WriteElementString("Format", this.format.ToString());
			writer.WriteElementString("Rate", this.rate.ToString());
			writer.WriteElementString("Size", this.sampleSize.ToString());
			writer.WriteElementString("Type", this.soundType.ToString());
			writer.WriteElementString("SampleCount", this.sampleCount.ToString());
			writer.WriteElementString("DataLength", this.data.Length.ToString());
			writer.WriteEndElement();
		}
	}
}
