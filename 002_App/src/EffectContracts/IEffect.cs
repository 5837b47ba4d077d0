using Spev20VWmFn0wE4PAGZ;

namespace EffectContracts
{
	/// <summary>
	/// Effects can be cloned and applied with an index and a fill.
	/// </summary>
	internal interface IEffect
	{
		/// <summary>
		/// Returns a separate effect that can be used on its own.
		/// </summary>
		IEffect Clone();

		void ApplyEffect(int i, FillStyle color);
	}
}
