using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using BinaryIO;
using Compression;
using DedwNbVS9x8XLcNuKe1;
using qhCZq8dRV7AYovMq0a;

/// <summary>
/// Writes a MovieBuilder as a SWF file: signature, version, file length (of the uncompressed
/// file), frame size, frame rate (8.8 fixed point), frame count (the root ShowFrame tags), the
/// tags built for the header's version, and the End tag. With the "CWS" signature everything
/// after the first 8 bytes is one zlib stream.
/// </summary>
internal class MovieWriter
{
	private Stream output;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal MovieWriter(Stream output)
	{
		this.output = output;
	}

	/// <summary>
	/// Writes the movie to the output stream (which stays open).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void rx1f99WRt(MovieBuilder movie)
	{
		MovieHeaderTag header = movie.GetHeader();
		byte version = header.GetVersion();

		MemoryStream body = new MemoryStream();
		BinaryDataWriter bodyWriter = new BinaryDataWriter(body, version);
		header.GetFrameSize().CYceF4wgT(bodyWriter);
		bodyWriter.Write((ushort)System.Math.Round(header.GetFrameRate() * 256f));
		long frameCountPosition = body.Position;
		bodyWriter.Write((ushort)0);
		ushort frameCount = 0;
		foreach (DefineFontTag tag in movie.Tags)
		{
			tag.UpdateData(version);
			if (tag is ShowFrameTag)
			{
				frameCount++;
			}
			byte[] data = tag.GetData();
			if (data != null)
			{
				bodyWriter.Write(data);
			}
		}
		// End tag: code 0, no body.
		bodyWriter.Write((ushort)0);
		bodyWriter.Flush();
		body.Position = frameCountPosition;
		bodyWriter.Write(frameCount);
		bodyWriter.Flush();

		byte[] bodyBytes = body.ToArray();
		bool compressed = header.GetSignature() == "CWS";
		BinaryWriter writer = new BinaryWriter(this.output);
		writer.Write(Encoding.ASCII.GetBytes(header.GetSignature()));
		writer.Write(version);
		writer.Write((uint)(8 + bodyBytes.Length));
		writer.Write(compressed ? ZlibCompressor.Compress(bodyBytes) : bodyBytes);
		writer.Flush();
	}
}
