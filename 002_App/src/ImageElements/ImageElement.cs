/*
 * Wraps a System.Drawing image as a drawable element whose Size follows the image's width and
 * height whenever the image is set through a constructor or the Image property.
 */
using System.Drawing;
using System.IO;
using TagWriters;
using Geometry;
using System.Runtime.CompilerServices;

namespace ImageElements
{
	internal sealed class ImageElement : g.DrawableBase, ISizable
	{
		private Image image;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageElement()
		{
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageElement(string path)
		{
			image = Image.FromFile(path);
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageElement(Stream stream)
		{
			// Image.FromStream needs the stream kept open for as long as the image is used, so the
			// caller keeps ownership of it.
			image = Image.FromStream(stream);
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ImageElement(Image source)
		{
			image = source;
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Init()
		{
			base.Init();
			UpdateSize();
		}

		[System.ComponentModel.Browsable(true)]
		internal Image Image
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return image;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				image = value;
				UpdateSize();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSize()
		{
			// With no image, Size is left as it was, so the parameterless constructor and setting
			// Image to null keep the previous or default size.
			if (image != null)
			{
				Size = new Size(image.Width, image.Height);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Compile(TagWriterBase writer)
		{
			writer.Visit(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return null;
		}
	}
}
