/*
 * Names three states with fixed integer values zero through two.
 */
namespace alleBex
{
    internal enum Status
    {
        /// <summary>
        /// Being zero, Idle is the default value of any unassigned Status.
        /// </summary>
        Idle = 0,
        Active = 1,
        Closed = 2
    }
}
