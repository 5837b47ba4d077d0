/*
 * Describes a stroke by color, thickness and dash pattern. Both constructors call Init first,
 * which sets black, 1.0 and StrokeDash.Solid, and then overwrite the fields they receive. The
 * two-argument form therefore always ends with a solid dash. Afterwards each value can be changed
 * through its setter.
 */
namespace Drawing.Styles
{
    internal class PenStyle
    {
        #region 成员变量
        private System.Drawing.Color color;
        private double thickness;

        private StrokeDash dash;
		#endregion 成员变量


        #region 构造/析构函数

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal PenStyle(
			System.Drawing.Color color,
			double thickness
			)
		{
			// Init must run before the assignments below; calling it after them would reset the
			// passed color and thickness to black and 1.0.
			Init();
			
			this.color = color;
			this.thickness = thickness;
		}


		
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal PenStyle(
			System.Drawing.Color color,
			double thickness,
			StrokeDash dash
			)
		{
			// All three Init defaults are replaced below, so the result depends only on the
			// arguments.
			Init();
			
			this.color = color;
			this.thickness = thickness;
            this.dash = dash;
		}



        /// <summary>
        /// Shared by both constructors so the defaults are set in one place; it is private and is
        /// called only during construction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Init()
        {
            this.color = System.Drawing.Color.Black;
            this.thickness = 1.0;
            this.dash = StrokeDash.Solid;
        }
        #endregion 构造/析构函数



        #region 属性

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
        internal double get_Thickness()
        {
            return thickness;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void set_Thickness(double value)
        {
            // Stored as given with no range check, so a zero or negative value is kept.
            thickness = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StrokeDash get_Dash()
        {
            return dash;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void set_Dash(StrokeDash value)
        {
            dash = value;
        }
        #endregion 属性
    }
}
