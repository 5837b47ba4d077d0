/*
 * Three view modes: Normal is 0, Reverse is 1 and Mixed is 2.
 */
namespace ViewModes
{
	internal enum ViewMode
	{
		Normal = 0,
		Reverse = 1,
		Mixed = 2
	}
}
