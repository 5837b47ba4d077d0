/*
 * Decodes a fixed-layout ID3v1 block of at least 128 characters into title, artist, album, year,
 * comment, an optional track number and a genre byte. Parse returns false without touching the
 * fields when the block does not begin with TAG.
 */
namespace Id3Reading
{
    internal class Id3v1Tag
    {
        #region Fields

        private string string_album;
        private string string_artist;
        private string string_comment;
        private byte byte_genre;
        private string string_title;
        private int int_track;
        private int int_year;

        #endregion

        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Id3v1Tag()
        {
            // The text fields start empty so they are never null before a successful Parse.
            this.string_title = string.Empty;
            this.string_artist = string.Empty;
            this.string_album = string.Empty;
            this.string_comment = string.Empty;
        }

        #endregion

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool Parse(char[] char_tag)
        {
            string str_tag = new string(char_tag);
            char char_0 = str_tag[0];
            char char_1 = str_tag[1];
            char char_2 = str_tag[2];

            // The non-short-circuit & evaluates all three comparisons, and any mismatch rejects
            // the block before a field changes.
            if (!(char_0.Equals('T') & char_1.Equals('A') & char_2.Equals('G')))
            {
                return false;
            }

            // The fixed offsets are title 3 to 32, artist 33 to 62, album 63 to 92 and year 93 to
            // 96. Any padding characters stay in the text strings.
            this.string_title = str_tag.Substring(3, 30);
            this.string_artist = str_tag.Substring(33, 30);
            this.string_album = str_tag.Substring(63, 30);
            string string_year = str_tag.Substring(93, 4);
            // The year is read as four digits; a blank or non-numeric year is stored as zero.
            int int_parsedYear;
            this.int_year = int.TryParse(string_year.Trim('\0', ' '), out int_parsedYear) ? int_parsedYear : 0;

            // This is the ID3v1.1 form: a zero at 125 followed by a nonzero value at 126 means 126
            // holds the track number and the comment shrinks to 28 characters. Otherwise the
            // comment takes all 30 and the track keeps its previous value.
            if ((char_tag[125] == 0) && (char_tag[126] != 0))
            {
                this.int_track = char_tag[126];
                this.string_comment = str_tag.Substring(97, 28);
            }
            else
            {
                this.string_comment = str_tag.Substring(97, 30);
            }
            // The genre is the last character, truncated to a byte.
            this.byte_genre = (byte)char_tag[127];

            return true;
        }

        #endregion
    }
}
