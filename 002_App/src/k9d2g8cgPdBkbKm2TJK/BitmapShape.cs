using System.Drawing;
using System.Runtime.CompilerServices;
using ah;
using App.ShapeData;
using ci7qmHrxhQSsL0ETC3B;
using dn;
using EndShapes;
using GCepuF1CVHTNGsGjMrE;
using j6ijDNjxnyarhpxCYDG;
using kPu9ZXcXMJ1DbaV6HvX;
using LqnXFR2oGF9O3AiCosh;
using mrbMVvrVahCfkbob2Cu;
using nJ5Gr8rZLJ3FosRtCxR;
using qhCZq8dRV7AYovMq0a;
using Shapes.FillStyles;
using vcuaMGUgnJaZHa49hVZ;

namespace k9d2g8cgPdBkbKm2TJK
{
	/// <summary>
	/// A picture: its image as a bitmap character (made by the bitmap tag factory) and a
	/// rectangle over the element's bounds filled with that bitmap, placed at the element's
	/// depth. The bitmap is stretched over the rectangle, or, when scale factors are given,
	/// drawn at that many image pixels per point.
	/// </summary>
	internal class BitmapShape : ConvertedElement
	{
		private readonly DefineFontTag bitmapTag;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BitmapShape(BitmapKind kind, TransitionContext context, Rectangle bounds, string path, bool removedByNextStep)
			: this(kind, context, bounds, path, removedByNextStep, null)
		{
		}

		/// <summary>
		/// A picture from an image file. <paramref name="scale"/> holds the image pixels per
		/// point across and down (an image exported at 1.5 times its size has 1.5).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BitmapShape(BitmapKind kind, TransitionContext context, Rectangle bounds, string path, bool removedByNextStep, float[] scale)
			: base(CharacterKind.Bitmap, new NodeComparer(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom), context, removedByNextStep)
		{
			// The pixels are copied into the tag at once, so the file is not kept open.
			using (Image image = Image.FromFile(path))
			{
				this.bitmapTag = this.CreateShape(kind, image, scale);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BitmapShape(BitmapKind kind, TransitionContext context, Rectangle bounds, Image image, bool removedByNextStep)
			: base(CharacterKind.Bitmap, new NodeComparer(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom), context, removedByNextStep)
		{
			this.bitmapTag = this.CreateShape(kind, image, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private BitmapShape(BitmapShape original)
			: base(CharacterKind.Bitmap, new NodeComparer(), original.nb(), original.mcXrVZIlhH())
		{
			this.bitmapTag = original.bitmapTag;
		}

		/// <summary>
		/// Makes the bitmap tag (its id taken first) and the bitmap-filled rectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DefineFontTag CreateShape(BitmapKind kind, Image image, float[] scale)
		{
			this.SetBitmapId(this.nb().qbPrl7uof());
			DefineFontTag bitmap = FontFactory.KYWrAUXif(image, this.GetBitmapId());

			NodeComparer bounds = this.pgCjlOVaU();
			int width = bounds.GetRight() - bounds.GetLeft();
			int height = bounds.GetBottom() - bounds.GetTop();
			double scaleX;
			double scaleY;
			if (scale != null && scale.Length >= 2 && scale[0] > 0f && scale[1] > 0f)
			{
				scaleX = 20.0 / scale[0];
				scaleY = 20.0 / scale[1];
			}
			else
			{
				scaleX = image.Width > 0 ? (double)width / image.Width : 20.0;
				scaleY = image.Height > 0 ? (double)height / image.Height : 20.0;
			}

			FillStyleList fillStyles = new FillStyleList();
			fillStyles.AppendFillStyle(new BitmapFill((GradientKind)(byte)kind, this.GetBitmapId(), new TransformMatrix(bounds.GetLeft(), bounds.GetTop(), scaleX, scaleY)));
			PathGeometry path = new PathGeometry();
			path.AddRecord(new MoveRecord(bounds.GetLeft(), bounds.GetTop(), 1));
			path.AddRecord(new LineEdgeRecord(width, 0));
			path.AddRecord(new LineEdgeRecord(0, height));
			path.AddRecord(new LineEdgeRecord(-width, 0));
			path.AddRecord(new LineEdgeRecord(0, -height));
			path.AddRecord(new ShapeEndRecord());
			this.GetShapeTag().SetShapeData(new eScVokHv9yTwtH19ukB.ColorTransform(fillStyles, new LineStyleArray(), path));
			return bitmap;
		}

		/// <summary>
		/// Adds the bitmap and the rectangle, when the picture is not a copy or is the first
		/// step of an effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Commit()
		{
			if (!this.NO3xDyheI())
			{
				if (this.IsFirst() || !this.IsCopy())
				{
					this.W4jnc9Ulc().AddItem(this.bitmapTag);
					this.W4jnc9Ulc().AddItem(this.GetShapeTag());
				}
				this.ss3tLVL5R(true);
			}
		}

		/// <summary>
		/// Notes the rectangle at the picture's depth, taking one from the image range when none
		/// was given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Initialize()
		{
			if (!this.mz())
			{
				if (this.GetDepth() == 0)
				{
					this.SetDepth(this.nb().yk().NextIdFor(IdCategory.Image));
				}
				this.GetDepthEntries().Add(new DepthEntry(this.GetDepth(), this.GetShapeTag().CharacterId));
				this.HtKA9gWBw(true);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Refresh()
		{
			if (this.OwR0OGwPX())
			{
				return;
			}
			this.Commit();
			this.Initialize();
			this.Flush();
			this.tnsE139gP(true);
		}

		/// <summary>
		/// A copy showing the same bitmap and rectangle with the same settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override ConvertedElement Clone()
		{
			BitmapShape copy = new BitmapShape(this);
			this.CopyTo(copy);
			return copy;
		}
	}
}
