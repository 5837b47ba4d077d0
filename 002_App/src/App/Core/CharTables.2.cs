/*
 * Defines an empty protected constructor used only by derived classes.
 */
using System.Runtime.CompilerServices;

namespace App.Core
{
    internal abstract partial class CharTables
    {
        /// <summary>
        /// The runtime keeps this constructor a separate, non-inlined call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected CharTables()
        {
        }
    }
}
