using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ci7qmHrxhQSsL0ETC3B;
using cTURc7UeyHyldHFlVgX;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using Lists;
using LqnXFR2oGF9O3AiCosh;
using mrbMVvrVahCfkbob2Cu;
using NorvoLix.Converters.Characters;
using Tree.Core;
using vcuaMGUgnJaZHa49hVZ;
using xWWnIcXKqGM271hEwkL;

namespace nJ5Gr8rZLJ3FosRtCxR
{
	/// <summary>
	/// Something converted from a slide that ends up as SWF tags: a picture, a text field, a
	/// button, a group of them, or a placement of one of those on a frame. An element fills its
	/// tag list in three steps, each done once: Commit adds the tags that define its
	/// characters, Initialize notes which characters it places at which depth, and Refresh runs
	/// both and turns the notes into PlaceObject2 tags (Flush). Placed into a frame, the
	/// element runs Refresh and hands its tags to the frame.
	/// </summary>
	internal abstract class ConvertedElement
	{
		private readonly CharacterKind kind;

		private readonly TransitionContext context;

		private readonly bool removedByNextStep;

		private EventfulList tags;

		private readonly List<DepthEntry> depthEntries;

		private readonly Dictionary<ushort, ushort> placedIds;

		private NodeComparer bounds;

		private ushort depth;

		private ushort clipDepth;

		private ushort id;

		private bool isCopy;

		private bool isFirst;

		private bool isLast;

		private bool isCommitted;

		private bool isInitialized;

		private bool isRefreshed;

		private bool isPlaced;

		private rjJaJMAc3JMGa8Efmvi.ArgbColor color;

		private MtkQ65459tmeDsgyXGA.ArgbColor colorTransform;

		private TransformMatrix matrix;

		private int level;

		private int startFrame;

		private int endFrame;

		private ElementTimeline timeline;

		private ShapeCharacter shapeTag;

		private ushort bitmapId;

		private ChainNode frame;

		/// <summary>
		/// An element of the given kind over the given bounds in points (kept in twips). When
		/// <paramref name="removedByNextStep"/> is set, the next animation step removes the
		/// element's depth before it places its own elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConvertedElement(CharacterKind kind, NodeComparer bounds, TransitionContext context, bool removedByNextStep)
		{
			this.kind = kind;
			this.context = context;
			this.removedByNextStep = removedByNextStep;
			this.bounds = new NodeComparer(
				NumericHelper.J5Nf4iR7q(bounds.GetLeft()),
				NumericHelper.J5Nf4iR7q(bounds.GetTop()),
				NumericHelper.J5Nf4iR7q(bounds.GetRight()),
				NumericHelper.J5Nf4iR7q(bounds.GetBottom()));
			this.tags = new EventfulList();
			this.depthEntries = new List<DepthEntry>();
			this.placedIds = new Dictionary<ushort, ushort>();
			this.matrix = new TransformMatrix();
			this.timeline = new ElementTimeline();
		}

		/// <summary>
		/// Adds the tags that define the element's characters, once.
		/// </summary>
		public abstract void Commit();

		/// <summary>
		/// Notes the characters the element places and their depths, once.
		/// </summary>
		public abstract void Initialize();

		/// <summary>
		/// Runs Commit and Initialize and turns the notes into placements, once.
		/// </summary>
		public abstract void Refresh();

		/// <summary>
		/// A copy of the element that shares its characters.
		/// </summary>
		internal abstract ConvertedElement Clone();

		/// <summary>
		/// The movie the element belongs to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransitionContext nb()
		{
			return this.context;
		}

		/// <summary>
		/// The element's tags in the order they are written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal EventfulList W4jnc9Ulc()
		{
			return this.tags;
		}

		/// <summary>
		/// Whether the next step of the same run removes the element's depth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool mcXrVZIlhH()
		{
			return this.removedByNextStep;
		}

		/// <summary>
		/// Whether the element shows the last step of an effect, the state that stays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool kBNoVKQ6o()
		{
			return this.isLast;
		}

		/// <summary>
		/// Marks the element as the last step of an effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ZrggHF33y(bool value)
		{
			this.isLast = value;
		}

		/// <summary>
		/// Whether the element is the first step of an effect, which defines the characters a
		/// copy otherwise takes as already defined.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsFirst()
		{
			return this.isFirst;
		}

		/// <summary>
		/// Marks the element as the first step of an effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIsFirst(bool value)
		{
			this.isFirst = value;
		}

		/// <summary>
		/// Whether the element is a copy made for one step; a copy does not define its
		/// characters again unless it is the first step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsCopy()
		{
			return this.isCopy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIsCopy(bool value)
		{
			this.isCopy = value;
		}

		/// <summary>
		/// The depth the element is placed at; 0 until one is given or taken from the movie.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetDepth()
		{
			return this.depth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDepth(ushort value)
		{
			this.depth = value;
		}

		/// <summary>
		/// The last depth the element masks; 0 when it masks nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort jcOSNvp1e()
		{
			return this.clipDepth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AcYYTuLfT(ushort value)
		{
			this.clipDepth = value;
		}

		/// <summary>
		/// The element's id, copied along with it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GyoG03Lu1()
		{
			return this.id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CRupW68hj(ushort value)
		{
			this.id = value;
		}

		/// <summary>
		/// The bounds in twips.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeComparer pgCjlOVaU()
		{
			return this.bounds;
		}

		/// <summary>
		/// Sets the bounds, in twips.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RarlOIk7g(NodeComparer value)
		{
			this.bounds = value;
		}

		/// <summary>
		/// The element's colour (a text field's text colour).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal rjJaJMAc3JMGa8Efmvi.ArgbColor E2diGEW88()
		{
			return this.color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ne(rjJaJMAc3JMGa8Efmvi.ArgbColor value)
		{
			this.color = value;
		}

		/// <summary>
		/// The colour transform of the element's placements; null for none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MtkQ65459tmeDsgyXGA.ArgbColor Crqrf4gD5R()
		{
			return this.colorTransform;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void eggrNKdSAx(MtkQ65459tmeDsgyXGA.ArgbColor value)
		{
			this.colorTransform = value;
		}

		/// <summary>
		/// The matrix of the element's placements (the identity until one is set).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransformMatrix RRAznZ0eK()
		{
			return this.matrix;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void E5Kryth5gw(TransformMatrix value)
		{
			this.matrix = value;
		}

		/// <summary>
		/// The paragraph level the element belongs to (0 for none).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int T9YwrA5Kp()
		{
			return this.level;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void rTITuFTud(int value)
		{
			this.level = value;
		}

		/// <summary>
		/// The first frame the element is shown on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int vHaMSQLKu()
		{
			return this.startFrame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ybuV72wh2(int value)
		{
			this.startFrame = value;
		}

		/// <summary>
		/// The last frame the element is shown on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int EsFrtCjfyE()
		{
			return this.endFrame;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void uZJrXEwbhf(int value)
		{
			this.endFrame = value;
		}

		/// <summary>
		/// The frames the element's animation spans.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ElementTimeline EtAqpRbBW()
		{
			return this.timeline;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void B9Ws0xDHK(ElementTimeline value)
		{
			this.timeline = value;
		}

		/// <summary>
		/// Whether Commit has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool NO3xDyheI()
		{
			return this.isCommitted;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ss3tLVL5R(bool value)
		{
			this.isCommitted = value;
		}

		/// <summary>
		/// Whether Initialize has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool mz()
		{
			return this.isInitialized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HtKA9gWBw(bool value)
		{
			this.isInitialized = value;
		}

		/// <summary>
		/// Whether Refresh has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool OwR0OGwPX()
		{
			return this.isRefreshed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void tnsE139gP(bool value)
		{
			this.isRefreshed = value;
		}

		/// <summary>
		/// The characters waiting to be placed, with their depths.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<DepthEntry> GetDepthEntries()
		{
			return this.depthEntries;
		}

		/// <summary>
		/// The shape that draws the element, made on first use with the element's bounds and a
		/// character id from the movie.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeCharacter GetShapeTag()
		{
			if (this.shapeTag == null)
			{
				ShapeTags.DefineShape3Tag shape = new ShapeTags.DefineShape3Tag();
				shape.CharacterId = this.context.qbPrl7uof();
				shape.SetBounds(this.bounds);
				this.shapeTag = shape;
			}
			return this.shapeTag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetShapeTag(ShapeCharacter value)
		{
			this.shapeTag = value;
		}

		/// <summary>
		/// The character id of the element's bitmap; 0 when it has none, which leaves a
		/// bitmap fill of it invisible but still clickable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetBitmapId()
		{
			return this.bitmapId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBitmapId(ushort value)
		{
			this.bitmapId = value;
		}

		/// <summary>
		/// Turns the noted characters into PlaceObject2 tags with the element's matrix, colour
		/// transform and clip depth, and forgets the notes. A depth the element has placed
		/// before is moved in place while it keeps its character; given another character, the
		/// depth is removed (RemoveObject2) and placed afresh, since a player keeps the first
		/// character of a moved button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Flush()
		{
			foreach (DepthEntry entry in this.depthEntries)
			{
				ushort placedId;
				bool swapped = this.placedIds.TryGetValue(entry.GetDepth(), out placedId) && placedId != entry.GetCharacterId();
				if (swapped)
				{
					this.tags.AddItem(new VniQLyZR6vEIeq1GqJd.CharacterRef(entry.GetDepth()));
				}
				this.placedIds[entry.GetDepth()] = entry.GetCharacterId();
				BranchNode placement = new BranchNode(entry.GetCharacterId(), entry.GetDepth(), 0, 0);
				placement.V9mYtcKVj(this.isPlaced && !swapped);
				placement.lEIGpsDEc(this.matrix);
				placement.ama(this.colorTransform);
				placement.SetClipDepth(this.clipDepth);
				this.tags.AddItem(placement);
			}
			if (this.depthEntries.Count > 0)
			{
				this.isPlaced = true;
			}
			this.depthEntries.Clear();
		}

		/// <summary>
		/// Makes the element render again in the given frame: placements noted before are
		/// dropped, and the three steps run again the next time it is placed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Attach(ChainNode node)
		{
			this.frame = node;
			this.depthEntries.Clear();
			this.isCommitted = false;
			this.isInitialized = false;
			this.isRefreshed = false;
		}

		/// <summary>
		/// Places the element into a frame: runs Refresh and adds the element's tags to the
		/// frame's tags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void bbSr2ibjs(ChainNode node)
		{
			this.Refresh();
			node.GetWriter().AddRange(this.tags);
		}

		/// <summary>
		/// Renders the element afresh in a later frame: its tags are built again (its depths
		/// noted again) and placed into that frame, replacing what it showed before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void E8BvwHITUK(ChainNode node)
		{
			this.Attach(node);
			this.tags.ClearItems();
			this.bbSr2ibjs(node);
		}

		/// <summary>
		/// A placement of this element on a frame: a ShapeFrame holding it, with its bounds and
		/// level.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeFrame nh()
		{
			ShapeFrame placement = new ShapeFrame(this.context, true);
			placement.adh().Add(this);
			placement.RarlOIk7g(this.bounds);
			placement.rTITuFTud(this.level);
			return placement;
		}

		/// <summary>
		/// Copies the placement settings of this element onto a copy of it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CopyTo(ConvertedElement copy)
		{
			copy.isCopy = this.isCopy;
			copy.isFirst = this.isFirst;
			copy.isLast = this.isLast;
			copy.depth = this.depth;
			copy.clipDepth = this.clipDepth;
			copy.id = this.id;
			copy.bounds = this.bounds;
			copy.color = this.color;
			copy.colorTransform = this.colorTransform;
			copy.matrix = this.matrix;
			copy.level = this.level;
			copy.startFrame = this.startFrame;
			copy.endFrame = this.endFrame;
			copy.timeline = this.timeline;
			copy.shapeTag = this.shapeTag;
			copy.bitmapId = this.bitmapId;
		}
	}
}
