/*
 * Defines three load states with explicit underlying values 0, 1 and 2.
 */
namespace alleBex
{
	internal enum LoadState
	{
		Standard = 0,
		Alternate = 1,
		Extended = 2
	}
}
