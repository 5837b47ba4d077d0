/*
 * Keeps a list of encoded tags that are built on demand: each Add method hands its arguments to
 * one shared EventEncoder, appends the tag it returns to the underlying CollectionBase list and
 * returns that same tag to the caller. The indexer reads and writes entries of that list as
 * DefineFontTag, and RemoveAll empties it. The event-listener variant can decline to store its
 * tag, depending on a converter-wide setting.
 */
namespace ElementCollections
{
	internal class ElementCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Created once per collection and reused by every Add method, so all tags of one
		/// collection come from the same encoder instance.
		/// </summary>
		private ActionScript.Compiler.EventEncoder encoder;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ElementCollection()
		{
			encoder = new ActionScript.Compiler.EventEncoder();
		}

		internal qhCZq8dRV7AYovMq0a.DefineFontTag this[int index]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (qhCZq8dRV7AYovMq0a.DefineFontTag)(List[index]);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				List[index] = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RemoveAll()
		{
			this.List.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddElement(tlrW5Q4c851LwqUm8D0.ElementKind kind)
		{
			EncodedTags.EncodedTag tag = encoder.BuildNavigationScript(kind);
			// Adds through List rather than InnerList, so CollectionBase's validate and insert
			// hooks run for each added tag.
			List.Add(tag);
			return tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddElement(tlrW5Q4c851LwqUm8D0.ElementKind kind, System.Collections.ArrayList items)
		{
			EncodedTags.EncodedTag tag = encoder.BuildSoundCounterScript(kind, items);
			List.Add(tag);
			return tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddNamed(string name)
		{
			EncodedTags.EncodedTag tag = encoder.BuildVideoScript(name);
			List.Add(tag);
			return tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddElement(tlrW5Q4c851LwqUm8D0.ElementKind kind, short value)
		{
			EncodedTags.EncodedTag tag = encoder.BuildIndexedScript(kind, value);
			List.Add(tag);
			return tag;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddEventListener(int first, int second, int third, bool firstFlag, bool secondFlag)
		{
			EncodedTags.EncodedTag listener = encoder.BuildKeyListenerScript(first, second, third, firstFlag, secondFlag);
			// The listener is built before this check, so the encoder runs even when the setting
			// is on; in that case nothing is stored and callers receive null, which they must
			// handle.
			if (NorvoLix.Converters.FenviTecConverter.NotRenderEventListener)
			{
				return null;
			}
			List.Add(listener);
			return listener;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal qhCZq8dRV7AYovMq0a.DefineFontTag AddIndexed(int index)
		{
			EncodedTags.EncodedTag tag = encoder.BuildSlideIndexScript(index);
			List.Add(tag);
			return tag;
		}
	}
}
