/*
 * Seven ordered internal phase values; Initial is 0, Seventh is 6.
 */
namespace alleBex
{
    internal enum Phase
    {
        Initial,
        Second,
        Third,
        Fourth,
        Fifth,
        Sixth,
        Seventh,
    }
}
