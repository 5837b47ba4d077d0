namespace bk
{
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Text;
	using App.ShapeData;
	using BinaryIO;
	using BitIO;
	using JK32M2ZkqloGi1BSBKN;
	using lp4SNVxX9bHNZ6vBwLH;
	using qhCZq8dRV7AYovMq0a;
	using r;
	using ShapeModel;
	using vcuaMGUgnJaZHa49hVZ;

	/// <summary>
	/// A font of the movie as a SWF DefineFont2 tag (code 48): name, style, the glyph outlines of
	/// the characters the text uses (in the 1024-unit em square), their codes, and the layout
	/// (ascent, descent, leading, advances and bounds) that text fields need. A font with no
	/// glyphs names a device font.
	/// </summary>
	internal partial class FontEntry : DefineFontTag, CharacterRefs.ICharacterIdentity
	{
		/// <summary>
		/// Tag code of DefineFont2.
		/// </summary>
		internal const int DefineFont2Code = 48;

		private const int ShiftJisCodePage = 932;

		private const int AnsiCodePage = 1252;

		private ushort characterId;

		private string name = string.Empty;

		private bool bold;

		private bool italic;

		private int codePage;

		private SpriteState language;

		private bool hasLayout;

		private short ascent;

		private short descent;

		private short leading;

		private readonly GlyphTable glyphs = new GlyphTable();

		private readonly List<short> advances = new List<short>();

		private readonly List<NodeComparer> bounds = new List<NodeComparer>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FontEntry()
		{
			this.lf = DefineFont2Code;
		}

		public ushort CharacterId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.characterId; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.characterId = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetName()
		{
			return this.name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetName(string value)
		{
			this.name = value ?? string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsBold()
		{
			return this.bold;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBold(bool value)
		{
			this.bold = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsItalic()
		{
			return this.italic;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetItalic(bool value)
		{
			this.italic = value;
		}

		/// <summary>
		/// Code page of the character codes: 932 marks the font Shift-JIS and 1252 ANSI; any other
		/// (1200 for UTF-16, 42 for a symbol font) sets neither flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCodePage(int value)
		{
			this.codePage = value;
		}

		/// <summary>
		/// Sets the language code (written from SWF 6 on).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void auv(SpriteState value)
		{
			this.language = value;
		}

		/// <summary>
		/// The glyph outlines, one per character code, in the order the codes must appear
		/// (ascending).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal GlyphTable GetGlyphTable()
		{
			return this.glyphs;
		}

		/// <summary>
		/// Advance of each glyph, in glyph order, in em units.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<short> GetAdvanceTable()
		{
			return this.advances;
		}

		/// <summary>
		/// Bounds of each glyph, in glyph order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<NodeComparer> GetBoundsTable()
		{
			return this.bounds;
		}

		/// <summary>
		/// The layout block is written once a layout was set or advances were added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool HasLayout()
		{
			return this.hasLayout || this.advances.Count > 0;
		}

		/// <summary>
		/// Builds the tag for a SWF version (DefineFont2 exists from version 3). Glyph offsets
		/// become 32-bit once the offset table and the outlines pass 65535 bytes; codes are 16-bit
		/// from version 6, and below it unless the font is ANSI.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 3)
			{
				return;
			}
			bool shiftJis = this.codePage == ShiftJisCodePage;
			bool ansi = this.codePage == AnsiCodePage;
			bool wideCodes = version >= 6 || !ansi;
			bool layout = this.HasLayout();
			int count = this.glyphs.Count;

			// Each outline is a SHAPE with one fill style bit and no line style bits.
			List<byte[]> shapes = new List<byte[]>();
			int shapeBytes = 0;
			for (int i = 0; i < count; i++)
			{
				MemoryStream shapeStream = new MemoryStream();
				BinaryDataWriter shapeWriter = new BinaryDataWriter(shapeStream, version);
				eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount = 1;
				eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount = 0;
				this.glyphs.GetShape(i).Write(shapeWriter);
				shapeWriter.Flush();
				shapes.Add(shapeStream.ToArray());
				shapeBytes += shapes[i].Length;
			}
			// The offsets count from the start of the offset table, which holds one entry per
			// glyph and the code table offset.
			bool wideOffsets = (count + 1) * 2 + shapeBytes > ushort.MaxValue;
			int offsetSize = wideOffsets ? 4 : 2;

			MemoryStream body = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(body, version);
			writer.Write(this.characterId);
			writer.WriteBit(layout);
			writer.WriteBit(shiftJis);
			writer.WriteBit(false);
			writer.WriteBit(ansi);
			writer.WriteBit(wideOffsets);
			writer.WriteBit(wideCodes);
			writer.WriteBit(this.italic);
			writer.WriteBit(this.bold);
			writer.Write(version >= 6 ? (byte)this.language : (byte)0);
			byte[] nameBytes = (version >= 6 ? new UTF8Encoding(false) : Encoding.Default).GetBytes(this.name);
			writer.Write((byte)nameBytes.Length);
			writer.Write(nameBytes);
			writer.Write((ushort)count);
			int offset = (count + 1) * offsetSize;
			for (int i = 0; i <= count; i++)
			{
				if (wideOffsets)
				{
					writer.Write((uint)offset);
				}
				else
				{
					writer.Write((ushort)offset);
				}
				if (i < count)
				{
					offset += shapes[i].Length;
				}
			}
			foreach (byte[] shape in shapes)
			{
				writer.Write(shape);
			}
			for (int i = 0; i < count; i++)
			{
				if (wideCodes)
				{
					writer.Write((ushort)this.glyphs.GetCode(i));
				}
				else
				{
					writer.Write((byte)this.glyphs.GetCode(i));
				}
			}
			if (layout)
			{
				writer.Write(this.ascent);
				writer.Write(this.descent);
				writer.Write(this.leading);
				for (int i = 0; i < count; i++)
				{
					writer.Write(i < this.advances.Count ? this.advances[i] : (short)0);
				}
				for (int i = 0; i < count; i++)
				{
					(i < this.bounds.Count ? this.bounds[i] : new NodeComparer()).CYceF4wgT(writer);
				}
				// No kerning pairs.
				writer.Write((ushort)0);
			}
			writer.Flush();

			MemoryStream stream = new MemoryStream();
			BinaryDataWriter tagWriter = new BinaryDataWriter(stream, version);
			new TagWriter(this.lf, (int)body.Length).eUyfPxISj(tagWriter);
			tagWriter.Write(body.ToArray());
			tagWriter.Flush();
			this.le = stream.ToArray();
		}

		/// <summary>
		/// Reads a DefineFont2 tag, header included. Kerning pairs are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			TagWriter header = new TagWriter();
			header.rM8Nd2UCf(reader);
			this.lf = header.GetTagCode();
			this.characterId = reader.ReadUInt16();
			bool layout = reader.ReadBoolean();
			bool shiftJis = reader.ReadBoolean();
			reader.ReadBoolean();
			bool ansi = reader.ReadBoolean();
			bool wideOffsets = reader.ReadBoolean();
			bool wideCodes = reader.ReadBoolean();
			this.italic = reader.ReadBoolean();
			this.bold = reader.ReadBoolean();
			this.codePage = shiftJis ? ShiftJisCodePage : (ansi ? AnsiCodePage : 0);
			this.language = (SpriteState)reader.ReadByte();
			this.name = reader.ReadFixedString(reader.ReadByte());
			int count = reader.ReadUInt16();
			// The offset table and the code table offset: the outlines follow one another.
			for (int i = 0; i <= count; i++)
			{
				if (wideOffsets)
				{
					reader.ReadUInt32();
				}
				else
				{
					reader.ReadUInt16();
				}
			}
			PathGeometry[] shapes = new PathGeometry[count];
			for (int i = 0; i < count; i++)
			{
				shapes[i] = new PathGeometry();
				shapes[i].Read(reader, SerializationContext.Shape1);
			}
			reader.AlignToByte();
			this.glyphs.Clear();
			for (int i = 0; i < count; i++)
			{
				char code = wideCodes ? (char)reader.ReadUInt16() : (char)reader.ReadByte();
				this.glyphs.Add(code, shapes[i]);
			}
			this.hasLayout = layout;
			this.advances.Clear();
			this.bounds.Clear();
			if (layout)
			{
				this.ascent = reader.ReadInt16();
				this.descent = reader.ReadInt16();
				this.leading = reader.ReadInt16();
				for (int i = 0; i < count; i++)
				{
					this.advances.Add(reader.ReadInt16());
				}
				for (int i = 0; i < count; i++)
				{
					NodeComparer glyphBounds = new NodeComparer();
					glyphBounds.Ip7cwIMdi(reader);
					this.bounds.Add(glyphBounds);
				}
				int kerningCount = reader.ReadUInt16();
				reader.ReadBytes(kerningCount * (wideCodes ? 6 : 4));
			}
		}

		/// <summary>
		/// The outlines of a font, each under its character code.
		/// </summary>
		internal class GlyphTable
		{
			private readonly List<char> codes = new List<char>();

			private readonly List<PathGeometry> shapes = new List<PathGeometry>();

			/// <summary>
			/// Number of glyphs.
			/// </summary>
			internal int Count
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return this.codes.Count; }
			}

			/// <summary>
			/// Adds the outline of <paramref name="code"/>, given as its shape records (move, line,
			/// curve and end records). The records themselves are kept, not copies.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Add(char code, IEnumerable records)
			{
				PathGeometry shape = new PathGeometry();
				foreach (GlyphRecord record in records)
				{
					shape.AddRecord(record);
				}
				this.codes.Add(code);
				this.shapes.Add(shape);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal char GetCode(int index)
			{
				return this.codes[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PathGeometry GetShape(int index)
			{
				return this.shapes[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Clear()
			{
				this.codes.Clear();
				this.shapes.Clear();
			}
		}
	}
}
