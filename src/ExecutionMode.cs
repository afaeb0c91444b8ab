/*
 * Defines four int-backed execution modes with explicit values zero through three.
 */
namespace alleBex
{
    internal enum ExecutionMode : int
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
    }
}
