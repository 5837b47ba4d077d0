/*
 * Holds the fields of an edit-text tag and moves them between three forms: ReadData parses them
 * from a BinaryDataReader, UpdateData writes them into a byte buffer whose body size comes from
 * GetLength, and Serialize writes them as XML elements. Two flag bytes decide which optional
 * groups appear (font, text color, maximum length, layout, initial text). When writing, the
 * private Has* checks rebuild those flags from the field values, so a zero or null field counts as
 * absent. Reading and writing keep the same order: character id, bounds, two flag bytes, font,
 * color, maximum length, layout, variable name and initial text.
 */
using System;
using vcuaMGUgnJaZHa49hVZ;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using sN6ILhXOQETuZ0xK8YS;
using BinaryIO;
using r;
using CharacterRefs;

namespace EditTextTags
{
    class EditTextTag
        : DefineFontTag, ICharacterIdentity
    {
        /// <summary>
        /// Written first after the tag header and exposed through CharacterId.
        /// </summary>
        private ushort characterId;
        /// <summary>
        /// ReadData always creates this; UpdateData and Serialize call into it directly, so it must
        /// be set, through SetBounds or ReadData, before either is used.
        /// </summary>
        private NodeComparer bounds;


        // control flags
        private Boolean wordWrap;
        private Boolean multiline;
        private Boolean password;
        private Boolean readOnly;
        private Boolean autoSize;
        private Boolean noSelect;
        private Boolean border;
        private Boolean html;
        private Boolean useOutlines;


        /// <summary>
        /// Read and written only as a pair, and HasFont treats the pair as present only when both
        /// are non-zero. A font id with a height of 0 is therefore neither written nor counted.
        /// </summary>
        ushort fontId;
        ushort fontHeight;


        /// <summary>
        /// Null means no color: nothing is written or counted for it, and the color flag bit is
        /// false.
        /// </summary>
        rjJaJMAc3JMGa8Efmvi.ArgbColor textColor; // optional
        ushort maxLength; // optional
        /// <summary>
        /// alignment through leading form one layout group: if any of the five is non-zero all five
        /// are written (9 bytes), and if all are zero none are.
        /// </summary>
        byte alignment; // optional
        ushort leftMargin; // optional
        ushort rightMargin; // optional
        ushort indent; // optional
        ushort leading; // optional

        /// <summary>
        /// Always written, whatever the flags say; InitFields gives it an empty string so it is not
        /// null after construction.
        /// </summary>
        string variableName;
        /// <summary>
        /// Null means no initial text; an empty string still counts as present and is written with
        /// its terminator.
        /// </summary>
        string initialText;

        internal EditTextTag()
            : base()
        {
            InitFields();
        } // EditTextTag

        /// <summary>
        /// Apart from lf, only variableName gets a starting value here; every other field keeps its
        /// language default of zero, false or null until set or read.
        /// </summary>
        protected void InitFields()
        {
            lf = 37;
            variableName = string.Empty;
        } // InitFields

        #region プロパティ - アクセサ

        internal ushort GetMaxLength()
        {
            return maxLength;
        }

        internal void SetMaxLength( ushort c )
        {
            maxLength = c;
        }

        internal ushort GetLeftMargin()
        {
            return leftMargin;
        }

        internal void SetLeftMargin( ushort c )
        {
            leftMargin = c;
        }

        internal ushort GetRightMargin()
        {
            return rightMargin;
        }

        internal void SetRightMargin( ushort c )
        {
            rightMargin = c;
        }

        internal ushort GetIndent()
        {
            return indent;
        }

        internal void SetIndent( ushort c )
        {
            indent = c;
        }

        internal ushort GetLeading()
        {
            return leading;
        }

        internal void SetLeading( ushort c )
        {
            leading = c;
        }

        internal string GetVariableName()
        {
            return variableName;
        }

        internal void SetVariableName( string c )
        {
            variableName = c;
        }

        internal byte GetAlignmentValue()
        {
            return alignment;
        }

        internal void SetAlignmentValue( byte c )
        {
            alignment = c;
        }

        internal ushort GetFontHeight()
        {
            return fontHeight;
        }

        internal void SetFontHeight( ushort c )
        {
            fontHeight = c;
        }

        internal ushort GetFontId()
        {
            return fontId;
        }

        internal void SetFontId( ushort c )
        {
            fontId = c;
        }

        /// <summary>
        /// 矩形座標
        /// </summary>
        internal NodeComparer GetMatrix()
        {
            return bounds;
        }

        internal void SetBounds( NodeComparer c )
        {
            bounds = c;
        }

        internal rjJaJMAc3JMGa8Efmvi.ArgbColor GetTextColor()
        {
            return textColor;
        }

        internal void SetTextColor( rjJaJMAc3JMGa8Efmvi.ArgbColor c )
        {
            textColor = c;
        }

        internal string GetInitialText()
        {
            return initialText;
        }

        internal void SetInitialText( string c )
        {
            initialText = c;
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
        } // characterId

        // control flags

        internal Boolean IsWordWrap()
        {
            return wordWrap;
        }

        internal void SetWordWrap( Boolean c )
        {
            wordWrap = c;
        }

        internal Boolean IsMultiline()
        {
            return multiline;
        }

        internal void SetMultiline( Boolean c )
        {
            multiline = c;
        }

        internal Boolean IsPassword()
        {
            return password;
        }

        internal void SetPassword( Boolean c )
        {
            password = c;
        }

        internal Boolean IsReadOnly()
        {
            return readOnly;
        }

        internal void SetReadOnly( Boolean c )
        {
            readOnly = c;
        }

        internal Boolean IsAutoSize()
        {
            return autoSize;
        }

        internal void SetAutoSize( Boolean c )
        {
            autoSize = c;
        }

        internal Boolean IsNoSelect()
        {
            return noSelect;
        }

        internal void SetNoSelect( Boolean c )
        {
            noSelect = c;
        }

        internal Boolean IsBorder()
        {
            return border;
        }

        internal void SetBorder( Boolean c )
        {
            border = c;
        }

        internal Boolean IsHtml()
        {
            return html;
        }

        internal void SetHtml( Boolean c )
        {
            html = c;
        }

        internal Boolean IsUseOutlines()
        {
            return useOutlines;
        }

        internal void SetUseOutlines( Boolean c )
        {
            useOutlines = c;
        }

        #endregion

        #region private

        private Boolean HasMaxLength()
        {
            // A maximum length of 0 is treated as absent, so it cannot be written as a value.
            return ( maxLength != 0 );
        } // HasMaxLength

        private Boolean HasInitialText()
        {
            // Only null counts as missing; empty text is still written.
            return ( initialText != null );
        } // HasInitialText

        private Boolean HasFont()
        {
            return ( fontId != 0 && fontHeight != 0 );
        } // HasFont

        private Boolean HasTextColor()
        {
            return ( textColor != null );
        } // HasTextColor

        private Boolean HasLayout()
        {
            return ( ( alignment != 0 ) || ( leftMargin != 0 ) || ( rightMargin != 0 ) || ( indent != 0 ) || ( leading != 0 ) );
        } // HasLayout

        #endregion

        internal override void ReadData( byte ver, BinaryDataReader sr )
        {
            // The header step on sti comes first, because every field below is read strictly in
            // stream order.
            TagWriter sti = new TagWriter();
            sti.rM8Nd2UCf( sr );
            characterId = sr.ReadUInt16();
            bounds = new NodeComparer();
            bounds.Ip7cwIMdi( sr );

            System.Collections.BitArray flags;
            Boolean hasText, hasTextColor, hasMaxLength, hasFont, hasLayout;

            // hasText, hasTextColor, hasMaxLength and hasFont stay local: they only steer the
            // optional reads below, and UpdateData later rebuilds these bits from field values.
            flags = j8n3vvXf5mgqpxyayRS.auo( new byte[] { sr.ReadByte() } );
            hasText = flags.Get( 0 );
            wordWrap = flags.Get( 1 );
            multiline = flags.Get( 2 );
            password = flags.Get( 3 );
            readOnly = flags.Get( 4 );
            hasTextColor = flags.Get( 5 );
            hasMaxLength = flags.Get( 6 );
            hasFont = flags.Get( 7 );

            // Bits 0 and 5 of the second flag byte are not read into any field; UpdateData writes
            // false in both positions.
            flags = j8n3vvXf5mgqpxyayRS.auo( new byte[] { sr.ReadByte() } );
            autoSize = flags.Get( 1 );
            hasLayout = flags.Get( 2 );
            noSelect = flags.Get( 3 );
            border = flags.Get( 4 );
            html = flags.Get( 6 );
            useOutlines = flags.Get( 7 );

            // Each optional group is read only when its flag is set, in the fixed order font,
            // color, maximum length, layout. Fields of a skipped group keep the values they
            // already had.
            if ( hasFont )
            {
                fontId = sr.ReadUInt16();
                fontHeight = sr.ReadUInt16(); 
            }
            if ( hasTextColor )
            {
                textColor = new rjJaJMAc3JMGa8Efmvi.ArgbColor();
                textColor.ReadData( sr );
            }
            if ( hasMaxLength )
            {
                maxLength = sr.ReadUInt16();
            }
            if ( hasLayout )
            {
                alignment = sr.ReadByte();
                leftMargin = sr.ReadUInt16();
                rightMargin = sr.ReadUInt16();
                indent = sr.ReadUInt16();
                leading = sr.ReadUInt16();
            }
            // variableName is read whatever the flags say; the initial text comes last and only
            // when bit 0 of the first flag byte was set.
            variableName = sr.ReadString();
            if ( hasText )
            {
                initialText = sr.ReadString();
            }
        } // ReadData

        internal int GetLength()
        {
            // Starts with 2 bytes for characterId. Example: bounds of B bytes, a font, no color,
            // no maximum length, no layout, variableName "v" and no text gives 2 + B + 2 + 4 + 2 =
            // B + 10.
            int bytes = 2;

            if ( bounds != null )
            {
                bytes += bounds.jKiGX7fFj();
            }
            bytes += 2; // flags

            if ( HasFont() )
            {
                bytes += 4;
            }
            if ( HasTextColor() )
            {
                bytes += textColor.GetSize();
            }
            if ( HasMaxLength() )
            {
                bytes += 2;
            }
            if ( HasLayout() )
            {
                bytes += ( 1 + 2 + 2 + 2 + 2 );
            }
            // Each string is counted as its character count plus one byte for the terminator.
            bytes += variableName.Length + 1;

            if ( HasInitialText() )
            {
                bytes += initialText.Length + 1;
            }

            return bytes;
        } // GetLength

        internal override void UpdateData( byte swfVersion )
        {
            // For versions below 4, the method returns at once and nothing is rebuilt.
            if ( swfVersion < 4 )
            {
                return;
            }

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            BinaryDataWriter bw = new BinaryDataWriter( ms, swfVersion );

            // sti takes base.lg() and GetLength() into the header it writes, so GetLength must
            // count exactly what the writes below produce.
            TagWriter sti = new TagWriter( base.lg(), GetLength() );
            sti.CDOOjmOVV = true;
            sti.eUyfPxISj( bw );

            bw.Write( characterId );
            bounds.CYceF4wgT( bw );

            // flags
            bw.AlignToByte();
            // These bits follow ReadData's first flag byte in order, recomputed from fields: text
            // present, word wrap, multiline, password, read only, color, maximum length, font.
            if ( HasInitialText() )
            {
                bw.WriteBit( true );
            }
            else
            {
                bw.WriteBit( false );
            }
            bw.WriteBit( wordWrap );

            bw.WriteBit( multiline );
            bw.WriteBit( password );
            bw.WriteBit( readOnly );
            if ( textColor != null )
            {
                bw.WriteBit( true );
            }
            else
            {
                bw.WriteBit( false );
            }
            bw.WriteBit( HasMaxLength() );
            bw.WriteBit( HasFont() );

            // AlignToByte starts the second flag byte fresh; the two WriteBit(false) calls fill
            // positions 0 and 5, which ReadData skips.
            bw.AlignToByte();
            bw.WriteBit( false );

            bw.WriteBit( autoSize );
            bw.WriteBit( HasLayout() );
            bw.WriteBit( noSelect );
            bw.WriteBit( border );
            bw.WriteBit( false );

            bw.WriteBit( html );
            bw.WriteBit( useOutlines );

            // optional data
            if ( HasFont() )
            {
                bw.Write( fontId );
                bw.Write( fontHeight );
            }

            if ( HasTextColor() )
            {
                textColor.WriteData( bw );
            }

            if ( HasMaxLength() )
            {
                bw.Write( maxLength );
            }

            if ( HasLayout() )
            {
                bw.Write( alignment );
                bw.Write( leftMargin );
                bw.Write( rightMargin );
                bw.Write( indent );
                bw.Write( leading );
            }

            bw.Write( variableName );

            if ( HasInitialText() )
            {
                bw.Write( initialText );
            }

            // Flush runs before WriteTagEnd, so everything written through bw is already in ms.
            bw.Flush();

            // do the actual writing
            DefineFontTag.WriteTagEnd( ms, bw, sti );

            // save our tag data
            le = ms.ToArray();
        } // UpdateData

        public override void Serialize( System.Xml.XmlWriter writer )
        {
            // Opens one wrapping element that WriteEndElement closes at the end; the bounds' own
            // XML and one element per value are nested inside it.
            writer.WriteStartElement( StringDecoder.le( "RABlAGYAaQBuAGUARQBkAGkAdABUAGUAeAB0AFQAYQBnAA==" ) );
            writer.WriteElementString( StringDecoder.le( "QwBoAGEAcgBhAGMAdABlAHIASQBkAA==" ), characterId.ToString() );

            bounds.Serialize( writer );

            // Values are written as ToString() text. The maximum length, font and layout entries
            // show Has* results rather than flags read from the stream.
            writer.WriteElementString( StringDecoder.le( "VwBvAHIAZABXAHIAYQBwAA==" ), wordWrap.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), multiline.ToString() );
            writer.WriteElementString( StringDecoder.le( "UAUyWLBTemW1KC0QgcTbOW==" ), password.ToString() );
            writer.WriteElementString( StringDecoder.le( "UgBlAGEAZABPAG4AbAB5AA==" ), readOnly.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasMaxLength().ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasFont().ToString() );
            writer.WriteElementString( StringDecoder.le( "QQB1AHQAbwBTAGkAegBlAA==" ), autoSize.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasLayout().ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), noSelect.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), border.ToString() );
            writer.WriteElementString( StringDecoder.le( "SAB0AG0AbAA=" ), html.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), useOutlines.ToString() );

            // Optional values follow the same Has* checks as UpdateData, so absent groups produce
            // no elements.
            if ( HasFont() )
            {
                writer.WriteElementString( StringDecoder.le( "RgBvAG4AdABJAGQA" ), fontId.ToString() );
                writer.WriteElementString( StringDecoder.le( "" ), fontHeight.ToString() );
            }

            if ( HasTextColor() )
            {
                textColor.Serialize( writer );
            }
            if ( HasMaxLength() )
            {
                writer.WriteElementString( StringDecoder.le( "" ), maxLength.ToString() );
            }

            if ( HasLayout() )
            {
                writer.WriteElementString( StringDecoder.le( "" ), alignment.ToString() );
                writer.WriteElementString( StringDecoder.le( "TABlAGYAdABNAGEAcgBnAGkAbgA=" ), leftMargin.ToString() );
                writer.WriteElementString( StringDecoder.le( "UgBpAGcAaAB0AE0AYQByAGcAaQBuAA==" ), rightMargin.ToString() );
                writer.WriteElementString( StringDecoder.le( "SQBuAGQAZQBuAHQA" ), indent.ToString() );
                writer.WriteElementString( StringDecoder.le( "" ), leading.ToString() );
            }

            // If SetVariableName was given null, this ToString call throws a
            // NullReferenceException.
            writer.WriteElementString( StringDecoder.le( "" ), variableName.ToString() );


            if ( HasInitialText() )
            {
                writer.WriteElementString( StringDecoder.le( "SQBuAGkAdABpAGEAbABUAGUAeAB0AA==" ), initialText.ToString() );
            }

            writer.WriteEndElement();
        } // Serialize
    } // class EditTextTag
}
