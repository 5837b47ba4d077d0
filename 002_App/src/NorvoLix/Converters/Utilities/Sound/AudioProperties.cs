/*
 * Holds six audio settings as a plain mutable container: three unsigned numbers and three flags,
 * each property reading or writing its backing field with no checks or conversion.
 */
using System;
using System.Runtime.CompilerServices;

namespace NorvoLix.Converters.Utilities.Sound
{
	public class AudioProperties
	{
		private UInt32 frequency = 0;
		private UInt32 type = 0;
		private UInt32 bitrate = 0;
		private Boolean isVbr = false;
		/// <summary>
		/// Conversion and input quality start true, while the numbers start at zero and the VBR
		/// flag starts false. A fresh instance therefore requests conversion with no rate, type or
		/// frequency set.
		/// </summary>
		private Boolean convertAudio = true;
		private Boolean inputQuality = true;


		public Boolean ConvertAudio
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return convertAudio; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { convertAudio = value; }
		}


		public Boolean InputQuality
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return inputQuality; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { inputQuality = value; }
		}


		public Boolean IsVBR
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return isVbr; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { isVbr = value; }
		}


		/// <summary>
		/// Accepts any UInt32, including zero. No unit or range is applied here.
		/// </summary>
		public UInt32 Bitrate
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return bitrate; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { bitrate = value; }
		}


		public UInt32 Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return type; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { type = value; }
		}


		public UInt32 Frequency
		{
			[MethodImpl(MethodImplOptions.NoInlining)] get { return frequency; }
			[MethodImpl(MethodImplOptions.NoInlining)] set { frequency = value; }
		}
	}
}
