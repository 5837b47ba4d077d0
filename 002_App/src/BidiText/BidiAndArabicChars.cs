/*
 * Named Unicode code points for bidirectional text control and for Arabic lam-alef shaping, held
 * as char constants.
 */
namespace BidiText
{
    internal static class BidiAndArabicChars
    {
        /// <summary>
        /// U+FFFF is a Unicode noncharacter and is never assigned to a character.
        /// </summary>
        public const char NoncharacterFFFF = '\uFFFF';
        public const char RightToLeftOverride = '\u202E';
        public const char LeftToRightMark = '\u200E';
        public const char PopDirectionalFormatting = '\u202C';
        public const char RightToLeftEmbedding = '\u202B';
        public const char LeftToRightEmbedding = '\u202A';
        public const char RightToLeftMark = '\u200F';
        public const char LeftToRightOverride = '\u202D';
        public const char ArabicAlef = '\u0627';
        public const char ArabicAlefMadda = '\u0622';
        public const char ArabicAlefHamzaBelow = '\u0625';
        /// <summary>
        /// These are lam-alef ligatures from the Arabic Presentation Forms-B block; each alef
        /// variant has an isolated and a final form.
        /// </summary>
        public const char LamAlefHamzaBelowFinal = '\uFEFA';
        public const char LamAlefHamzaBelowIsolated = '\uFEF9';
        public const char LamAlefHamzaAboveIsolated = '\uFEF7';
        public const char LamAlefMaddaFinal = '\uFEF6';
        public const char ArabicLam = '\u0644';
        public const char ArabicAlefHamzaAbove = '\u0623';
        public const char LamAlefMaddaIsolated = '\uFEF5';
        public const char LamAlefIsolated = '\uFEFB';
        public const char LamAlefFinal = '\uFEFC';
        public const char LamAlefHamzaAboveFinal = '\uFEF8';
    }
}
