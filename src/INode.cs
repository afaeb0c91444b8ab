namespace alleBex
{
    /// <summary>
    /// A node of an XML tree seen through a wrapper.
    /// </summary>
    internal interface INode
    {
        string NamespaceUri { get; }
    }

    /// <summary>
    /// A node that holds other nodes.
    /// </summary>
    internal interface IHolder
    {
    }
}
