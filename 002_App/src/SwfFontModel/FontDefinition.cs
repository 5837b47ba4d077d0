/*
 * Holds one font definition tag and converts it three ways: it parses the tag from a binary
 * reader, rebuilds its byte array for a target version, and writes it as an XML element. ReadData
 * consumes the header, id, eight flags, language byte, length-prefixed name, offset table, glyphs
 * and an optional layout block. UpdateData works out wide offsets, layout presence and wide codes
 * from the current state rather than from stored flags. It then writes a header whose length comes
 * from ComputeSize, so the two methods must branch the same way. The finished bytes go into
 * TagData.
 */
using System.IO;
using System.Xml;
using ProcessingSteps;
namespace SwfFontModel
{
    internal class FontDefinition : SwfBaseTag, ICharacterData, ISerializableTag
    {
        private ushort characterId;
        private bool flagsBold;
        private bool flagsItalic;
        private bool flagsAnsi;
        private bool flagsWideCodes;
        private bool flagsUnicode;
        private string fontName;
        private GlyphList glyphs;
        private short ascent;
        private short descent;
        private short leading;
        private LanguageCode languageCode;
        private AdvanceTable advanceTable;
        private KerningTable kerningTable;
        private GlyphBoundsTable glyphBounds;
        /// <summary>
        /// Every collection is allocated up front, so the getters return usable empty tables on a
        /// new object, and GetGlyphCount and HasLayout see zero counts rather than null.
        /// </summary>
        internal FontDefinition()
        {
            InitializeDefaults();
        }
        protected void InitializeDefaults()
        {
            glyphs = new GlyphList();
            kerningTable = new KerningTable();
            glyphBounds = new GlyphBoundsTable();
            advanceTable = new AdvanceTable();
            // Tag type code that UpdateData passes into the header through GetTagType.
            TagType = 48;
        }
        #region Properties
        internal LanguageCode GetLanguageCode()
        {
            return languageCode;
        }
        internal void SetLanguageCode(LanguageCode value)
        {
            languageCode = value;
        }
        internal short GetLeading()
        {
            return leading;
        }
        internal void SetLeading(short value)
        {
            leading = value;
        }
        internal short GetDescent()
        {
            return descent;
        }
        internal void SetDescent(short value)
        {
            descent = value;
        }
        internal short GetAscent()
        {
            return ascent;
        }
        internal void SetAscent(short value)
        {
            ascent = value;
        }
        internal bool GetFlagsAnsi()
        {
            return flagsAnsi;
        }
        internal void SetFlagsAnsi(bool value)
        {
            flagsAnsi = value;
        }
        internal bool GetFlagsItalic()
        {
            return flagsItalic;
        }
        internal void SetFlagsItalic(bool value)
        {
            flagsItalic = value;
        }
        internal bool GetFlagsBold()
        {
            return flagsBold;
        }
        internal void SetFlagsBold(bool value)
        {
            flagsBold = value;
        }
        internal bool GetFlagsWideCodes()
        {
            return flagsWideCodes;
        }
        internal void SetFlagsWideCodes(bool value)
        {
            flagsWideCodes = value;
        }
        internal bool GetFlagsUnicode()
        {
            return flagsUnicode;
        }
        internal void SetFlagsUnicode(bool value)
        {
            flagsUnicode = value;
        }
        public ushort CharacterId
        {
            get
            {
                return characterId;
            }
            set
            {
                characterId = value;
            }
        }
        internal GlyphList GetGlyphs()
        {
            return glyphs;
        }
        internal KerningTable GetKerningTable()
        {
            return kerningTable;
        }
        internal GlyphBoundsTable GetGlyphBounds()
        {
            return glyphBounds;
        }
        internal string GetFontName()
        {
            return fontName;
        }
        internal void SetFontName(string value)
        {
            fontName = value;
        }
        internal AdvanceTable GetAdvanceTable()
        {
            return advanceTable;
        }
        #endregion
        #region Overrides
        internal override void ReadData(byte headerByte, BinaryTagReader reader)
        {
            TagContext context = new TagContext();
            // The tag header has to be consumed before the character id, because every field read
            // below follows it in sequence.
            context.ReadHeader(reader);
            characterId = reader.ReadUInt16();
            bool hasLayout = reader.ReadBoolean();
            flagsBold = reader.ReadBoolean();
            flagsItalic = reader.ReadBoolean();
            flagsAnsi = reader.ReadBoolean();
            // The wide-offset and wide-code flags only steer this parse and are not kept;
            // UpdateData works them out again from the glyph data and the version.
            bool wideOffsets = reader.ReadBoolean();
            bool wideCodes = reader.ReadBoolean();
            flagsWideCodes = reader.ReadBoolean();
            flagsUnicode = reader.ReadBoolean();
            //SWF6+
            languageCode = (LanguageCode)reader.ReadByte();
            byte nameLength = reader.ReadByte();
            fontName = reader.ReadFixedString(nameLength);
            // With a glyph count of zero, the offset table, the glyph data and the layout tables
            // are all skipped, but the code table offset below is still read.
            ushort glyphCount = reader.ReadUInt16();
            if (glyphCount > 0)
            {
                // character offset table...
                uint[] offsetTable = new uint[glyphCount];
                // Each offset is read at 4 bytes when wideOffsets is set and at 2 bytes otherwise,
                // so the reader lands on the code table offset.
                for (int index = 0; index < glyphCount; index++)
                {
                    if (wideOffsets)
                    {
                        offsetTable[index] = reader.ReadUInt32();
                    }
                    else
                    {
                        offsetTable[index] = reader.ReadUInt16();
                    }
                }
            }
            // The code table offset is always present, and its width follows the same wideOffsets
            // flag as the table entries.
            if (wideOffsets)
            {
                reader.ReadUInt32();
            }
            else
            {
                reader.ReadUInt16();
            }
            if (glyphCount > 0)
            {
                // The code width must be set on the glyph list before it reads, so that each glyph
                // code is taken at the right size.
                glyphs.SetWideCodes(wideCodes);
                glyphs.ReadData(reader, glyphCount);
            }
            // Ascent, descent and leading are read whenever the layout flag is set, but the
            // advance, kerning and bounds tables only when there are glyphs to index.
            if (hasLayout)
            {
                ascent = reader.ReadInt16();
                descent = reader.ReadInt16();
                leading = reader.ReadInt16();
                if (glyphCount > 0)
                {
                    advanceTable.ReadData(reader, glyphCount);
                    kerningTable.ReadData(reader, glyphCount);
                    glyphBounds.ReadData(reader, wideCodes);
                }
            }
        }
        /// <summary>
        /// Calculates the size of the byte array gleaned by this FontTag when the UpdateData() method was called
        /// </summary>
        /// <returns></returns>
        internal int ComputeSize(byte version)
        {
            bool wideOffsets = UseWideOffsets();
            // For example, the name "Arial" with 10 glyphs and narrow offsets gives 5 + 5 + 2 + 20
            // + 2 = 34 bytes, before glyph data and layout are added.
            int size = 5; //id, flags, language code and name length, not the name itself
            if (fontName != null)
            {
                size += fontName.Length;
            }
            // These 2 bytes hold the ushort glyph count written ahead of the offset table.
            size += 2; //offset count
            int glyphCount = GetGlyphCount();
            if (glyphCount > 0)
            {
                if (wideOffsets)
                {
                    size += glyphCount * 4; //4 bytes per offset if wide offsets
                }
                else
                {
                    size += glyphCount * 2; //otherwise, 2 bytes per offset
                }
            }
            if (wideOffsets)
            {
                size += 4; //codeTableOffset
            }
            else
            {
                size += 2;
            }
            if (glyphs != null)
            {
                size += glyphs.CalculateSize();
            }
            if (HasLayout())
            {
                // The 6 bytes are the three 16-bit metrics: ascent, descent and leading.
                size += 6;
                size += advanceTable.CalculateSize();
                size += kerningTable.CalculateSize();
                // From version 7 on, UpdateData writes a 2-byte empty bounds table instead of the
                // real one, so only 2 bytes are counted here.
                size += version >= 7 ? 2 : glyphBounds.CalculateSize(); // version 7 and later write it empty
            }
            return size;
        }
		internal override void UpdateData(byte version)
        {
            // Below version 2 the method returns at once and TagData is left unchanged.
            if (version < 2)
            { // early versions didn't support it
                return;
            }
            bool wideOffsets = UseWideOffsets();
            bool hasLayout = HasLayout();
            // From version 6 on, codes are always wide; before that they are wide only when the
            // ANSI flag is off. For example, version 5 with flagsAnsi true gives narrow codes.
            bool wideCodes = UseWideCodes(version);
            if (glyphs != null)
            {
                // The code width is applied before ComputeSize runs on the header line below, so
                // the glyph list's CalculateSize matches the width WriteData will later use.
                glyphs.SetWideCodes(wideCodes);
            }
            MemoryStream stream = new MemoryStream();
            BinaryTagWriter writer = new BinaryTagWriter(stream);
            // The header length is taken from ComputeSize, so any field added to the write
            // sequence below must also be counted there.
            TagContext context = new TagContext(base.GetTagType(), ComputeSize(version));
            context.WriteHeader(writer);
            writer.Write(characterId);
            //flags
            writer.WriteBit(hasLayout);
            writer.WriteBit(flagsBold);
            writer.WriteBit(flagsItalic);
            writer.WriteBit(flagsAnsi);
            writer.WriteBit(wideOffsets);
            writer.WriteBit(wideCodes);
            writer.WriteBit(flagsWideCodes);
            writer.WriteBit(flagsUnicode);
            // Before version 6 a zero byte still takes the language slot, so the byte layout stays
            // the same across versions.
            if (version >= 6)
            {
                writer.Write((byte)languageCode);
            }
            else
            {
                writer.Write((byte)0);
            }
            // A null name is written as an empty string with length 0.
            writer.Write((byte)(fontName ?? "").Length);
            writer.WriteString(fontName ?? "");
            int glyphCount = GetGlyphCount();
            writer.Write((ushort)glyphCount);
            // This position marks where the offset table starts; it is passed to glyphs.WriteData
            // together with the offset width.
            int offsetPosition = (int)writer.BaseStream.Position;
            if (glyphCount > 0)
            {
                // character offset table...
                for (int index = 0; index < glyphCount; index++)
                {
                    // Each slot is reserved with zeros at the chosen width, 4 bytes when wide and
                    // 2 bytes when narrow.
                    if (wideOffsets)
                    {
                        writer.Write(0u);
                    }
                    else
                    {
                        writer.Write((ushort)0);
                    }
                }
            }
            // "code table offset (ignores truncation in offset table)"
            if (wideOffsets)
            {
                writer.Write(0u);
            }
            else
            {
                writer.Write((ushort)0);
            }
            if (glyphCount > 0)
            {
                glyphs.WriteData(writer, offsetPosition, wideOffsets);
            }
            if (hasLayout)
            {
                writer.Write(ascent);
                writer.Write(descent);
                writer.Write(leading);
                if (glyphCount > 0)
                {
                    advanceTable.WriteData(writer);
                    kerningTable.WriteData(writer);
                    // From version 7 on, two zero bytes stand in for the bounds table; earlier
                    // versions write the full table.
                    if (version >= 7)
                    {
                        // empty table - 2 bytes
                        writer.Write((ushort)0);
                    }
                    else
                    {
                        glyphBounds.WriteData(writer);
                    }
                }
            }
            // The writer is flushed so all pending bytes reach the stream before the tag end is
            // written and the stream is copied into TagData.
            writer.Flush();
            SwfBaseTag.WriteTagEnd(stream, writer, context);
            TagData = stream.ToArray();
        }
        /// <summary>
        /// Serializes the object to a provided xml writer
        /// </summary>
        /// <param name="writer">provided xml writer</param>
        public override void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(StringDecoder.Decode("RABlAGYAaQBuAGUARgBvAG4AdAAyAFQAYQBnAA=="));
            writer.WriteAttributeString(StringDecoder.Decode("RgBvAG4AdABJAGQA"), characterId.ToString());
            // The code width is read back from the glyph list, as last set by ReadData or
            // UpdateData, because no version is available here.
            bool wideCodes = glyphs.GetWideCodes();
            bool wideOffsets = UseWideOffsets();
            bool hasLayout = HasLayout();
            writer.WriteElementString(StringDecoder.Decode(""), hasLayout.ToString());
            writer.WriteElementString(StringDecoder.Decode(""), flagsBold.ToString());
            writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABGAGwAYQBnAHMAQQBOAFMASQA="), flagsAnsi.ToString());
            writer.WriteElementString(StringDecoder.Decode(""), wideOffsets.ToString());
            writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABGAGwAYQBnAHMAVwBpAGQAZQBDAG8AZABlAHMA"), wideCodes.ToString());
            writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABGAGwAYQBnAHMASQB0AGEAbABpAGMA"), flagsWideCodes.ToString());
            writer.WriteElementString(StringDecoder.Decode(""), flagsUnicode.ToString());
            writer.WriteElementString(StringDecoder.Decode(""), ((object)languageCode).ToString());
            writer.WriteElementString(StringDecoder.Decode(""), fontName.Length.ToString());
            writer.WriteElementString(StringDecoder.Decode(""), fontName.ToString());
            if (glyphs != null)
            {
                glyphs.Serialize(writer);
            }
            // Metrics, the advance count and the kerning and bounds tables are only emitted when
            // HasLayout finds a layout value.
            if (hasLayout)
            {
                writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABBAHMAYwBlAG4AdAA="), ascent.ToString());
                writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABEAGUAcwBjAGUAbgB0AA=="), descent.ToString());
                writer.WriteElementString(StringDecoder.Decode(""), leading.ToString());
                writer.WriteElementString(StringDecoder.Decode("RgBvAG4AdABBAGQAdgBhAG4AYwBlAFQAYQBiAGwAZQA="), advanceTable.Count.ToString());
                kerningTable.Serialize(writer);
                glyphBounds.Serialize(writer);
            }
            writer.WriteEndElement();
        }
        #endregion
        #region Private Methods
        private int GetGlyphCount()
        {
            int count = 0;
            // The constructor always creates glyphs, so the count normally comes from the glyph
            // list; the advance table is only consulted when glyphs is null.
            if (glyphs != null)
            {
                count = glyphs.Count;
            }
            else if (advanceTable != null)
            {
                count = advanceTable.Count;
            }
            return count;
        }
        private bool UseWideCodes(byte version)
        {
            if (version >= 6)
            {
                return true;
            }
            return !flagsAnsi;
        }
        /// <summary>
        /// Layout counts as present if any metric is non-zero or any table has entries. For
        /// example, all metrics at 0 but 3 kerning entries still gives true.
        /// </summary>
        private bool HasLayout()
        {
            // have any optional layout values been set?
            bool hasLayout = false;
            hasLayout = hasLayout || ascent != 0;
            hasLayout = hasLayout || descent != 0;
            hasLayout = hasLayout || leading != 0;
            hasLayout = hasLayout || advanceTable != null && advanceTable.Count > 0;
            hasLayout = hasLayout || kerningTable != null && kerningTable.Count > 0;
            hasLayout = hasLayout || glyphBounds != null && glyphBounds.Count > 0;
            return hasLayout;
        }
        private bool UseWideOffsets()
        {
            bool wideOffsets = false;
            int shapeDataSize = 0;
            shapeDataSize += glyphs.GetShapeDataSize();
            // Two bytes per glyph offset plus the shape data must fit in 16 bits. For example, 100
            // glyphs with 65400 bytes of shape data gives 200 + 65400 = 65600, which is over
            // 65535, so offsets become wide.
            if (glyphs.Count * 2 + shapeDataSize > 65535)
            { //the list of pointer values can't be greater than 65535 (0xFFFF), or the number of indexOffsetTable elements
                wideOffsets = true;
            }
            return wideOffsets;
        } 
        #endregion
    }
}
