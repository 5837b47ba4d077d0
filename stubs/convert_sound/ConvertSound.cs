// Stand-in for convert_sound.exe, the LAME MP3 encoder that SoundPlayer.ConvertSound runs from the
// converter's folder with a LAME command line: [-a] [--resample 11.025|22.05|44.1] [-b KBPS] -S "in" "out".
// Debian's lame takes the same options, so the arguments are handed on to it unchanged; its exit code
// is this program's.

namespace ConvertSoundStandIn
{
	static class ConvertSound
	{
		static int Main(string[] args)
		{
			return ConverterStandIns.HandOn.Run("lame", args);
		}
	}
}
