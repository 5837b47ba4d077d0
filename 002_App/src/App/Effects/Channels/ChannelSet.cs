/*
 * Groups four channels (horizontal, vertical, depth and alpha). Each is built from an element kind
 * and then given its paired short value through the jBHfIelH4 initializer. The fields stay
 * writable after construction.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace App.Effects.Channels
{
	internal class ChannelSet
	{
		/// <summary>
		/// Arguments come in kind/value pairs in the order horizontal, vertical, depth, alpha, so a
		/// swapped pair ends up in the wrong field.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ChannelSet(tlrW5Q4c851LwqUm8D0.ElementKind horizontalKind,short horizontalValue,tlrW5Q4c851LwqUm8D0.ElementKind verticalKind,short verticalValue,tlrW5Q4c851LwqUm8D0.ElementKind depthKind,short depthValue,tlrW5Q4c851LwqUm8D0.ElementKind alphaKind, short alphaValue)
		{
			Horizontal = new iWnFwQjALplhY0HN7br.Channel(horizontalKind) { jBHfIelH4 = horizontalValue };
			Vertical = new iWnFwQjALplhY0HN7br.Channel(verticalKind) { jBHfIelH4 = verticalValue };
			Depth = new iWnFwQjALplhY0HN7br.Channel(depthKind) { jBHfIelH4 = depthValue };
			Alpha = new iWnFwQjALplhY0HN7br.Channel(alphaKind) { jBHfIelH4 = alphaValue };
		}
		internal iWnFwQjALplhY0HN7br.Channel Horizontal;
		internal iWnFwQjALplhY0HN7br.Channel Vertical;
		internal iWnFwQjALplhY0HN7br.Channel Depth;
		internal iWnFwQjALplhY0HN7br.Channel Alpha;
	}
}
 // namespace
