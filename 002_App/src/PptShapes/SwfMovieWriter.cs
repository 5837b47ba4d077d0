/*
 * Gathers the tags of a group of converted elements, which holds a list of effects and a
 * collection of children. Commit refreshes each effect and each child and sorts their tags.
 * BranchNode tags go to fixedItems, and the rest go into the list returned by W4jnc9Ulc.
 * Initialize then appends fixedItems, so those tags come after all the others. Refresh runs Commit
 * and then Initialize, and each step is skipped when its inherited check returns true. Clone
 * builds a deep copy, and SplitByLevel breaks a group into single-level groups.
 */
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


	internal class SwfMovieWriter : ConvertedElement
	{
		private List<GroupElement> effects;

		private NodeCollection children;

		private int groupCount;

		private readonly EventfulList fixedItems;

		private Color borderColor;

		/// <summary>
		/// groupCount sets how many levels SplitByLevel splits into. The base class receives the
		/// Group kind and a NodeComparer.
		/// </summary>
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

		/// <summary>
		/// Effects are handled before children, so in both lists effect tags come before child
		/// tags.
		/// </summary>
		public override void Commit()
		{
			if (!this.NO3xDyheI())
			{
				foreach (GroupElement effect in this.effects)
				{
					effect.Refresh();
					foreach (DefineFontTag tag in effect.W4jnc9Ulc())
					{
						if (!((object)tag is BranchNode))
						{
							this.W4jnc9Ulc().AddItem(tag);
						}
						else
						{
							this.fixedItems.AddItem(tag);
						}
					}
				}
				foreach (ConvertedElement child in this.children)
				{
					child.Refresh();
					foreach (DefineFontTag childTag in child.W4jnc9Ulc())
					{
						if (!((object)childTag is BranchNode))
						{
							this.W4jnc9Ulc().AddItem(childTag);
						}
						else
						{
							this.fixedItems.AddItem(childTag);
						}
					}
				}
				this.ss3tLVL5R(true);
			}
		}

		public override void Initialize()
		{
			if (!this.mz())
			{
				this.W4jnc9Ulc().AddRange(this.fixedItems);
				this.HtKA9gWBw(true);
			}
		}

		public override void Refresh()
		{
			if (this.OwR0OGwPX())
			{
				return;
			}
			this.Commit();
			this.Initialize();
			this.tnsE139gP(true);
		}

		internal override ConvertedElement Clone()
		{
			SwfMovieWriter copy = new SwfMovieWriter(this.nb(), this.groupCount, true);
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
			copy.CRupW68hj(this.GyoG03Lu1());
			copy.SetIsCopy(this.IsCopy());
			copy.SetDepth(this.GetDepth());
			copy.RarlOIk7g(this.pgCjlOVaU());
			copy.ybuV72wh2(this.vHaMSQLKu());
			copy.uZJrXEwbhf(this.EsFrtCjfyE());
			return copy;
		}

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
					SwfMovieWriter part = new SwfMovieWriter(this.nb(), 1, true);
					foreach (GroupElement effect in this.GetEffects())
					{
						if (effect.T9YwrA5Kp() == i)
						{
							part.B9Ws0xDHK(effect.EtAqpRbBW());
							part.GetEffects().Add(effect);
						}
					}
					foreach (ConvertedElement child in this.children)
					{
						if (child.T9YwrA5Kp() == i)
						{
							part.children.Add(child);
							// Frame counts of matching children add up on the part, so children
							// with 2 and 3 frames add 5 frames in total.
							if (child.EtAqpRbBW().GetFrameCount() > 0)
							{
								part.EtAqpRbBW().AddFrames(child.EtAqpRbBW().GetFrameCount());
							}
						}
					}
					part.rTITuFTud(i);
					arrayList.Add(part);
				}
			}
			return arrayList;
		}
	}
}
