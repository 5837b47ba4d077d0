/*
 * Classifies Arabic-script and related code points by how they join to their neighbours, and maps
 * a character plus a shaping form to one substitute character. GetJoiningType walks a fixed
 * sequence of inclusive code-point ranges and returns on the first match. Only code points that no
 * range covers go to the general character-kind table. GetShapedChar packs the character and the
 * form into one integer key and looks it up in a table that the static constructor fills once,
 * before any static member is used; when the key is absent, the input character comes back
 * unchanged. The two methods share no state, so callers may use them in any order.
 */
using System.Collections;
using System.Runtime.CompilerServices;

namespace ArabicShaping
{
	/// <summary>
	/// This is a helper class for the Arabic shaper. It contains mostly
	/// hashtables and character-classification methods.
	/// </summary>
	internal abstract class ArabicShaper
	{
		/// <summary>
		/// A utility method that takes a char and figures out which
		/// joint category it belongs to.
		/// </summary>
		/// <param name="ch">the character to analyze.</param>
		/// <returns>the joint category this character belongs to.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static JoiningTypes.JoiningType GetJoiningType(char ch)
		{
			// The ranges below do not overlap, so their order affects only how many comparisons
			// run, not the result. A code point that matches none of them reaches the kind lookup
			// at the end.
			if (ch >= 0x0600 && ch <= 0x0603) return JoiningTypes.JoiningType.none;
			if (ch == 0x0608) return JoiningTypes.JoiningType.none;
			if (ch == 0x060B) return JoiningTypes.JoiningType.none;
			// Explicit none entries such as this one give the same result as the default branch,
			// but they skip the kind lookup, so the answer does not depend on what that lookup
			// returns for them.
			if (ch == 0x0621) return JoiningTypes.JoiningType.none;
			// Bounds are inclusive on both ends, so this check covers the four code points 0x0622,
			// 0x0623, 0x0624 and 0x0625.
			if (ch >= 0x0622 && ch <= 0x0625) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x0626) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x0627) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x0628) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x0629) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x062A && ch <= 0x062E) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x062F && ch <= 0x0632) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x0633 && ch <= 0x063F) return JoiningTypes.JoiningType.DualJoining;
			// 0x0640 is classed join-causing, yet the presentation table has no key whose low 16
			// bits are 0x0640, so GetShapedChar returns it unchanged for every form.
			if (ch == 0x0640) return JoiningTypes.JoiningType.JoinCausing;
			if (ch >= 0x0641 && ch <= 0x0647) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x0648) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x0649 && ch <= 0x064A) return JoiningTypes.JoiningType.DualJoining;
			// 0x064B through 0x066D are not listed, which is why this pair stands apart from the
			// block above. Those skipped code points are classified by the kind lookup and come
			// out Transparent or none.
			if (ch >= 0x066E && ch <= 0x066F) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0671 && ch <= 0x0673) return JoiningTypes.JoiningType.RightJoining;
			// The non-joining 0x0674 sits between two right-joining runs, which is why 0x0671 to
			// 0x0677 is split into two checks around it.
			if (ch == 0x0674) return JoiningTypes.JoiningType.none;
			if (ch >= 0x0675 && ch <= 0x0677) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x0678 && ch <= 0x0687) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0688 && ch <= 0x0699) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x069A && ch <= 0x06BF) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x06C0) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x06C1 && ch <= 0x06C2) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x06C3 && ch <= 0x06CB) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x06CC) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x06CD) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x06CE) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x06CF) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x06D0 && ch <= 0x06D1) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x06D2 && ch <= 0x06D3) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x06D5) return JoiningTypes.JoiningType.RightJoining;
			// 0x06D4 and 0x06D6 through 0x06DC are not listed, so the kind lookup classifies them,
			// while 0x06DD is pinned to none here.
			if (ch == 0x06DD) return JoiningTypes.JoiningType.none;
			if (ch >= 0x06EE && ch <= 0x06EF) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x06FA && ch <= 0x06FC) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x06FF) return JoiningTypes.JoiningType.DualJoining;
			// The checks from here through 0x077F follow the same scheme for the next block.
			// 0x0711 falls between two entries and so is classified by the kind lookup.
			if (ch == 0x0710) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x0712 && ch <= 0x0714) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0715 && ch <= 0x0719) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x071A && ch <= 0x071D) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x071E) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x071F && ch <= 0x0727) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x0728) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x0729) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x072A) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x072B) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x072C) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x072D && ch <= 0x072E) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x072F) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x074D) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x074E && ch <= 0x0758) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0759 && ch <= 0x075B) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x075C && ch <= 0x076A) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x076B && ch <= 0x076C) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x076D && ch <= 0x0770) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x0771) return JoiningTypes.JoiningType.RightJoining;
			if (ch == 0x0772) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0773 && ch <= 0x0774) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x0775 && ch <= 0x0777) return JoiningTypes.JoiningType.DualJoining;
			if (ch >= 0x0778 && ch <= 0x0779) return JoiningTypes.JoiningType.RightJoining;
			if (ch >= 0x077A && ch <= 0x077F) return JoiningTypes.JoiningType.DualJoining;
			// 0x07CA through 0x07EA form one dual-joining run. 0x07EB through 0x07F9 are not
			// listed and fall to the kind lookup.
			if (ch >= 0x07CA && ch <= 0x07EA) return JoiningTypes.JoiningType.DualJoining;
			if (ch == 0x07FA) return JoiningTypes.JoiningType.JoinCausing;
			// 0x200D is fixed as join-causing here so it never reaches the kind lookup below,
			// where a Format kind would turn it into Transparent.
			if (ch == 0x200D) return JoiningTypes.JoiningType.JoinCausing;
			// Zero width non-joiner does not join, so it breaks joining between its neighbours.
			if (ch == 0x200C) return JoiningTypes.JoiningType.none;
			// Every code point not matched above reaches this line, including Latin letters,
			// digits and spaces, and is classified only by its character kind.
			Kinds.CharKind kind = App.Core.CharTables.GetKind(ch);
			switch (kind)
			{
			// These three kinds are the only path to Transparent, since none of the explicit
			// checks above returns it.
			case Kinds.CharKind.NonspacingMark:
			case Kinds.CharKind.EnclosingMark:
			case Kinds.CharKind.Format:
				return JoiningTypes.JoiningType.Transparent;
			// Any other kind yields none, the same result that the explicit none entries above
			// give.
			default:
				return JoiningTypes.JoiningType.none;
			}
		}

		/// <summary>
		/// Maps an int key, packed from a character and a shaping form, to a boxed replacement
		/// char. It is written only by the static constructor and read only by GetShapedChar. The
		/// non-generic Hashtable boxes each key on lookup and hands values back as object.
		/// </summary>
		private static Hashtable presentationForms;

		/// <summary>
		/// This method looks up the given character and operator in another
		/// utility table, to determine the index of the character in the
		/// presentations forms region of unicode (0xFB50 - 0xFEFF).
		/// </summary>
		/// <param name="ch">the character for which to look up the pres form index.</param>
		/// <param name="form">the operator to take into account.</param>
		/// <returns>a char that can be used to index into the pres forms tables.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static char GetShapedChar(char ch, ShapingForms.ShapingForm form)
		{
			// The character fills the low 16 bits and the form's numeric value sits above them, so
			// the two parts never overlap in the key. For example, 0x0628 (1576) with a form value
			// of 1 gives 1576 | 65536 = 67112, which is one of the keys set below.
			int key = ch | ((int)form << 16);
			// ContainsKey is checked first because the Hashtable indexer returns null for a
			// missing key, and unboxing that null to char would throw.
			if (presentationForms.ContainsKey(key))
			{
				// The value comes back as object and this cast unboxes it, which works because the
				// static constructor stores only char literals.
				return (char)presentationForms[key];
			}
			// With no entry for this pair, the original character is returned, so characters
			// outside the table, and forms that a character has no entry for, pass through
			// unshaped.
			return ch;
		}
		/// <summary>
		/// Runs once, before the first use of any static member, so GetShapedChar never sees an
		/// empty table. Each line stores a packed key, built the same way as in GetShapedChar,
		/// together with the presentation character it selects. The indexer overwrites, so if a key
		/// were repeated only the later value would stay.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ArabicShaper()
		{
			presentationForms = new Hashtable();
			// Keys for one character differ only above bit 16, so keys that differ by a multiple
			// of 65536 belong to the same character under different form values.
			presentationForms[198257] = 'ﭐ';
			presentationForms[132721] = 'ﭑ';
			presentationForms[198267] = 'ﭒ';
			presentationForms[132731] = 'ﭓ';
			presentationForms[1659] = 'ﭔ';
			presentationForms[67195] = 'ﭕ';
			presentationForms[198270] = 'ﭖ';
			presentationForms[132734] = 'ﭗ';
			presentationForms[1662] = 'ﭘ';
			presentationForms[67198] = 'ﭙ';
			presentationForms[198272] = 'ﭚ';
			presentationForms[132736] = 'ﭛ';
			presentationForms[1664] = 'ﭜ';
			presentationForms[67200] = 'ﭝ';
			presentationForms[198266] = 'ﭞ';
			presentationForms[132730] = 'ﭟ';
			presentationForms[1658] = 'ﭠ';
			presentationForms[67194] = 'ﭡ';
			presentationForms[198271] = 'ﭢ';
			presentationForms[132735] = 'ﭣ';
			presentationForms[1663] = 'ﭤ';
			presentationForms[67199] = 'ﭥ';
			presentationForms[198265] = 'ﭦ';
			presentationForms[132729] = 'ﭧ';
			presentationForms[1657] = 'ﭨ';
			presentationForms[67193] = 'ﭩ';
			presentationForms[198308] = 'ﭪ';
			presentationForms[132772] = 'ﭫ';
			presentationForms[1700] = 'ﭬ';
			presentationForms[67236] = 'ﭭ';
			presentationForms[198310] = 'ﭮ';
			presentationForms[132774] = 'ﭯ';
			presentationForms[1702] = 'ﭰ';
			presentationForms[67238] = 'ﭱ';
			presentationForms[198276] = 'ﭲ';
			presentationForms[132740] = 'ﭳ';
			presentationForms[1668] = 'ﭴ';
			presentationForms[67204] = 'ﭵ';
			presentationForms[198275] = 'ﭶ';
			presentationForms[132739] = 'ﭷ';
			presentationForms[1667] = 'ﭸ';
			presentationForms[67203] = 'ﭹ';
			presentationForms[198278] = 'ﭺ';
			presentationForms[132742] = 'ﭻ';
			presentationForms[1670] = 'ﭼ';
			presentationForms[67206] = 'ﭽ';
			presentationForms[198279] = 'ﭾ';
			presentationForms[132743] = 'ﭿ';
			presentationForms[1671] = 'ﮀ';
			presentationForms[67207] = 'ﮁ';
			presentationForms[198285] = 'ﮂ';
			presentationForms[132749] = 'ﮃ';
			presentationForms[198284] = 'ﮄ';
			presentationForms[132748] = 'ﮅ';
			presentationForms[198286] = 'ﮆ';
			presentationForms[132750] = 'ﮇ';
			presentationForms[198280] = 'ﮈ';
			presentationForms[132744] = 'ﮉ';
			presentationForms[198296] = 'ﮊ';
			presentationForms[132760] = 'ﮋ';
			presentationForms[198289] = 'ﮌ';
			presentationForms[132753] = 'ﮍ';
			presentationForms[198313] = 'ﮎ';
			presentationForms[132777] = 'ﮏ';
			presentationForms[1705] = 'ﮐ';
			presentationForms[67241] = 'ﮑ';
			presentationForms[198319] = 'ﮒ';
			presentationForms[132783] = 'ﮓ';
			presentationForms[1711] = 'ﮔ';
			presentationForms[67247] = 'ﮕ';
			presentationForms[198323] = 'ﮖ';
			presentationForms[132787] = 'ﮗ';
			presentationForms[1715] = 'ﮘ';
			presentationForms[67251] = 'ﮙ';
			presentationForms[198321] = 'ﮚ';
			presentationForms[132785] = 'ﮛ';
			presentationForms[1713] = 'ﮜ';
			presentationForms[67249] = 'ﮝ';
			presentationForms[198330] = 'ﮞ';
			presentationForms[132794] = 'ﮟ';
			presentationForms[198331] = 'ﮠ';
			presentationForms[132795] = 'ﮡ';
			presentationForms[1723] = 'ﮢ';
			presentationForms[67259] = 'ﮣ';
			presentationForms[198336] = 'ﮤ';
			presentationForms[132800] = 'ﮥ';
			presentationForms[198337] = 'ﮦ';
			presentationForms[132801] = 'ﮧ';
			presentationForms[1729] = 'ﮨ';
			presentationForms[67265] = 'ﮩ';
			presentationForms[198334] = 'ﮪ';
			presentationForms[132798] = 'ﮫ';
			presentationForms[1726] = 'ﮬ';
			presentationForms[67262] = 'ﮭ';
			presentationForms[198354] = 'ﮮ';
			presentationForms[132818] = 'ﮯ';
			presentationForms[198355] = 'ﮰ';
			presentationForms[132819] = 'ﮱ';
			presentationForms[198317] = 'ﯓ';
			presentationForms[132781] = 'ﯔ';
			presentationForms[1709] = 'ﯕ';
			presentationForms[67245] = 'ﯖ';
			presentationForms[198343] = 'ﯗ';
			presentationForms[132807] = 'ﯘ';
			presentationForms[198342] = 'ﯙ';
			presentationForms[132806] = 'ﯚ';
			presentationForms[198344] = 'ﯛ';
			presentationForms[132808] = 'ﯜ';
			presentationForms[198263] = 'ﯝ';
			presentationForms[198347] = 'ﯞ';
			presentationForms[132811] = 'ﯟ';
			presentationForms[198341] = 'ﯠ';
			presentationForms[132805] = 'ﯡ';
			presentationForms[198345] = 'ﯢ';
			presentationForms[132809] = 'ﯣ';
			presentationForms[198352] = 'ﯤ';
			presentationForms[132816] = 'ﯥ';
			presentationForms[1744] = 'ﯦ';
			presentationForms[67280] = 'ﯧ';
			presentationForms[1609] = 'ﯨ';
			presentationForms[67145] = 'ﯩ';
			presentationForms[198348] = 'ﯼ';
			presentationForms[132812] = 'ﯽ';
			presentationForms[1740] = 'ﯾ';
			presentationForms[67276] = 'ﯿ';
			// Key 198177 is 3 << 16 (196608) plus 1569 (0x0621). GetJoiningType classes 0x0621 as
			// none, yet this table still gives it a substitute for a form value of 3.
			presentationForms[198177] = 'ﺀ';
			presentationForms[198178] = 'ﺁ';
			presentationForms[132642] = 'ﺂ';
			presentationForms[198179] = 'ﺃ';
			presentationForms[132643] = 'ﺄ';
			presentationForms[198180] = 'ﺅ';
			presentationForms[132644] = 'ﺆ';
			presentationForms[198181] = 'ﺇ';
			presentationForms[132645] = 'ﺈ';
			presentationForms[198182] = 'ﺉ';
			presentationForms[132646] = 'ﺊ';
			presentationForms[1574] = 'ﺋ';
			presentationForms[67110] = 'ﺌ';
			presentationForms[198183] = 'ﺍ';
			presentationForms[132647] = 'ﺎ';
			presentationForms[198184] = 'ﺏ';
			presentationForms[132648] = 'ﺐ';
			presentationForms[1576] = 'ﺑ';
			presentationForms[67112] = 'ﺒ';
			presentationForms[198185] = 'ﺓ';
			presentationForms[132649] = 'ﺔ';
			presentationForms[198186] = 'ﺕ';
			presentationForms[132650] = 'ﺖ';
			presentationForms[1578] = 'ﺗ';
			presentationForms[67114] = 'ﺘ';
			presentationForms[198187] = 'ﺙ';
			presentationForms[132651] = 'ﺚ';
			presentationForms[1579] = 'ﺛ';
			presentationForms[67115] = 'ﺜ';
			presentationForms[198188] = 'ﺝ';
			presentationForms[132652] = 'ﺞ';
			presentationForms[1580] = 'ﺟ';
			presentationForms[67116] = 'ﺠ';
			presentationForms[198189] = 'ﺡ';
			presentationForms[132653] = 'ﺢ';
			presentationForms[1581] = 'ﺣ';
			presentationForms[67117] = 'ﺤ';
			presentationForms[198190] = 'ﺥ';
			presentationForms[132654] = 'ﺦ';
			presentationForms[1582] = 'ﺧ';
			presentationForms[67118] = 'ﺨ';
			presentationForms[198191] = 'ﺩ';
			presentationForms[132655] = 'ﺪ';
			presentationForms[198192] = 'ﺫ';
			presentationForms[132656] = 'ﺬ';
			presentationForms[198193] = 'ﺭ';
			presentationForms[132657] = 'ﺮ';
			presentationForms[198194] = 'ﺯ';
			presentationForms[132658] = 'ﺰ';
			presentationForms[198195] = 'ﺱ';
			presentationForms[132659] = 'ﺲ';
			presentationForms[1587] = 'ﺳ';
			presentationForms[67123] = 'ﺴ';
			presentationForms[198196] = 'ﺵ';
			presentationForms[132660] = 'ﺶ';
			presentationForms[1588] = 'ﺷ';
			presentationForms[67124] = 'ﺸ';
			presentationForms[198197] = 'ﺹ';
			presentationForms[132661] = 'ﺺ';
			presentationForms[1589] = 'ﺻ';
			presentationForms[67125] = 'ﺼ';
			presentationForms[198198] = 'ﺽ';
			presentationForms[132662] = 'ﺾ';
			presentationForms[1590] = 'ﺿ';
			presentationForms[67126] = 'ﻀ';
			presentationForms[198199] = 'ﻁ';
			presentationForms[132663] = 'ﻂ';
			presentationForms[1591] = 'ﻃ';
			presentationForms[67127] = 'ﻄ';
			presentationForms[198200] = 'ﻅ';
			presentationForms[132664] = 'ﻆ';
			presentationForms[1592] = 'ﻇ';
			presentationForms[67128] = 'ﻈ';
			presentationForms[198201] = 'ﻉ';
			presentationForms[132665] = 'ﻊ';
			presentationForms[1593] = 'ﻋ';
			presentationForms[67129] = 'ﻌ';
			presentationForms[198202] = 'ﻍ';
			presentationForms[132666] = 'ﻎ';
			presentationForms[1594] = 'ﻏ';
			presentationForms[67130] = 'ﻐ';
			presentationForms[198209] = 'ﻑ';
			presentationForms[132673] = 'ﻒ';
			presentationForms[1601] = 'ﻓ';
			presentationForms[67137] = 'ﻔ';
			presentationForms[198210] = 'ﻕ';
			presentationForms[132674] = 'ﻖ';
			presentationForms[1602] = 'ﻗ';
			presentationForms[67138] = 'ﻘ';
			presentationForms[198211] = 'ﻙ';
			presentationForms[132675] = 'ﻚ';
			presentationForms[1603] = 'ﻛ';
			presentationForms[67139] = 'ﻜ';
			presentationForms[198212] = 'ﻝ';
			presentationForms[132676] = 'ﻞ';
			presentationForms[1604] = 'ﻟ';
			presentationForms[67140] = 'ﻠ';
			presentationForms[198213] = 'ﻡ';
			presentationForms[132677] = 'ﻢ';
			presentationForms[1605] = 'ﻣ';
			presentationForms[67141] = 'ﻤ';
			presentationForms[198214] = 'ﻥ';
			presentationForms[132678] = 'ﻦ';
			presentationForms[1606] = 'ﻧ';
			presentationForms[67142] = 'ﻨ';
			presentationForms[198215] = 'ﻩ';
			presentationForms[132679] = 'ﻪ';
			presentationForms[1607] = 'ﻫ';
			presentationForms[67143] = 'ﻬ';
			presentationForms[198216] = 'ﻭ';
			presentationForms[132680] = 'ﻮ';
			presentationForms[198217] = 'ﻯ';
			presentationForms[132681] = 'ﻰ';
			presentationForms[198218] = 'ﻱ';
			presentationForms[132682] = 'ﻲ';
			presentationForms[1610] = 'ﻳ';
			presentationForms[67146] = 'ﻴ';
		}
	}
}
