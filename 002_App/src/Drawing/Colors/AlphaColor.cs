/*
 * Pairs a separate alpha value, kept within 0 to 255, with a System.Drawing.Color whose own alpha
 * channel is stored as given and never reconciled with it; Clone gives a new object holding both.
 */
namespace Drawing.Colors
{
    internal class AlphaColor
    {
        #region 成员变量
        private int alpha;
        private System.Drawing.Color color;
		#endregion 成员变量


        #region 构造/析构函数

        /// <summary>
        /// Leaves alpha at 0 and color at default(Color), which is Color.Empty, until the setters
        /// fill them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AlphaColor()
		{
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AlphaColor(int alpha, System.Drawing.Color color)
        {
            // Goes through the setter so an out-of-range argument is clamped rather than stored as
            // given.
            set_Alpha(alpha);
            this.color = color;
        }
        #endregion 构造/析构函数



        #region 属性
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int get_Alpha()
        {
            return alpha;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void set_Alpha(int value)
        {
            // Clamps instead of throwing: 300 is stored as 255 and -5 as 0.
            if (value < 0)
                value = 0;
            else if (value > 255)
                value = 255;

            alpha = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal System.Drawing.Color get_Color()
        {
            return color;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void set_Color(System.Drawing.Color value)
        {
            color = value;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal AlphaColor Clone()
        {
			// Rebuilt from its packed ARGB integer, so the copy has the same four channels but no
			// longer carries a known-color name such as Red.
			System.Drawing.Color colorCopy = System.Drawing.Color.FromArgb(color.ToArgb());
			AlphaColor clone = new AlphaColor(alpha, colorCopy);

			return clone;
        }
        #endregion 属性
    }
}
