/*
 * Bit-flag modes that can be combined; AlphaBeta is Alpha | Beta (1 | 2 = 3).
 */
using System;

namespace alleBex
{
    [Flags]
    internal enum ModeFlags : int
    {
        None = 0,
        Alpha = 1,
        Beta = 2,
        AlphaBeta = 3,
    }
}
