using System.Runtime.CompilerServices;
using ci7qmHrxhQSsL0ETC3B;
using cTURc7UeyHyldHFlVgX;
using DedwNbVS9x8XLcNuKe1;
using EncodedTags;
using GCepuF1CVHTNGsGjMrE;
using HBqjvdUTbXuyFWZaNjk;
using j6ijDNjxnyarhpxCYDG;
using Lists;
using mrbMVvrVahCfkbob2Cu;
using nJ5Gr8rZLJ3FosRtCxR;
using qhCZq8dRV7AYovMq0a;
using vcuaMGUgnJaZHa49hVZ;
using VniQLyZR6vEIeq1GqJd;
using XrTukHAl19IL8aFrLfi;
using ZZ7bpmU53KxldvJUGgq;

namespace JSgOr1t5ergTLo1b61R
{
	/// <summary>
	/// The placement of converted elements on a frame. Its elements become one movie clip
	/// (DefineSprite) whose timeline places them; the frame places that clip at its depth with
	/// its matrix, colour transform and clip depth (PlaceObject2), and the next step removes
	/// it again (RemoveObject2) unless it shows the last state of an effect. Copies made for
	/// the steps of an effect share the clip; a copy defines it only on the first step.
	/// </summary>
	internal class ShapeFrame : ConvertedElement
	{
		private NodeCollection elements;

		private FrameContent content;

		private int frameIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeFrame(TransitionContext context, bool removedByNextStep)
			: base(CharacterKind.Frame, new NodeComparer(), context, removedByNextStep)
		{
			this.elements = new NodeCollection();
			this.content = new FrameContent();
		}

		/// <summary>
		/// The elements the frame shows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeCollection adh()
		{
			return this.elements;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void uH48GVHXy(int value)
		{
			this.frameIndex = value;
		}

		/// <summary>
		/// Adds the clip and the definitions of its elements, when the frame is not a copy or
		/// is the first step of an effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Commit()
		{
			if (!this.NO3xDyheI())
			{
				this.content.Build(this);
				if (this.IsFirst() || !this.IsCopy())
				{
					this.W4jnc9Ulc().AddRange(this.content.GetDefinitions());
					this.W4jnc9Ulc().AddItem(this.content.GetSprite());
				}
				this.ss3tLVL5R(true);
			}
		}

		/// <summary>
		/// Notes the clip at the frame's depth, taking a depth from the shape range when none
		/// was given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Initialize()
		{
			if (!this.mz())
			{
				this.content.Build(this);
				if (this.GetDepth() == 0)
				{
					this.SetDepth(this.nb().yk().NextIdFor(IdCategory.Shape));
				}
				this.GetDepthEntries().Add(new DepthEntry(this.GetDepth(), this.content.GetSprite().CharacterId));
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
		/// A copy with the same elements and clip and the same placement settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override ConvertedElement Clone()
		{
			ShapeFrame copy = new ShapeFrame(this.nb(), this.mcXrVZIlhH());
			this.CopyTo(copy);
			copy.elements = this.elements;
			copy.content = this.content;
			copy.frameIndex = this.frameIndex;
			return copy;
		}

		/// <summary>
		/// The clip a frame and its copies share, built from the elements' tags the first time
		/// it is needed: definitions stay at the top level of the movie, placements and other
		/// control tags go into the clip's single frame.
		/// </summary>
		private class FrameContent
		{
			private SpriteTag sprite;

			private readonly EventfulList definitions = new EventfulList();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void Build(ShapeFrame owner)
			{
				if (this.sprite != null)
				{
					return;
				}
				this.sprite = new SpriteTag();
				this.sprite.CharacterId = owner.nb().qbPrl7uof();
				foreach (ConvertedElement element in owner.adh())
				{
					element.Refresh();
					foreach (DefineFontTag tag in element.W4jnc9Ulc())
					{
						if (IsControlTag(tag))
						{
							this.sprite.Add(tag);
						}
						else
						{
							this.definitions.AddItem(tag);
						}
					}
				}
				this.sprite.Add(new ShowFrameTag());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SpriteTag GetSprite()
			{
				return this.sprite;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EventfulList GetDefinitions()
			{
				return this.definitions;
			}

			/// <summary>
			/// The tags a movie clip's timeline may hold.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static bool IsControlTag(DefineFontTag tag)
			{
				return tag is BranchNode || tag is CharacterRef || tag is AssetRegistry || tag is EncodedTag || tag is ShowFrameTag || tag is bTqKbYUORwwo4Fm3sOS;
			}
		}
	}
}
