/*
 * TextNode adds lock, bold, italic, indent level, font name and alignment to its base class
 * u565wbSrwh9a0eHPL3W. Each constructor runs Init first; the text constructors then set
 * base.qb8JvOSAg and call xx, and the font one also sets ENU0jykY2 before that call. Compile hands
 * the node to a ShapeCompiler. Clone builds a new node through the parameterless constructor,
 * passes it to a9TwoeapO, and then copies bold, italic, indent level, font name and alignment.
 */
using ZJWSxdzIfK9h5XtP71;
using System;
using System.Drawing;
using npy3FaShrIBQR8mQ6Kj;

using dd;

namespace TextNodes
{
    internal sealed class TextNode : u565wbSrwh9a0eHPL3W
    {
        //--------------------------
        // private Field
        //--------------------------

        private bool isLocked;
        
        private bool isBold;
        
        private int indentLevel;
        
        private bool isItalic;
        
        /// <summary>
        /// フォント情報
        /// </summary>
        private string fontName;
        
        /// <summary>
        /// テキスト揃え位置
        /// </summary>
        private wp5plkSv8LJeyDQH2xn alignment;


        //--------------------------
        // private Constructers
        //--------------------------
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">テキスト</param>
        internal TextNode(string text)
        {
            // Init comes before the assignments, so the given text, not a default, is what the
            // node holds when xx is called.
            Init();
            base.qb8JvOSAg = text;
            xx();
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <param name="font">フォント</param>
        internal TextNode(string text, Font font)
        {
            Init();
            base.qb8JvOSAg = text;
            ENU0jykY2 = font;
            xx();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>        
        internal TextNode()
        {
            // Sets only the defaults; Clone uses this constructor and fills in the values
            // afterwards.
            Init();
        }


        //--------------------------
        // Override Method
        //--------------------------

        /// <summary>
        /// フィールドの初期化
        /// </summary>
        protected override void Init()
        {
            // The fields below are set after base.Init returns. isLocked is not set here and keeps
            // its language default of false on a new node.
            base.Init();

            isBold = false;
            indentLevel = 0x00;
            isItalic = false;
            fontName = String.Empty;
            alignment = wp5plkSv8LJeyDQH2xn.Left;
        } // Init

        internal override void Compile(ShapeCompiler memory)
        {
            // Compile does no encoding itself; it hands the whole node to memory.Bf675Z0R3g.
            memory.Bf675Z0R3g(this);
        }

        #region プロパティ

        internal bool GetIsLocked()
        {
            return isLocked;
        }

        internal void SetIsLocked(bool c)
        {
            isLocked = c;
        } // IsLocked

        /// <summary>
        /// テキスト揃え位置
        /// </summary>
        internal wp5plkSv8LJeyDQH2xn GetAlignment()
        {
            // Returns Left unless SetAlignment has been called, since Init sets Left.
            return alignment;
        }

        /// <summary>
        /// テキスト揃え位置
        /// </summary>
        internal void SetAlignment(wp5plkSv8LJeyDQH2xn c)
        {
            alignment = c;
        } // Alignment

        /// <summary>
        /// フォント情報
        /// </summary>
        internal string GetFontName()
        {
            return fontName;
        }

        /// <summary>
        /// フォント情報
        /// </summary>
        internal void SetFontName(string c)
        {
            fontName = c;
        } // FontName

        internal int GetIndentLevel()
        {
            return indentLevel;
        }

        internal void SetIndentLevel(int c)
        {
            indentLevel = c;
        } // IndentLevel

        internal bool GetIsBold()
        {
            return isBold;
        }

        internal void SetIsBold(bool c)
        {
            isBold = c;
        } // IsBold

        internal bool GetIsItalic()
        {
            return isItalic;
        }

        internal void SetIsItalic(bool c)
        {
            isItalic = c;
        } // IsItalic

        #endregion


        #region Cloneable メンバ

        public override object Clone()
        {
        	// The copy starts from the parameterless constructor, so Init's defaults remain in any
        	// field not assigned below.
        	TextNode newTag = new TextNode();
            this.a9TwoeapO( newTag );

        	newTag.isBold = isBold;
            newTag.indentLevel = indentLevel;
            newTag.isItalic = isItalic;
            // fontName is copied only when non-null; otherwise the copy keeps the empty string
            // Init gave it.
            if (fontName != null)
            {
                newTag.fontName = (string)fontName.Clone();
            }
            newTag.alignment = alignment;

            return newTag;
        }

        #endregion

    } // TextNode
} // end of namespace
