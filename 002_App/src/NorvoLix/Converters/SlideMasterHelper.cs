namespace NorvoLix.Converters
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>
	/// The footer placeholders of the slide master (date, slide number, footer) and the text each
	/// slide shows in them. Where a master placeholder shape is drawn on a slide, the text
	/// converter replaces its text with the slide's own: the date with the conversion date when it
	/// is a date, the footer with the slide's footer text, the number with the slide's number.
	/// Placeholders are told apart by the names PowerPoint gives them ("Date Placeholder 3",
	/// "Slide Number Placeholder 5", "Footer Placeholder 4").
	/// </summary>
	internal class SlideMasterHelper
	{
		private const string DatePlaceholderName = "Date Placeholder";

		private const string NumberPlaceholderName = "Slide Number Placeholder";

		private const string FooterPlaceholderName = "Footer Placeholder";

		private readonly Slides slides;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SlideMasterHelper(Slides slides)
		{
			this.slides = slides;
		}

		/// <summary>
		/// The number shown on the slide at the 1-based position <paramref name="slideIndex"/> of
		/// the presentation; it counts from the presentation's first slide number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int Format(int slideIndex)
		{
			return this.slides[slideIndex].SlideNumber;
		}

		/// <summary>
		/// Finds the date, slide number and footer placeholders among the master's shapes and
		/// returns their text and the shapes. A placeholder the master lacks leaves its two
		/// arguments as they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadMasterPlaceholders(Master master, ref string dateText, ref string numberText, ref string footerText,
		                                            ref Shape dateShape, ref Shape numberShape, ref Shape footerShape)
		{
			foreach (Shape shape in master.Shapes)
			{
				if (IsPlaceholder(shape, DatePlaceholderName))
				{
					ReadPlaceholder(shape, ref dateText, ref dateShape);
				}
				else if (IsPlaceholder(shape, NumberPlaceholderName))
				{
					ReadPlaceholder(shape, ref numberText, ref numberShape);
				}
				else if (IsPlaceholder(shape, FooterPlaceholderName))
				{
					ReadPlaceholder(shape, ref footerText, ref footerShape);
				}
			}
		}

		/// <summary>
		/// Takes the shape and its text when it has a text frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadPlaceholder(Shape shape, ref string text, ref Shape placeholder)
		{
			string shapeText = GetPlaceholderText(shape);
			if (shapeText != null)
			{
				text = shapeText;
				placeholder = shape;
			}
		}

		/// <summary>
		/// The date text of each slide of the presentation, in slide order: the slide's own date
		/// placeholder text, else the master's. A text that reads as a date is an updating date
		/// field, so it becomes the conversion date (<paramref name="conversionStart"/>) in the
		/// short date format, with the time when the text had one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> CollectSlideLinkNames(Presentation presentation, string masterDateText, DateTime conversionStart)
		{
			List<string> result = new List<string>();
			foreach (Slide slide in presentation.Slides)
			{
				string text = FindSlidePlaceholderText(slide, DatePlaceholderName) ?? masterDateText ?? string.Empty;
				DateTime shown;
				if (DateTime.TryParse(text.Trim(), out shown))
				{
					text = shown.TimeOfDay == TimeSpan.Zero ? conversionStart.ToShortDateString() : conversionStart.ToString("g");
				}
				result.Add(text);
			}
			return result;
		}

		/// <summary>
		/// The footer text of each slide of the presentation, in slide order: the slide's own
		/// footer placeholder text, else the master's.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> CollectSlideNoteNames(Presentation presentation, string masterFooterText)
		{
			List<string> result = new List<string>();
			foreach (Slide slide in presentation.Slides)
			{
				result.Add(FindSlidePlaceholderText(slide, FooterPlaceholderName) ?? masterFooterText ?? string.Empty);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string FindSlidePlaceholderText(Slide slide, string placeholderName)
		{
			foreach (Shape shape in slide.Shapes)
			{
				if (IsPlaceholder(shape, placeholderName))
				{
					string text = GetPlaceholderText(shape);
					if (text != null)
					{
						return text;
					}
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsPlaceholder(Shape shape, string placeholderName)
		{
			return shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder
			       && shape.Name.StartsWith(placeholderName, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The text of a shape with a text frame, null for any other shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetPlaceholderText(Shape shape)
		{
			if (shape.HasTextFrame != Microsoft.Office.Core.MsoTriState.msoTrue)
			{
				return null;
			}
			return shape.TextFrame.TextRange.Text;
		}
	}
}
