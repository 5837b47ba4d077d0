using System;
using av;
using BgK5djXYPkBISXSToiS;
using m;
using sN6ILhXOQETuZ0xK8YS;
using ylTBNlXIn3XLgMoSEnH;
using ie86LMozCsQZDMvZiAi;
using Qp9tqtoG2sXtZc8JQGq;

namespace EditTextTags
{
    class EditTextTag
        : ExportBase, ICharacterDefinition
    {
        private ushort characterId;
        private Bounds bounds;


        // control flags
        private Boolean multiline;
        private Boolean password;
        private Boolean readOnly;
        private Boolean autoSize;
        private Boolean selectable;
        private Boolean border;
        private Boolean autoKern;
        private Boolean html;
        private Boolean useOutlines;


        ushort fontId;
        ushort fontHeight;


        ZhlP56XPu36TsMZUBoE.Kk5yPXXr4k5Q13W4ZRk textColor; // optional
        ushort maxLength; // optional
        byte alignment; // optional
        ushort leftMargin; // optional
        ushort rightMargin; // optional
        ushort indent; // optional
        ushort leading; // optional

        string variableName;
        string initialText;

        internal EditTextTag()
            : base()
        {
            InitFields();
        } // EditTextTag

        protected void InitFields()
        {
            to = 37;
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
        internal Bounds GetMatrix()
        {
            return bounds;
        }

        internal void SetBounds( Bounds c )
        {
            bounds = c;
        }

        internal ZhlP56XPu36TsMZUBoE.Kk5yPXXr4k5Q13W4ZRk GetTextColor()
        {
            return textColor;
        }

        internal void SetTextColor( ZhlP56XPu36TsMZUBoE.Kk5yPXXr4k5Q13W4ZRk c )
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

        internal Boolean IsSelectable()
        {
            return selectable;
        }

        internal void SetSelectable( Boolean c )
        {
            selectable = c;
        }

        internal Boolean IsBorder()
        {
            return border;
        }

        internal void SetBorder( Boolean c )
        {
            border = c;
        }

        internal Boolean IsAutoKern()
        {
            return autoKern;
        }

        internal void SetAutoKern( Boolean c )
        {
            autoKern = c;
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
            return ( maxLength != 0 );
        } // HasMaxLength

        private Boolean HasInitialText()
        {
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

        internal override void ReadData( byte ver, DataReader sr )
        {
            SwfDataWriter sti = new SwfDataWriter();
            sti.tQp2FZlGQ( sr );
            characterId = sr.ReadUInt16();
            bounds = new Bounds();
            bounds.Ip7cwIMdi( sr );

            System.Collections.BitArray flags;
            Boolean hasText, hasTextColor, hasMaxLength, hasFont, hasLayout;

            flags = j8n3vvXf5mgqpxyayRS.auo( new byte[] { sr.ReadByte() } );
            hasText = flags.Get( 0 );
            multiline = flags.Get( 1 );
            password = flags.Get( 2 );
            readOnly = flags.Get( 3 );
            autoSize = flags.Get( 4 );
            hasTextColor = flags.Get( 5 );
            hasMaxLength = flags.Get( 6 );
            hasFont = flags.Get( 7 );

            flags = j8n3vvXf5mgqpxyayRS.auo( new byte[] { sr.ReadByte() } );
            selectable = flags.Get( 1 );
            hasLayout = flags.Get( 2 );
            border = flags.Get( 3 );
            autoKern = flags.Get( 4 );
            html = flags.Get( 6 );
            useOutlines = flags.Get( 7 );

            if ( hasFont )
            {
                fontId = sr.ReadUInt16();
                fontHeight = sr.ReadUInt16(); 
            }
            if ( hasTextColor )
            {
                textColor = new ZhlP56XPu36TsMZUBoE.Kk5yPXXr4k5Q13W4ZRk();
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
            variableName = sr.ReadString();
            if ( hasText )
            {
                initialText = sr.ReadString();
            }
        } // ReadData

        internal int GetLength()
        {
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
                bytes += textColor.nAvQdTRKXo();
            }
            if ( HasMaxLength() )
            {
                bytes += 2;
            }
            if ( HasLayout() )
            {
                bytes += ( 1 + 2 + 2 + 2 + 2 );
            }
            bytes += variableName.Length + 1;

            if ( HasInitialText() )
            {
                bytes += initialText.Length + 1;
            }

            return bytes;
        } // GetLength

        internal override void UpdateData( byte swfVersion )
        {
            if ( swfVersion < 4 )
            {
                return;
            }

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            BinaryDataWriter bw = new BinaryDataWriter( ms );

            SwfDataWriter sti = new SwfDataWriter( base.tQp2FZlGQ(), GetLength() );
            sti.CDOOjmOVV = true;
            sti.agi( bw );

            bw.Write( characterId );
            bounds.CYceF4wgT( bw );

            // flags
            bw.Ip7cwIMdi();
            if ( initialText != null && initialText.Length > 0 )
            {
                bw.nF7mO5KJa( true );
            }
            else
            {
                bw.nF7mO5KJa( false );
            }
            bw.nF7mO5KJa( multiline );

            bw.nF7mO5KJa( password );
            bw.nF7mO5KJa( readOnly );
            bw.nF7mO5KJa( autoSize );
            if ( textColor != null )
            {
                bw.nF7mO5KJa( true );
            }
            else
            {
                bw.nF7mO5KJa( false );
            }
            bw.nF7mO5KJa( HasMaxLength() );
            bw.nF7mO5KJa( HasFont() );

            bw.Ip7cwIMdi();
            bw.nF7mO5KJa( false );

            bw.nF7mO5KJa( selectable );
            bw.nF7mO5KJa( HasLayout() );
            bw.nF7mO5KJa( border );
            bw.nF7mO5KJa( autoKern );
            bw.nF7mO5KJa( false );

            bw.nF7mO5KJa( html );
            bw.nF7mO5KJa( useOutlines );

            // optional data
            if ( HasFont() )
            {
                bw.Write( fontId );
                bw.Write( fontHeight );
            }

            if ( HasTextColor() )
            {
                textColor.d8pQ56ph1D( bw );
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

            bw.bdf( variableName );

            if ( HasInitialText() )
            {
                bw.CDOOjmOVV( initialText );
            }

            bw.Flush();

            // do the actual writing
            ExportBase.Ip7cwIMdi( ms, bw, sti );

            // save our tag data
            tn = ms.ToArray();
        } // UpdateData

        public override void Serialize( System.Xml.XmlWriter writer )
        {
            writer.WriteStartElement( StringDecoder.le( "RABlAGYAaQBuAGUARQBkAGkAdABUAGUAeAB0AFQAYQBnAA==" ) );
            writer.WriteElementString( StringDecoder.le( "QwBoAGEAcgBhAGMAdABlAHIASQBkAA==" ), characterId.ToString() );

            bounds.Serialize( writer );

            writer.WriteElementString( StringDecoder.le( "VwBvAHIAZABXAHIAYQBwAA==" ), multiline.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), password.ToString() );
            writer.WriteElementString( StringDecoder.le( "UABhAHMAcwB3AG8AcgBkAA==" ), readOnly.ToString() );
            writer.WriteElementString( StringDecoder.le( "UgBlAGEAZABPAG4AbAB5AA==" ), autoSize.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasMaxLength().ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasFont().ToString() );
            writer.WriteElementString( StringDecoder.le( "QQB1AHQAbwBTAGkAegBlAA==" ), selectable.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), HasLayout().ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), border.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), autoKern.ToString() );
            writer.WriteElementString( StringDecoder.le( "SAB0AG0AbAA=" ), html.ToString() );
            writer.WriteElementString( StringDecoder.le( "" ), useOutlines.ToString() );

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

            writer.WriteElementString( StringDecoder.le( "" ), variableName.ToString() );


            if ( HasInitialText() )
            {
                writer.WriteElementString( StringDecoder.le( "SQBuAGkAdABpAGEAbABUAGUAeAB0AA==" ), initialText.ToString() );
            }

            writer.WriteEndElement();
        } // Serialize
    } // class EditTextTag
}
