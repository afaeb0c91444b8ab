using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Wraps one XML object as a node; the wrapped object is the source.
    /// </summary>
    internal class NodeBase : INode
    {
        private List<INode> children;

        public NodeBase(object source)
        {
            Source = source;
        }

        public object Source { get; }

        public INode Parent { get; private set; }

        public virtual List<INode> Children => children ??= new List<INode>();

        public virtual string Value { get; set; }

        public virtual string LocalName => null;

        public virtual string NamespaceUri => null;

        /// <summary>
        /// Adds the node to the children and makes this its parent.
        /// </summary>
        public virtual INode AddChild(INode node)
        {
            Children.Add(node);
            if (node is NodeBase child)
            {
                child.Parent = this;
            }
            return node;
        }
    }

    /// <summary>
    /// An XML attribute as a node.
    /// </summary>
    internal class AttributeNode : NodeBase
    {
        public AttributeNode(System.Xml.Linq.XAttribute attribute)
            : base(attribute)
        {
        }
    }

    /// <summary>
    /// The one empty child list that nodes without children share.
    /// </summary>
    internal static class EmptyNodeList
    {
        internal static readonly List<INode> Instance = new List<INode>();
    }
}
