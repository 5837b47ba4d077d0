namespace Aoc4h3s5LlLqkcPyTm9
{
	/// <summary>
	/// When a shape animation starts, from PowerPoint's trigger.
	/// </summary>
	internal enum AnimationStartMode
	{
		OnClick = 0,
		WithPrevious = 1,
		AfterPrevious = 2
	}
}
