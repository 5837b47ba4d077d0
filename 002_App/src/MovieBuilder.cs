using System.Runtime.CompilerServices;
using Lists;
using qhCZq8dRV7AYovMq0a;
using TagContainers;

/// <summary>
/// A movie being built: its header, its root tags in file order and the character id counter.
/// </summary>
internal class MovieBuilder : ITagContainer
{
	private MovieHeaderTag header;
	private EventfulList tags = new EventfulList();
	private ushort lastCharacterId;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal MovieBuilder(MovieHeaderTag header)
	{
		this.header = header;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal MovieHeaderTag GetHeader()
	{
		return this.header;
	}

	/// <summary>
	/// Root tags in the order they are written.
	/// </summary>
	public EventfulList Tags
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.tags; }
	}

	/// <summary>
	/// Appends a tag to the root list.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Add(DefineFontTag tag)
	{
		this.tags.AddItem(tag);
	}

	/// <summary>
	/// Next free character id: ids start at 1 and are never given twice.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ushort SRFfyExe3()
	{
		this.lastCharacterId++;
		return this.lastCharacterId;
	}
}
