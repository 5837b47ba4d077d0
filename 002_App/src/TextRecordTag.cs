using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BinaryIO;

/// <summary>
/// SWF TEXTRECORD: style flags (font, colour, Y offset), the font id, colour, Y offset and
/// height when set, then the glyph entries in GlyphBits/AdvanceBits.
/// </summary>
internal class TextRecordTag
{
	private ushort fontId;
	private ushort textHeight;
	private bool hasYOffset;
	private short yOffset;
	private SwfColorConverter color;
	private List<GlyphEntry> glyphs = new List<GlyphEntry>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal TextRecordTag()
	{
	}

	/// <summary>Sets the id of the font (0: keep the previous record's font).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void g29wftc7b(ushort value)
	{
		this.fontId = value;
	}

	/// <summary>Sets the text height in twips.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void B46uWFgG6(ushort value)
	{
		this.textHeight = value;
	}

	/// <summary>Sets the Y offset (baseline) in twips.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void wQiiJeXoH(short value)
	{
		this.yOffset = value;
		this.hasYOffset = true;
	}

	/// <summary>Sets the colour: RGB in DefineText, RGBA in DefineText2.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void mO0O89Yhv(SwfColorConverter value)
	{
		this.color = value;
	}

	/// <summary>Gets the glyph entries.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal List<GlyphEntry> aorDhXGry()
	{
		return this.glyphs;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetGlyphBitCount()
	{
		int bits = 0;
		foreach (GlyphEntry glyph in this.glyphs)
		{
			bits = System.Math.Max(bits, BinaryDataWriter.GetUnsignedBitCount((uint)glyph.GlyphIndex));
		}
		return bits;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetAdvanceBitCount()
	{
		int bits = 0;
		foreach (GlyphEntry glyph in this.glyphs)
		{
			bits = System.Math.Max(bits, BinaryDataWriter.GetSignedBitCount(glyph.Advance));
		}
		return bits;
	}

	/// <summary>Size of the record in bytes for the text's field widths.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetSize(int glyphBits, int advanceBits)
	{
		int size = 1;
		size += this.fontId != 0 ? 4 : 0;
		size += this.color != null ? this.color.GetSize() : 0;
		size += this.hasYOffset ? 2 : 0;
		return size + 1 + (this.glyphs.Count * (glyphBits + advanceBits) + 7) / 8;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer, int glyphBits, int advanceBits)
	{
		writer.AlignToByte();
		writer.WriteBit(true);
		writer.WriteUBits(0u, 3u);
		writer.WriteBit(this.fontId != 0);
		writer.WriteBit(this.color != null);
		writer.WriteBit(this.hasYOffset);
		writer.WriteBit(false);
		if (this.fontId != 0)
		{
			writer.Write(this.fontId);
		}
		if (this.color != null)
		{
			this.color.WriteData(writer);
		}
		if (this.hasYOffset)
		{
			writer.Write(this.yOffset);
		}
		if (this.fontId != 0)
		{
			writer.Write(this.textHeight);
		}
		writer.Write((byte)this.glyphs.Count);
		foreach (GlyphEntry glyph in this.glyphs)
		{
			writer.WriteUBits((uint)glyph.GlyphIndex, (uint)glyphBits);
			writer.WriteBits(glyph.Advance, advanceBits);
		}
		writer.AlignToByte();
	}
}
