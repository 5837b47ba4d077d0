using System;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;

namespace LqnXFR2oGF9O3AiCosh
{
	/// <summary>
	/// SWF MATRIX record: x' = ScaleX*x + RotateSkew1*y + TranslateX and
	/// y' = RotateSkew0*x + ScaleY*y + TranslateY. Scale and rotate/skew are 16.16 fixed-point
	/// bit fields written only when they differ from the identity; the translation is in twips.
	/// Rotate, Scale and Skew apply to the 2x2 part before the existing one (like
	/// System.Drawing's prepend order); Translate adds to the translation.
	/// </summary>
	internal class TransformMatrix : XmlPersistence.IXmlPersistable
	{
		private double scaleX = 1.0;
		private double scaleY = 1.0;
		private double rotateSkew0;
		private double rotateSkew1;
		private int translateX;
		private int translateY;

		/// <summary>
		/// Identity matrix.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransformMatrix()
		{
		}

		/// <summary>
		/// Translation only (twips).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransformMatrix(int translateX, int translateY)
		{
			this.translateX = translateX;
			this.translateY = translateY;
		}

		/// <summary>
		/// Translation (twips) and scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransformMatrix(int translateX, int translateY, double scaleX, double scaleY) : this(translateX, translateY)
		{
			this.scaleX = scaleX;
			this.scaleY = scaleY;
		}

		/// <summary>
		/// From a 3x3 affine matrix: row 0 is (ScaleX, RotateSkew1, TranslateX), row 1 is
		/// (RotateSkew0, ScaleY, TranslateY); the third row is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransformMatrix(float[,] matrix)
		{
			this.scaleX = matrix[0, 0];
			this.rotateSkew1 = matrix[0, 1];
			this.translateX = (int)Math.Round(matrix[0, 2]);
			this.rotateSkew0 = matrix[1, 0];
			this.scaleY = matrix[1, 1];
			this.translateY = (int)Math.Round(matrix[1, 2]);
		}

		#region Operations

		/// <summary>
		/// Adds to the translation (twips).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Translate(int x, int y)
		{
			this.translateX += x;
			this.translateY += y;
		}

		/// <summary>
		/// Translates (twips) before the existing transform: the offset passes through the 2x2
		/// part and is added to the translation. A pair of these around Rotate or Scale turns or
		/// scales about the given point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PDQr6mWuZ(int x, int y)
		{
			this.translateX += (int)Math.Round(this.scaleX * x + this.rotateSkew1 * y);
			this.translateY += (int)Math.Round(this.rotateSkew0 * x + this.scaleY * y);
		}

		/// <summary>
		/// Rotates by an angle in degrees (clockwise on the y-down stage).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Rotate(double degrees)
		{
			double radians = degrees * Math.PI / 180.0;
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			this.Multiply(cos, sin, -sin, cos);
		}

		/// <summary>
		/// Scales by the given factors.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Scale(double x, double y)
		{
			this.Multiply(x, 0.0, 0.0, y);
		}

		/// <summary>
		/// Skews by two angles in degrees: <paramref name="x"/> tilts vertical lines,
		/// <paramref name="y"/> horizontal lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Skew(double x, double y)
		{
			this.Multiply(1.0, Math.Tan(y * Math.PI / 180.0), Math.Tan(x * Math.PI / 180.0), 1.0);
		}

		/// <summary>
		/// Degrees of an angle given in radians.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double mjd0efsND(double radians)
		{
			return radians * 180.0 / Math.PI;
		}

		/// <summary>
		/// Maps a point through the matrix (rounded to whole twips).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int[] TransformPoint(int x, int y)
		{
			return new int[]
			{
				(int)Math.Round(this.scaleX * x + this.rotateSkew1 * y + this.translateX),
				(int)Math.Round(this.rotateSkew0 * x + this.scaleY * y + this.translateY)
			};
		}

		/// <summary>
		/// Multiplies the 2x2 part on the right by (a, c; b, d), given column by column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Multiply(double a, double b, double c, double d)
		{
			double newScaleX = this.scaleX * a + this.rotateSkew1 * b;
			double newSkew1 = this.scaleX * c + this.rotateSkew1 * d;
			double newSkew0 = this.rotateSkew0 * a + this.scaleY * b;
			double newScaleY = this.rotateSkew0 * c + this.scaleY * d;
			this.scaleX = newScaleX;
			this.rotateSkew1 = newSkew1;
			this.rotateSkew0 = newSkew0;
			this.scaleY = newScaleY;
		}

		#endregion

		#region Record

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasScale()
		{
			return BinaryDataWriter.ToFixed(this.scaleX) != 65536 || BinaryDataWriter.ToFixed(this.scaleY) != 65536;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasRotate()
		{
			return BinaryDataWriter.ToFixed(this.rotateSkew0) != 0 || BinaryDataWriter.ToFixed(this.rotateSkew1) != 0;
		}

		/// <summary>
		/// Number of bits of the record before its padding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetBitCount()
		{
			int bits = 1;
			if (this.HasScale())
			{
				bits += 5 + 2 * BinaryDataWriter.GetFixedBitCount(this.scaleX, this.scaleY);
			}
			bits++;
			if (this.HasRotate())
			{
				bits += 5 + 2 * BinaryDataWriter.GetFixedBitCount(this.rotateSkew0, this.rotateSkew1);
			}
			return bits + 5 + 2 * BinaryDataWriter.GetSignedBitCount(this.translateX, this.translateY);
		}

		/// <summary>
		/// Size of the record in bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSize()
		{
			return (this.GetBitCount() + 7) / 8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadData(BinaryDataReader reader)
		{
			reader.AlignToByte();
			this.scaleX = 1.0;
			this.scaleY = 1.0;
			this.rotateSkew0 = 0.0;
			this.rotateSkew1 = 0.0;
			if (reader.ReadBoolean())
			{
				int scaleBits = (int)reader.ReadBits(5);
				this.scaleX = reader.ReadFB(scaleBits);
				this.scaleY = reader.ReadFB(scaleBits);
			}
			if (reader.ReadBoolean())
			{
				int rotateBits = (int)reader.ReadBits(5);
				this.rotateSkew0 = reader.ReadFB(rotateBits);
				this.rotateSkew1 = reader.ReadFB(rotateBits);
			}
			int translateBits = (int)reader.ReadBits(5);
			this.translateX = reader.ReadSBits(translateBits);
			this.translateY = reader.ReadSBits(translateBits);
			reader.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteData(BinaryDataWriter writer)
		{
			writer.AlignToByte();
			bool hasScale = this.HasScale();
			writer.WriteBit(hasScale);
			if (hasScale)
			{
				int scaleBits = BinaryDataWriter.GetFixedBitCount(this.scaleX, this.scaleY);
				writer.WriteUBits((uint)scaleBits, 5u);
				writer.WriteFB(this.scaleX, scaleBits);
				writer.WriteFB(this.scaleY, scaleBits);
			}
			bool hasRotate = this.HasRotate();
			writer.WriteBit(hasRotate);
			if (hasRotate)
			{
				int rotateBits = BinaryDataWriter.GetFixedBitCount(this.rotateSkew0, this.rotateSkew1);
				writer.WriteUBits((uint)rotateBits, 5u);
				writer.WriteFB(this.rotateSkew0, rotateBits);
				writer.WriteFB(this.rotateSkew1, rotateBits);
			}
			int translateBits = BinaryDataWriter.GetSignedBitCount(this.translateX, this.translateY);
			writer.WriteUBits((uint)translateBits, 5u);
			writer.WriteBits(this.translateX, translateBits);
			writer.WriteBits(this.translateY, translateBits);
			writer.AlignToByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("Matrix");
			writer.WriteAttributeString("ScaleX", this.scaleX.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteAttributeString("ScaleY", this.scaleY.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteAttributeString("RotateSkew0", this.rotateSkew0.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteAttributeString("RotateSkew1", this.rotateSkew1.ToString(System.Globalization.CultureInfo.InvariantCulture));
			writer.WriteAttributeString("TranslateX", this.translateX.ToString());
			writer.WriteAttributeString("TranslateY", this.translateY.ToString());
			writer.WriteEndElement();
		}

		#endregion
	}
}
