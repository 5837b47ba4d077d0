using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

namespace vcuaMGUgnJaZHa49hVZ
{
	/// <summary>
	/// SWF RECT record (despite its name): Nbits UB[5], then Xmin, Xmax, Ymin, Ymax as SB[Nbits],
	/// padded to a byte. Values are in twips (20 per pixel) unless a caller keeps pixels.
	/// </summary>
	internal class NodeComparer : XmlPersistence.IXmlPersistable
	{
		private int xMin;
		private int xMax;
		private int yMin;
		private int yMax;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeComparer()
		{
		}

		/// <summary>
		/// Rectangle from the origin with the given width and height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeComparer(int width, int height) : this(0, 0, width, height)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeComparer(int xMin, int yMin, int xMax, int yMax)
		{
			this.xMin = xMin;
			this.yMin = yMin;
			this.xMax = xMax;
			this.yMax = yMax;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLeft()
		{
			return this.xMin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetTop()
		{
			return this.yMin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetRight()
		{
			return this.xMax;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetBottom()
		{
			return this.yMax;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetXMin(int value)
		{
			this.xMin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetXMax(int value)
		{
			this.xMax = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetYMin(int value)
		{
			this.yMin = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetYMax(int value)
		{
			this.yMax = value;
		}

		/// <summary>
		/// The rectangle in points of a rectangle kept in twips (edges divided by 20).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Rectangle MA5AoGJ5Q()
		{
			return Rectangle.FromLTRB(this.xMin / 20, this.yMin / 20, this.xMax / 20, this.yMax / 20);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetBitCount()
		{
			return BinaryDataWriter.GetSignedBitCount(this.xMin, this.xMax, this.yMin, this.yMax);
		}

		/// <summary>
		/// Size of the record in bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int jKiGX7fFj()
		{
			return (5 + 4 * this.GetBitCount() + 7) / 8;
		}

		/// <summary>
		/// Reads the record and skips its padding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Ip7cwIMdi(BinaryDataReader reader)
		{
			reader.AlignToByte();
			int bits = (int)reader.ReadBits(5);
			this.xMin = reader.ReadSBits(bits);
			this.xMax = reader.ReadSBits(bits);
			this.yMin = reader.ReadSBits(bits);
			this.yMax = reader.ReadSBits(bits);
			reader.AlignToByte();
		}

		/// <summary>
		/// Writes the record with the smallest field width and pads it to a byte.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CYceF4wgT(BinaryDataWriter writer)
		{
			int bits = this.GetBitCount();
			writer.AlignToByte();
			writer.WriteUBits((uint)bits, 5u);
			writer.WriteBits(this.xMin, bits);
			writer.WriteBits(this.xMax, bits);
			writer.WriteBits(this.yMin, bits);
			writer.WriteBits(this.yMax, bits);
			writer.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("Rect");
			writer.WriteAttributeString("XMin", this.xMin.ToString());
			writer.WriteAttributeString("XMax", this.xMax.ToString());
			writer.WriteAttributeString("YMin", this.yMin.ToString());
			writer.WriteAttributeString("YMax", this.yMax.ToString());
			writer.WriteEndElement();
		}
	}
}
