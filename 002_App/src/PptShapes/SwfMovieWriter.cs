namespace PptShapes
{
	using System.Collections.Generic;
	using System.Drawing;
	using ZZ7bpmU53KxldvJUGgq;
	using SwfDisplay;
	using vcuaMGUgnJaZHa49hVZ;
	using j6ijDNjxnyarhpxCYDG;
	using mrbMVvrVahCfkbob2Cu;
	using nJ5Gr8rZLJ3FosRtCxR;
	using Lists;
	using cTURc7UeyHyldHFlVgX;
	using qhCZq8dRV7AYovMq0a;


	/// <summary>
	/// A group of converted elements: its own effects plus nested child elements, merged into one
	/// item list when run. groupCount is the number of nesting levels the group spans.
	/// </summary>
	internal class SwfMovieWriter : ConvertedElement
	{
		private List<GroupElement> effects;

		private NodeCollection children;

		private int groupCount;

		private readonly EventfulList fixedItems;

		private Color borderColor;

		internal SwfMovieWriter(TransitionContext context, int groupCount, bool isCopy)
			: base(CharacterKind.Group, new NodeComparer(), context, isCopy)
		{
			this.effects = new List<GroupElement>();
			this.children = new NodeCollection();
			this.groupCount = groupCount;
			this.fixedItems = new EventfulList();
		}

		internal NodeCollection GetChildren()
		{
			return this.children;
		}

		internal void SetChildren(NodeCollection value)
		{
			this.children = value;
		}

		internal List<GroupElement> GetEffects()
		{
			return this.effects;
		}

		internal void SetEffects(List<GroupElement> value)
		{
			this.effects = value;
		}

		internal int GetGroupCount()
		{
			return this.groupCount;
		}

		internal void SetGroupCount(int value)
		{
			this.groupCount = value;
		}

		internal Color GetBorderColor()
		{
			return this.borderColor;
		}

		internal void SetBorderColor(Color value)
		{
			this.borderColor = value;
		}

		public override void ApplyEffects()
		{
			if (!this.AreEffectsApplied())
			{
				// Effect items are gathered before child items, so they come first in the list.
				// BranchNode items are held in fixedItems instead of being added here.
				foreach (GroupElement effect in this.effects)
				{
					effect.Activate();
					foreach (DefineFontTag tag in effect.GetItems())
					{
						if (!((object)tag is BranchNode))
						{
							this.GetItems().AddItem(tag);
						}
						else
						{
							this.fixedItems.AddItem(tag);
						}
					}
				}
				foreach (ConvertedElement child in this.children)
				{
					// Each child is run first so that its own item list is filled before it is
					// read.
					child.Run();
					foreach (DefineFontTag childTag in child.GetItems())
					{
						if (!((object)childTag is BranchNode))
						{
							this.GetItems().AddItem(childTag);
						}
						else
						{
							this.fixedItems.AddItem(childTag);
						}
					}
				}
				// The flag makes a second call add nothing, so items are never added twice.
				this.SetEffectsApplied(true);
			}
		}

		/// <summary>
		/// The flag keeps the held BranchNode items from being appended a second time.
		/// </summary>
		public override void AttachFixedLayer()
		{
			if (!this.IsFixedLayerAttached())
			{
				this.GetItems().AddRange(this.fixedItems);
				this.SetFixedLayerAttached(true);
			}
		}

		/// <summary>
		/// Effects and children go first and the fixed layer last, so BranchNode items always sit
		/// at the tail of the item list.
		/// </summary>
		public override void Run()
		{
			if (this.HasRun())
			{
				return;
			}
			this.ApplyEffects();
			this.AttachFixedLayer();
			this.SetHasRun(true);
		}

		internal override ConvertedElement Clone()
		{
			SwfMovieWriter copy = new SwfMovieWriter(this.GetContext(), this.groupCount, true);
			foreach (GroupElement effect in this.GetEffects())
			{
				GroupElement effectCopy = (object)effect.Clone() as GroupElement;
				if (effectCopy != null)
				{
					effectCopy.SetIsCopy(true);
					copy.GetEffects().Add(effectCopy);
				}
			}
			foreach (ConvertedElement child in this.GetChildren())
			{
				ConvertedElement childCopy = child.Clone();
				childCopy.SetIsCopy(true);
				copy.GetChildren().Add(childCopy);
			}
			copy.SetId(this.GetId());
			copy.SetIsCopy(this.IsCopy());
			copy.SetDepth(this.GetDepth());
			copy.SetBounds(this.GetBounds());
			copy.SetChildren(this.GetChildren());
			copy.SetStartFrame(this.GetStartFrame());
			copy.SetEndFrame(this.GetEndFrame());
			return copy;
		}

		/// <summary>
		/// Returns one writer per level from 1 to groupCount, each holding only the effects and
		/// children of that level. With groupCount 1 this instance itself is returned, not a copy.
		/// For example, groupCount 3 gives parts at levels 1, 2 and 3, and a level with nothing in
		/// it still gives an empty part. Elements at level 0 or above groupCount land in no part.
		/// </summary>
		public List<SwfMovieWriter> SplitByLevel()
		{
			List<SwfMovieWriter> arrayList = new List<SwfMovieWriter>();
			if (this.groupCount == 1)
			{
				arrayList.Add(this);
			}
			else
			{
				for (int i = 1; i <= this.groupCount; i++)
				{
					SwfMovieWriter part = new SwfMovieWriter(this.GetContext(), 1, true);
					foreach (GroupElement effect in this.GetEffects())
					{
						if (effect.GetLevel() == i)
						{
							// When several effects share a level, the last one's timeline is the
							// one kept.
							part.SetTimeline(effect.GetTimeline());
							part.GetEffects().Add(effect);
						}
					}
					foreach (ConvertedElement child in this.children)
					{
						if (child.GetLevel() == i)
						{
							part.children.Add(child);
							// Frames of all children on the same level add up on the part's
							// timeline, so 10 and 5 frames add 15.
							if (child.GetTimeline().GetFrameCount() > 0)
							{
								part.GetTimeline().AddFrames(child.GetTimeline().GetFrameCount());
							}
						}
					}
					part.SetLevel(i);
					arrayList.Add(part);
				}
			}
			return arrayList;
		}
	}
}
