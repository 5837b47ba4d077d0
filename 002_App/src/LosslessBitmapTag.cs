using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using BinaryIO;
using BitIO;
using CharacterRefs;
using Compression;
using qhCZq8dRV7AYovMq0a;
using r;

/// <summary>
/// DefineBitsLossless2 (tag 36, SWF 3): a bitmap with alpha, format 5 (32-bit pixels A, R, G, B
/// with the colours premultiplied by alpha), rows top to bottom, zlib-compressed.
/// </summary>
internal class LosslessBitmapTag : DefineFontTag, ICharacterIdentity
{
	private ushort characterId;
	private ushort width;
	private ushort height;
	private byte[] compressedPixels = new byte[0];

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal LosslessBitmapTag()
	{
		this.lf = 36;
	}

	/// <summary>
	/// Bitmap tag of an image with the given character id.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal LosslessBitmapTag(Image image, ushort characterId) : this()
	{
		this.characterId = characterId;
		using (Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
		{
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.DrawImage(image, 0, 0, image.Width, image.Height);
			}
			this.width = (ushort)bitmap.Width;
			this.height = (ushort)bitmap.Height;
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			byte[] row = new byte[bitmap.Width * 4];
			byte[] pixels = new byte[bitmap.Width * bitmap.Height * 4];
			for (int y = 0; y < bitmap.Height; y++)
			{
				Marshal.Copy(new System.IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);
				for (int x = 0; x < bitmap.Width; x++)
				{
					// GDI+ keeps B, G, R, A in memory; SWF wants A, R, G, B premultiplied.
					int alpha = row[4 * x + 3];
					int target = (y * bitmap.Width + x) * 4;
					pixels[target] = (byte)alpha;
					pixels[target + 1] = (byte)(row[4 * x + 2] * alpha / 255);
					pixels[target + 2] = (byte)(row[4 * x + 1] * alpha / 255);
					pixels[target + 3] = (byte)(row[4 * x] * alpha / 255);
				}
			}
			bitmap.UnlockBits(data);
			this.compressedPixels = ZlibCompressor.Compress(pixels);
		}
	}

	public ushort CharacterId
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.characterId; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		set { this.characterId = value; }
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void ReadData(byte version, BinaryDataReader reader)
	{
		TagWriter header = new TagWriter();
		header.rM8Nd2UCf(reader);
		this.characterId = reader.ReadUInt16();
		reader.ReadByte();
		this.width = reader.ReadUInt16();
		this.height = reader.ReadUInt16();
		this.compressedPixels = reader.ReadBytes((int)header.UNrxDuQFX() - 7);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal override void UpdateData(byte version)
	{
		if (version < 3)
		{
			return;
		}
		MemoryStream stream = new MemoryStream();
		BinaryDataWriter writer = new BinaryDataWriter(stream, version);
		new TagWriter(this.lg(), 7 + this.compressedPixels.Length, true).eUyfPxISj(writer);
		writer.Write(this.characterId);
		writer.Write((byte)5);
		writer.Write(this.width);
		writer.Write(this.height);
		writer.Write(this.compressedPixels);
		writer.Flush();
		this.le = stream.ToArray();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void Serialize(XmlWriter writer)
	{
		writer.WriteStartElement("DefineBitsLossless2Tag");
		writer.WriteElementString("CharacterId", this.characterId.ToString());
		writer.WriteElementString("Width", this.width.ToString());
		writer.WriteElementString("Height", this.height.ToString());
		writer.WriteEndElement();
	}
}
