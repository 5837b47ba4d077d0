/*
 * Loads two text templates embedded in the assembly once, in the static constructor, and fills
 * their placeholders by plain string replacement. GetHtmlSkeleton puts a file name into the first
 * template. Build puts a file name, a format string and a comma-separated list of one-based frame
 * numbers into the second. Both methods only read the cached strings, so after type initialization
 * the calls need no particular order.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;

namespace SlidesHtml
{
    /// <summary>
    /// 建立Html的一些實作。
    /// </summary>
    public static class SlidesPageBuilder
    {
        #region load html text
        private const string HtmlSkeletonResourceName = "FenviTecSampleCSharpNS.Skeleton.txt";
        private const string HtmlSlidesSkeletonResourceName = "FenviTecSampleCSharpNS.SlidesSkeleton.txt";
        private static readonly string HtmlSkeleton;
        private static readonly string SlidesHtmlSkeleton;

        static SlidesPageBuilder()
        {
            // Both templates start empty; if reading a resource throws, the catch leaves any
            // template not yet read as an empty string, so the Replace calls below still return a
            // string.
            HtmlSkeleton = string.Empty;
            SlidesHtmlSkeleton = string.Empty;
            try
            {
                Assembly currectAssembly = Assembly.GetExecutingAssembly();

                //Skeleton.txt
                Stream htmlSkeletonStream =
                    currectAssembly.GetManifestResourceStream(HtmlSkeletonResourceName);
                using (StreamReader stmReader = new StreamReader(htmlSkeletonStream))
                {
                    HtmlSkeleton = stmReader.ReadToEnd();
                    stmReader.Close();
                }

                //SlidesSkeleton.txt
                Stream slidesHtmlSkeletonStream = 
                    currectAssembly.GetManifestResourceStream(HtmlSlidesSkeletonResourceName);
                using (StreamReader stmReader = new StreamReader(slidesHtmlSkeletonStream))
                {
                    SlidesHtmlSkeleton = stmReader.ReadToEnd();
                    stmReader.Close();
                }
            }
            catch (Exception e) { }
        }
        #endregion

        internal static string GetHtmlSkeleton(string swfFilename)
        {
            return HtmlSkeleton.Replace("{$swfFilename}", swfFilename);
        }

        public static string Build(string swfFilename, string format, int[] slideFrames)
        {
            // Replace acts on every occurrence of each placeholder, so a template may repeat them.
            return SlidesHtmlSkeleton
                .Replace("{$swfFilename}", swfFilename)
                .Replace("{$format}", format)
                .Replace("{$slideFrames}", joinFrameIndexesByComma(slideFrames));
        }

        private static string joinFrameIndexesByComma(int[] list)
        {
            StringBuilder buf = new StringBuilder();
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    // Frame indexes are shifted to one-based numbers, e.g. {0, 4, 9} becomes
                    // "1,5,10"; a null or empty array gives an empty string.
                    buf.Append((list[i] + 1));
                    if(i < (list.Length - 1)) { buf.Append(','); }
                }
            }
            return buf.ToString();
        }
    }
}
