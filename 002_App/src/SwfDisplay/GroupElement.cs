/*
 * Builds a grouped display element from a pixel rectangle and a color: the constructor creates a
 * font-entry sprite and an edit-text shape, each given a character ID from the context, and ties
 * the shape to the sprite's ID. Commit adds the shape to the collection from W4jnc9Ulc() while
 * NO3xDyheI() is false. Initialize assigns a depth if none is set and records a depth entry for
 * the shape, and Refresh runs Commit, Initialize and Flush in that order. Clone builds a copy
 * through the same constructor and then overwrites its state with this element's values.
 */
namespace SwfDisplay
{
	using Rectangle = System.Drawing.Rectangle;
	internal class GroupElement : nJ5Gr8rZLJ3FosRtCxR.ConvertedElement
	{
		private bool isActive;
		private bool isSelected;
		/// <summary>
		/// Kept apart from the rectangle passed to the base constructor, which leaves this field at
		/// its default; it changes only through SetBounds or Clone.
		/// </summary>
		private vcuaMGUgnJaZHa49hVZ.NodeComparer bounds;
		private EditTextTags.EditTextTag shape;
		/// <summary>
		/// Its CharacterId becomes the shape's font ID, so the sprite must exist before the shape
		/// is built.
		/// </summary>
		private bk.FontEntry sprite;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GroupElement(mrbMVvrVahCfkbob2Cu.CharacterKind kind, j6ijDNjxnyarhpxCYDG.TransitionContext context, Rectangle rect, App.Versioning.ColorTransform color, int depth, bool cloned)
			: base(kind, new vcuaMGUgnJaZHa49hVZ.NodeComparer(rect.Left, rect.Top, rect.Right, rect.Bottom), context, cloned)
		{
			// The ColorTransform components go into the ArgbColor in the order Major, Minor,
			// Build, Revision; E2diGEW88 is read for the shape's text color only after this call.
			ne(new rjJaJMAc3JMGa8Efmvi.ArgbColor(color.Major(), color.Minor(), color.Build(), color.Revision()));
			GroupElement spriteOwner = this;
			bk.FontEntry newSprite = new bk.FontEntry();
			newSprite.CharacterId = context.qbPrl7uof();
			newSprite.auv((JK32M2ZkqloGi1BSBKN.SpriteState)(1));
			spriteOwner.sprite = newSprite;
			GroupElement shapeOwner = this;
			EditTextTags.EditTextTag newShape = new EditTextTags.EditTextTag();
			// Shape bounds are the rectangle scaled by 20 on every edge, so 2, 3, 10, 8 becomes
			// 40, 60, 200, 160, while the base keeps the unscaled values.
			newShape.SetBounds(
			    new vcuaMGUgnJaZHa49hVZ.NodeComparer(
			        rect.Left * 20,
			        rect.Top * 20,
			        rect.Right * 20,
			        rect.Bottom * 20));
			newShape.CharacterId = context.qbPrl7uof();
			newShape.SetFontId(sprite.CharacterId);
			newShape.SetTextColor(E2diGEW88());
			shapeOwner.shape = newShape;
			this.rTITuFTud(depth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsActive()
		{
			return this.isActive;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetIsActive(bool value)
		{
			this.isActive = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsSelected()
		{
			return this.isSelected;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetIsSelected(bool value)
		{
			this.isSelected = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal vcuaMGUgnJaZHa49hVZ.NodeComparer Bounds()
		{
			return this.bounds;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetBounds(vcuaMGUgnJaZHa49hVZ.NodeComparer value)
		{
			this.bounds = value;
		}
		/// <summary>
		/// Shape and Sprite return the objects built by the constructor until SetShape or SetSprite
		/// replaces them, as Clone does.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal EditTextTags.EditTextTag Shape()
		{
			return this.shape;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetShape(EditTextTags.EditTextTag value)
		{
			this.shape = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal bk.FontEntry Sprite()
		{
			return this.sprite;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetSprite(bk.FontEntry value)
		{
			this.sprite = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Commit()
		{
			// The shape is added only while NO3xDyheI() is false, and ss3tLVL5R(true) is called
			// after the add.
			if (!NO3xDyheI())
			{
				W4jnc9Ulc().AddItem(this.shape);
				this.ss3tLVL5R(true);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Initialize()
		{
			// While GetDepth() is still 0, a value is taken from category 7 for a selected group,
			// otherwise from category 2.
			if (this.GetDepth() == 0)
			{
				this.SetDepth(this.isSelected ? this.nb().yk().NextIdFor((GCepuF1CVHTNGsGjMrE.IdCategory)(7)) : this.nb().yk().NextIdFor((GCepuF1CVHTNGsGjMrE.IdCategory)(2)));
			}
			// This runs on every call, so each Initialize adds another entry pairing the depth
			// with the shape's CharacterId.
			this.GetDepthEntries().Add(
			    new ci7qmHrxhQSsL0ETC3B.DepthEntry(
			        this.GetDepth(),
			        this.shape.CharacterId));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Refresh()
		{
			// Nothing happens once OwR0OGwPX() is true. Otherwise the element commits, initializes,
			// flushes, then passes true to tnsE139gP.
			if (this.OwR0OGwPX())
			{
				return;
			}
			// Commit runs before Initialize, so the shape is added before its depth entry is
			// recorded.
			this.Commit();
			this.Initialize();
			this.Flush();
			this.tnsE139gP(true);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override nJ5Gr8rZLJ3FosRtCxR.ConvertedElement Clone()
		{
			GroupElement obj;
			// The constructor still calls qbPrl7uof twice on the shared context and builds its own
			// sprite and shape, which SetSprite and SetShape below replace with this element's.
			GroupElement copy = new GroupElement((mrbMVvrVahCfkbob2Cu.CharacterKind)(1), this.nb(), default(Rectangle), new App.Versioning.ColorTransform(0, 0, 0, 0), this.T9YwrA5Kp(), true);
			copy.SetIsCopy(this.IsCopy());
			copy.RarlOIk7g(this.pgCjlOVaU());
			copy.bounds = Bounds();
			// Replaces the zero color that the constructor set.
			copy.ne(this.E2diGEW88());
			copy.eggrNKdSAx(this.Crqrf4gD5R());
			// With the depth copied, Initialize on the copy keeps it instead of taking a new
			// value, unless the depth is 0.
			copy.SetDepth(this.GetDepth());
			copy.SetSprite(this.Sprite());
			copy.ybuV72wh2(this.vHaMSQLKu());
			copy.uZJrXEwbhf(this.EsFrtCjfyE());
			copy.SetShape(this.Shape());
			copy.E5Kryth5gw(this.RRAznZ0eK());
			copy.B9Ws0xDHK(this.EtAqpRbBW());
			copy.rTITuFTud(this.T9YwrA5Kp());
			copy.isActive = this.isActive;
			obj = copy;
			return obj;
		}
	}
}
