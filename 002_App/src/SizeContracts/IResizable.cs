/*
 * A contract for anything with a readable and writable System.Drawing size.
 */
using System.Drawing;

namespace SizeContracts
{
	internal interface IResizable
	{
		Size Size { get; set; }
	}
}
