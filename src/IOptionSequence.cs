/*
 * Enumerable sequence carrying QueryOptions; WithOptions yields a sequence under other options.
 */
using System.Collections.Generic;

namespace alleBex
{
	/// <summary>
	/// Covariant (out T), so a sequence of a derived type can be used as one of its base type.
	/// </summary>
	internal interface IOptionSequence<out T> : IEnumerable<T>
	{
		QueryOptions Options { get; }

		IOptionSequence<T> WithOptions(QueryOptions options);
	}
}
