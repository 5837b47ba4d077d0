// Stand-in for FlashPlayer.exe, the Flash projector that FenviTecConverter.BuildExecutable copies in
// front of a movie to make a self-running EXE: [projector][SWF][0xFA123456][SWF length], both numbers
// UI32 little-endian. Run as such an EXE, it finds the SWF through that trailer at the end of its own
// file and shows the SWF header's figures (signature, version, file length, frame size, frame rate,
// frame count) instead of playing the movie: on the console, and in a message box unless the output is
// redirected. It exits with 1 when no movie is appended.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace FlashPlayerStandIn
{
	static class FlashPlayer
	{
		const uint Marker = 0xFA123456;

		[STAThread]
		static int Main()
		{
			string text;
			byte[] swf = AppendedMovie(File.ReadAllBytes(Assembly.GetEntryAssembly().Location));
			text = swf == null ? "No movie is appended to this projector." : Describe(swf);
			Console.WriteLine(text);
			if (!Console.IsOutputRedirected)
				MessageBox.Show(text, "Flash projector stand-in");
			return swf == null ? 1 : 0;
		}

		/// <summary>The SWF that the trailer at the end of file names, or null.</summary>
		static byte[] AppendedMovie(byte[] file)
		{
			if (file.Length < 8 || BitConverter.ToUInt32(file, file.Length - 8) != Marker)
				return null;
			long length = BitConverter.ToUInt32(file, file.Length - 4);
			if (length > file.Length - 8)
				return null;
			byte[] swf = new byte[length];
			Array.Copy(file, file.Length - 8 - length, swf, 0, length);
			return swf;
		}

		/// <summary>The header figures of a SWF file, one per line.</summary>
		static string Describe(byte[] swf)
		{
			if (swf.Length < 8)
				return "The appended movie is too short for a SWF header.";
			string signature = Encoding.ASCII.GetString(swf, 0, 3);
			StringBuilder s = new StringBuilder();
			s.AppendLine("Signature: " + signature);
			s.AppendLine("Version: " + swf[3]);
			s.AppendLine("File length: " + BitConverter.ToUInt32(swf, 4));
			byte[] body;
			if (signature == "FWS")
			{
				body = new byte[swf.Length - 8];
				Array.Copy(swf, 8, body, 0, body.Length);
			}
			else if (signature == "CWS")
			{
				// zlib: a 2-byte header in front of the deflate data.
				MemoryStream inflated = new MemoryStream();
				using (DeflateStream z = new DeflateStream(new MemoryStream(swf, 10, swf.Length - 10), CompressionMode.Decompress))
					z.CopyTo(inflated);
				body = inflated.ToArray();
			}
			else
				return s.Append("The body is not read (neither FWS nor CWS).").ToString();

			// RECT: UB[5] bit count, then Xmin, Xmax, Ymin, Ymax as SB[bit count], in twips.
			int bits = body[0] >> 3;
			int[] rect = new int[4];
			int pos = 5;
			for (int i = 0; i < 4; i++)
				for (int b = 0; b < bits; b++, pos++)
					rect[i] = (rect[i] << 1) | ((body[pos >> 3] >> (7 - (pos & 7))) & 1);
			for (int i = 0; i < 4; i++)
				if (bits > 0 && (rect[i] & (1 << (bits - 1))) != 0)
					rect[i] -= 1 << bits;
			int at = (pos + 7) >> 3;
			s.AppendLine(string.Format(CultureInfo.InvariantCulture, "Frame size: {0} x {1} px", (rect[1] - rect[0]) / 20.0, (rect[3] - rect[2]) / 20.0));
			s.AppendLine(string.Format(CultureInfo.InvariantCulture, "Frame rate: {0} fps", body[at + 1] + body[at] / 256.0));
			s.Append("Frame count: " + BitConverter.ToUInt16(body, at + 2));
			return s.ToString();
		}
	}
}
