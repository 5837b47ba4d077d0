using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using BinaryIO;
using BitIO;
using r;

namespace qhCZq8dRV7AYovMq0a
{
	/// <summary>
	/// Base of every SWF tag object (despite its name, not only DefineFont). A tag keeps its
	/// code in <see cref="lf"/>; UpdateData builds the whole tag (header and body) for a target
	/// SWF version into <see cref="le"/>, and ReadData reads it back (header included).
	/// </summary>
	internal abstract class DefineFontTag
	{
		/// <summary>
		/// Tag code written into the record header.
		/// </summary>
		protected int lf;

		/// <summary>
		/// The tag as last built by UpdateData: header and body.
		/// </summary>
		protected byte[] le;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DefineFontTag()
		{
		}

		/// <summary>
		/// Tag code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int lg()
		{
			return this.lf;
		}

		/// <summary>
		/// The tag bytes built by the last UpdateData (null before the first build, or when the
		/// version was too low for the tag).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] GetData()
		{
			return this.le;
		}

		/// <summary>
		/// Reads the tag, header included, from the reader.
		/// </summary>
		internal abstract void ReadData(byte version, BinaryDataReader reader);

		/// <summary>
		/// Builds the tag bytes for a SWF version; a tag that the version does not know keeps
		/// its old bytes.
		/// </summary>
		internal abstract void UpdateData(byte version);

		/// <summary>
		/// Writes the tag as XML; the base writes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Serialize(XmlWriter writer)
		{
		}

		/// <summary>
		/// Closes a tag written into <paramref name="stream"/> (header first, then body): when
		/// the body written is not as long as the header declared (strings longer in UTF-8,
		/// terminators), the header is written again with the real length and the body after
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteTagEnd(MemoryStream stream, BinaryDataWriter writer, TagWriter header)
		{
			writer.Flush();
			int headerSize = header.GetSize();
			long bodyLength = stream.Length - headerSize;
			if (bodyLength == header.UNrxDuQFX())
			{
				return;
			}
			byte[] written = stream.ToArray();
			byte[] body = new byte[bodyLength];
			System.Array.Copy(written, headerSize, body, 0, body.Length);
			// A tag once long stays long, so forced long headers keep their form.
			header.CDOOjmOVV = header.CDOOjmOVV || headerSize == 6;
			header.SetLength((uint)body.Length);
			stream.SetLength(0);
			header.eUyfPxISj(writer);
			writer.Write(body);
			writer.Flush();
		}
	}
}
