namespace ShapingFeatures
{
    /// <summary>
    /// 字形变体特性标签
    /// </summary>
    internal struct ArabicForms
    {
        /// <summary>
        /// 词首形
        /// </summary>
        internal static readonly string Initial = "init";

        /// <summary>
        /// 词中形
        /// </summary>
        internal static readonly string Medial = "medi";

        /// <summary>
        /// 词尾形
        /// </summary>
        internal static readonly string Final = "fina";
    }
}
