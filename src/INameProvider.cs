/*
 * Declares a source that returns an array of names, plus a Reset method.
 */
namespace alleBex
{
    internal interface INameProvider
    {
        string[] GetNames();

        void Reset();
    }
}
