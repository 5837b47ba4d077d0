using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// GetURL (0x83): opens a URL in a window or frame (url, then target).
/// </summary>
internal class QualifiedName : Instruction
{
	private readonly string url;
	private readonly string target;

	internal QualifiedName(string url, string target) : base(EffectKind.GetUrl)
	{
		this.url = url;
		this.target = target;
	}

	internal override int ByteCount => 3 + StringReader.GetSize(url) + StringReader.GetSize(target);

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		StringReader.WriteString(writer, url);
		StringReader.WriteString(writer, target);
	}

	public override string ToString()
	{
		return string.Format("getURL {0} {1}", url, target);
	}
}
