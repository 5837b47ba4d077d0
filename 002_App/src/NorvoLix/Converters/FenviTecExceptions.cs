using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorvoLix.Converters
{
    /// <summary>
    /// FENVITEC转换器异常
    /// </summary>

    #region PowerPointNotInstalledException
    [Serializable, Guid("0BA7EDEA-4CF5-487f-9A93-7AE904D68886"), ComVisible(true)]
    public class PowerPointNotInstalledException : Exception
    {
        /// <summary>
        /// 初始化PowerPointNotInstalledException类的新实例。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PowerPointNotInstalledException()
            : base("PowerPoint not installed")
        {

        }
    }
    #endregion

    #region PowerPointSupportFileExtException
    /// <summary>
    /// 指定的PPT路径不支持此文件格式
    /// </summary>
    [Serializable, Guid("35F634EA-476D-46b0-B53C-29498F65D15B"), ComVisible(true)]
    public class PowerPointSupportFileExtException : Exception
    {
        /// <summary>
        /// 初始化PowerPointSupportFileExtException类的新实例。
        /// </summary>
        /// <param name="fileExt">指定的PPT路径不支持此文件格式</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PowerPointSupportFileExtException(string fileExt)
            : base("Unsupported file format: " + fileExt)
        {

        }
    }
    #endregion
}
