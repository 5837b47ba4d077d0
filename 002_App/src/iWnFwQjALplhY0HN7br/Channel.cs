using System.Runtime.CompilerServices;
using tlrW5Q4c851LwqUm8D0;

namespace iWnFwQjALplhY0HN7br
{
	/// <summary>
	/// One script request for a frame or a button: what to do (the kind) and the frame or
	/// sound index it needs (0 when it needs none). A link also names its target and URL.
	/// </summary>
	internal class Channel
	{
		/// <summary>
		/// What the script does.
		/// </summary>
		internal ElementKind qbPrl7uof;

		/// <summary>
		/// The frame or sound index the script uses; 0 selects the form without an index.
		/// </summary>
		internal short jBHfIelH4;

		/// <summary>
		/// The window a link opens in.
		/// </summary>
		internal string Target;

		/// <summary>
		/// The address of a link.
		/// </summary>
		internal string Url;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Channel(ElementKind kind)
		{
			this.qbPrl7uof = kind;
		}
	}
}
