/*
 * Declares, with nullable annotations on, a contract for supplying scheme, host, path, query,
 * fragment, header and parameter strings, each returning an INode, with Create overloads yielding
 * IHolder values.
 */
#nullable enable

namespace alleBex
{
    internal interface IUriBuilder : INode
    {
        INode SetScheme(string? value);

        INode SetHost(string? value);

        INode SetPath(string? path);

        INode SetQuery(string? value);

        INode SetFragment(string? value);

        INode Combine(string? first, string? second, string? third);

        INode Build(string? name, string? host, string? path, string? query);

        INode AddHeader(string name, string? path);

        IHolder Create(string text);

        IHolder Create(string section, string key);

        INode AddParameter(string name, string? value);

        INode AddParameter(string section, string key, string? value);

        /// <summary>
        /// Declared nullable, so callers must handle a null result before using it.
        /// </summary>
        IHolder? Result { get; }
    }
}
