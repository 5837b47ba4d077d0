namespace dIZXQ0WBfDsM4Vtj1UF
{
	/// <summary>
	/// Which slide a mask transition (ar.TransitionBase) shows through the area it draws in a
	/// step.
	/// </summary>
	internal enum SectorMode
	{
		/// <summary>
		/// The drawn area keeps the outgoing slide; the incoming slide shows everywhere else.
		/// The area shrinks as the transition runs (wipes, blinds, Box In, Dissolve, Plus Out).
		/// </summary>
		Outgoing = 1,

		/// <summary>
		/// The drawn area masks in the incoming slide over the outgoing one. The area grows as
		/// the transition runs (wheels, Box Out, Circle Out, random bars, strips, splits).
		/// </summary>
		Mask = 2
	}
}
