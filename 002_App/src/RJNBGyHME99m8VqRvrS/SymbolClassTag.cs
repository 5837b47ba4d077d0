using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using qhCZq8dRV7AYovMq0a;
using r;
using s5PjnLloUpEpnTkwKL1;

namespace RJNBGyHME99m8VqRvrS
{
	/// <summary>
	/// ExportAssets (tag 56, SWF 5): names characters for ActionScript (for example a sound
	/// for attachSound): a UI16 count, then each id and its name.
	/// </summary>
	internal class SymbolClassTag : DefineFontTag
	{
		private SymbolClassEntry[] symbols;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SymbolClassTag(SymbolClassEntry[] symbols)
		{
			this.symbols = symbols;
			this.lf = 56;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SymbolClassEntry[] GetSymbols()
		{
			return this.symbols;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ReadData(byte version, BinaryDataReader reader)
		{
			new TagWriter().rM8Nd2UCf(reader);
			this.symbols = new SymbolClassEntry[reader.ReadUInt16()];
			for (int i = 0; i < this.symbols.Length; i++)
			{
				ushort characterId = reader.ReadUInt16();
				this.symbols[i] = new SymbolClassEntry(characterId, reader.ReadString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void UpdateData(byte version)
		{
			if (version < 5)
			{
				return;
			}
			MemoryStream stream = new MemoryStream();
			BinaryDataWriter writer = new BinaryDataWriter(stream, version);
			TagWriter header = new TagWriter(this.lg(), 0);
			header.eUyfPxISj(writer);
			writer.Write((ushort)this.symbols.Length);
			foreach (SymbolClassEntry symbol in this.symbols)
			{
				writer.Write(symbol.GetCharacterId());
				writer.Write(symbol.GetName());
			}
			DefineFontTag.WriteTagEnd(stream, writer, header);
			this.le = stream.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Serialize(XmlWriter writer)
		{
			writer.WriteStartElement("ExportAssetsTag");
			foreach (SymbolClassEntry symbol in this.symbols)
			{
				writer.WriteStartElement("Asset");
				writer.WriteAttributeString("CharacterId", symbol.GetCharacterId().ToString());
				writer.WriteAttributeString("Name", symbol.GetName());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}
}
