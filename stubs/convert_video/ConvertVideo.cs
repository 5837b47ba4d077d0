// Stand-in for convert_video.exe, the ffmpeg build that ShapeConverter.TranscodeVideo runs from the
// converter's folder to turn a slide's video into FLV:
//   -i "in" -y -sameq -r 25 -f flv -vcodec flv -acodec mp3 -ab 128 -ar 44100 "out.flv"
// The arguments are handed on to Debian's ffmpeg, translated where today's ffmpeg differs from that old
// build: -sameq (gone) becomes -q:v 1, the best fixed quantizer; -ab N below 1000 was in kbit/s and
// becomes -b:a Nk. -nostdin keeps ffmpeg from reading keys while it runs hidden. Its exit code is this
// program's.
using System.Collections.Generic;

namespace ConvertVideoStandIn
{
	static class ConvertVideo
	{
		static int Main(string[] args)
		{
			List<string> ffmpeg = new List<string> { "-nostdin" };
			for (int i = 0; i < args.Length; i++)
			{
				int kbps;
				if (args[i] == "-sameq")
				{
					ffmpeg.Add("-q:v");
					ffmpeg.Add("1");
				}
				else if (args[i] == "-ab" && i + 1 < args.Length && int.TryParse(args[i + 1], out kbps) && kbps < 1000)
				{
					ffmpeg.Add("-b:a");
					ffmpeg.Add(kbps + "k");
					i++;
				}
				else
					ffmpeg.Add(args[i]);
			}
			return ConverterStandIns.HandOn.Run("ffmpeg", ffmpeg);
		}
	}
}
