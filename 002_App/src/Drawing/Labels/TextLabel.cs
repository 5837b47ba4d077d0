/*
 * Holds a font, a TextFormat and an enabled flag for a text label, and builds one from three kinds
 * of source object by copying their Font and Format. Only FromRecord copies an enabled flag.
 * Labels from FromSummary or FromDetail keep the field's default of false.
 */
namespace Drawing.Labels
{
	internal class TextLabel
	{
		#region 成员变量
		private System.Drawing.Font font;
		private TextFormat format;
		private bool isEnabled;
		#endregion 成员变量



		#region 构造/析构函数
        /// <summary>
        /// font is null and isEnabled is false until the setters or one of the factory methods
        /// below assign them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextLabel()
		{
		}
		#endregion 构造/析构函数



		#region 属性

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool get_IsEnabled()
		{
            return isEnabled;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void set_IsEnabled(bool value)
		{
            isEnabled = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal System.Drawing.Font get_Font()
		{
            return font;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void set_Font(System.Drawing.Font value)
		{
            font = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TextFormat get_Format()
		{
            return format;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void set_Format(TextFormat value)
		{
            format = value;
		}
		#endregion 属性


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TextLabel FromRecord(SourceRecord record)
		{
			TextLabel label = new TextLabel();
			// Stores the Font reference the record returns without cloning it, so the label and
			// the record may point at one Font object.
			label.set_Font(record.Font);
			label.set_Format(record.Format);
			label.set_IsEnabled(record.IsEnabled);
			return label;
		}



		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TextLabel FromSummary(Data.Summaries.TextElement element)
		{
			TextLabel label = new TextLabel();
			label.set_Font(element.Font);
			label.set_Format(element.Format);
			// IsEnabled is never set here, so the returned label reports false whatever the
			// element holds.
			return label;
		}

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TextLabel FromDetail(DetailRecord detail)
		{
			TextLabel label = new TextLabel();
			label.set_Font(detail.Font);
			label.set_Format(detail.Format);
			// As in FromSummary, only font and format are copied, and IsEnabled stays false.
			return label;
		}
	}
}
