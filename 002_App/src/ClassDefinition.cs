using System.Collections;
using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// DefineFunction2 (0x8E): a function with register count, preload and suppress flags and
/// parameters bound to registers. As with DefineFunction, the body follows the record.
/// </summary>
internal class ClassDefinition : Instruction
{
	/// <summary>
	/// The nine flags, in the order they stand in the record: the first byte from bit 7 down to
	/// bit 0, then bit 0 of the second byte.
	/// </summary>
	internal class ClassFlags
	{
		internal bool PreloadParent;
		internal bool PreloadRoot;
		internal bool SuppressSuper;
		internal bool PreloadSuper;
		internal bool SuppressArguments;
		internal bool PreloadArguments;
		internal bool SuppressThis;
		internal bool PreloadThis;
		internal bool PreloadGlobal;

		internal ClassFlags(bool preloadParent, bool preloadRoot, bool suppressSuper, bool preloadSuper, bool suppressArguments, bool preloadArguments, bool suppressThis, bool preloadThis, bool preloadGlobal)
		{
			PreloadParent = preloadParent;
			PreloadRoot = preloadRoot;
			SuppressSuper = suppressSuper;
			PreloadSuper = preloadSuper;
			SuppressArguments = suppressArguments;
			PreloadArguments = preloadArguments;
			SuppressThis = suppressThis;
			PreloadThis = preloadThis;
			PreloadGlobal = preloadGlobal;
		}

		internal void Write(BinaryWriter writer)
		{
			bool[] bits = { PreloadParent, PreloadRoot, SuppressSuper, PreloadSuper, SuppressArguments, PreloadArguments, SuppressThis, PreloadThis };
			int first = 0;
			foreach (bool bit in bits)
			{
				first = (first << 1) | (bit ? 1 : 0);
			}
			writer.Write((byte)first);
			writer.Write((byte)(PreloadGlobal ? 1 : 0));
		}
	}

	/// <summary>
	/// A parameter: the register it is stored in (0: none, by name) and its name.
	/// </summary>
	internal class ClassEntry
	{
		internal int Register;
		internal string Name;

		internal ClassEntry(int register, string name)
		{
			Register = register;
			Name = name;
		}
	}

	private readonly string name;
	private readonly ClassEntry[] entries;
	private readonly int registerCount;
	private readonly ClassFlags flags;
	private readonly ArrayList body;

	internal ClassDefinition(string name, ClassEntry[] entries, int registerCount, ClassFlags flags, ArrayList body) : base(EffectKind.DefineFunction2)
	{
		this.name = name;
		this.entries = entries;
		this.registerCount = registerCount;
		this.flags = flags;
		this.body = body;
	}

	internal ArrayList Body => body;

	internal override int PushCount => (name.Length == 0) ? 1 : 0;

	/// <summary>
	/// Payload bytes before the body: name, parameter count, register count, flags,
	/// parameters, body size.
	/// </summary>
	private int HeaderSize
	{
		get
		{
			int size = StringReader.GetSize(name) + 7;
			foreach (ClassEntry entry in entries)
			{
				size += 1 + StringReader.GetSize(entry.Name);
			}
			return size;
		}
	}

	internal override int ByteCount => 3 + HeaderSize + new ActionSerializer().aoi(body).Length;

	internal override void Compile(BinaryWriter writer)
	{
		byte[] code = new ActionSerializer().aoi(body);
		writer.Write((byte)Code);
		writer.Write((ushort)HeaderSize);
		StringReader.WriteString(writer, name);
		writer.Write((ushort)entries.Length);
		writer.Write((byte)registerCount);
		flags.Write(writer);
		foreach (ClassEntry entry in entries)
		{
			writer.Write((byte)entry.Register);
			StringReader.WriteString(writer, entry.Name);
		}
		writer.Write((ushort)code.Length);
		writer.Write(code);
	}

	public override string ToString()
	{
		return string.Format("function2 {0} ({1} registers)", name, registerCount);
	}
}
