/*
 * Sheet states as bit flags: each value is a distinct bit, so Draft | Issued combines to 3.
 */
using System;
namespace alleBex
{
    [Flags]
    internal enum SheetStatus { None = 0, Draft = 1, Issued = 2, Archived = 4 }
}
