using System.Runtime.CompilerServices;
using ci7qmHrxhQSsL0ETC3B;
using GCepuF1CVHTNGsGjMrE;
using j6ijDNjxnyarhpxCYDG;
using mrbMVvrVahCfkbob2Cu;
using nJ5Gr8rZLJ3FosRtCxR;
using NorvoLix.Converters.Characters;
using vcuaMGUgnJaZHa49hVZ;

namespace Zix6hlXqDPEU6kUkrKU
{
	/// <summary>
	/// A vector shape drawn by a GeometryBuilder and placed on a frame: the mask of an effect
	/// or the surface of a transition. The shape takes its character id from the movie; its
	/// bounds are the shape's bounds, which grow as the builder draws.
	/// </summary>
	internal class AnimationTarget : ConvertedElement
	{
		private readonly ShapeCharacter shape;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AnimationTarget(TransitionContext owner, ShapeCharacter shape, bool removedByNextStep)
			: this(owner, shape, removedByNextStep, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AnimationTarget(TransitionContext owner, ShapeCharacter shape, bool removedByNextStep, bool newCharacter)
			: base(CharacterKind.Shape, new NodeComparer(), owner, removedByNextStep)
		{
			this.shape = shape;
			if (newCharacter)
			{
				shape.CharacterId = owner.qbPrl7uof();
			}
			this.SetShapeTag(shape);
			this.RarlOIk7g(shape.GetBounds());
		}

		/// <summary>
		/// Adds the shape, when the target is not a copy or is the first step of an effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Commit()
		{
			if (!this.NO3xDyheI())
			{
				if (this.IsFirst() || !this.IsCopy())
				{
					this.W4jnc9Ulc().AddItem(this.shape);
				}
				this.ss3tLVL5R(true);
			}
		}

		/// <summary>
		/// Notes the shape at the target's depth, taking a depth from the mask range when none
		/// was given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Initialize()
		{
			if (!this.mz())
			{
				if (this.GetDepth() == 0)
				{
					this.SetDepth(this.nb().yk().NextIdFor(IdCategory.Mask));
				}
				this.GetDepthEntries().Add(new DepthEntry(this.GetDepth(), this.shape.CharacterId));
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
		/// A copy showing the same shape (no new character id) with the same settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override ConvertedElement Clone()
		{
			AnimationTarget copy = new AnimationTarget(this.nb(), this.shape, this.mcXrVZIlhH(), false);
			this.CopyTo(copy);
			return copy;
		}
	}
}
