/*
 * Exception with one parameterless constructor and a fixed message; Sprite.FillOpacity throws it
 * for out-of-range percentages.
 */
using System;

using System.Runtime.CompilerServices;

namespace Errors
{
    internal sealed class InvalidArgumentException : ApplicationException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InvalidArgumentException() : base("InvalidArgumentException")
        {
        }
    }
}
