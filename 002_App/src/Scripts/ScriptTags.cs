/*
 * Holds one fixed four-letter script tag string shared as a static constant.
 */
namespace Scripts
{
    internal struct ScriptTags
    {
        internal static readonly string ArabicScriptTag = "arab";
    }
}
