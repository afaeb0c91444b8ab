/*
 * Wraps an XElement as a tree node, exposing its name, namespace and value, and presenting its XML
 * attributes as a child list of AttributeNode wrappers. Children builds that list on first read
 * and caches it in a field, and Attach and AddChild replace the cache with ItemListHolder.Items
 * after changing the tree. NeedsNamespaceDeclaration compares the element's namespace with its
 * parent's and scans existing attributes to decide whether one extra AttributeNode, built from the
 * namespace URI, joins the list.
 */
using System.Xml.Linq;
using System.Collections.Generic;

namespace alleBex
{
    internal class ElementNode : NodeBase, IHolder,
        INode
    {
        /// <summary>
        /// Cached child list; null means not yet built, so the Children getter fills it on the next
        /// read.
        /// </summary>
        private List<INode> children;

        public ElementNode(XElement element) :
            base(element)
        {
        }

        /// <summary>
        /// Every XML operation here goes through this cast of the base Source, so Source must hold
        /// an XElement.
        /// </summary>
        private XElement Element => XElementConverter.
            Cast(Source);

        public void Attach(INode
            node)
        {
            // The appended XML comes from the node's own Source, so node must be castable by this
            // helper.
            NodeBase handle = BindingHandleCaster.CastToBindingHandle(node);
            ElementAppender.Invoke(Element, handle.Source);
            // Replaces the cache after appending, so the next Children read returns this list and
            // not a stale one.
            children = ItemListHolder.
                Items;
        }

        public override List<INode> Children
        {
            get
            {
                if (children == null)
                {
                    // With no attributes and no extra namespace node, elements share the single
                    // EmptyNodeList instance and no list is allocated.
                    if (!AttributePresence.Invoke(Element) && !NeedsNamespaceDeclaration(NamespaceUri))
                    {
                        children = EmptyNodeList.Instance;
                    }
                    else
                    {
                        children = NodeListFactory.Call();
                        // Each XAttribute from the enumerator becomes one AttributeNode, in
                        // enumeration order.
                        IEnumerator<XAttribute> attributes = SharedHolder117.Invoke(StaticHolder49.Invoke(Element));
                        try
                        {
                            while (InstanceHolder0193.Invoke(attributes))
                            {
                                XAttribute attribute = StaticHolder0183.Invoke(attributes);
                                InstanceHolder0420.Invoke(children, new AttributeNode(attribute));
                            }
                        }
                        finally
                        {
                            if (attributes != null)
                            {
                                GestureTracker.Invoke(attributes);
                            }
                        }

                        string namespaceUri = NamespaceUri;
                        // The check runs again here because the earlier condition skips it when
                        // attributes exist, so this call alone decides the extra node.
                        if (NeedsNamespaceDeclaration(namespaceUri))
                        {
                            // The extra node goes in at a position read from ConstantTable, not at
                            // the end.
                            ValueHolder103.Invoke(children, ConstantTable.Get(67688),
                                new AttributeNode(BriskCradle.Call(StaticHolder95.Call(ParameterIds.GetString(233172)), namespaceUri)));
                        }
                    }
                }

                return children;
            }
        }

        /// <summary>
        /// The result is always a ConstantTable entry: an empty URI, a failed InstanceHolder447
        /// check or a non-empty Describe result fall through to the final lookup, otherwise the
        /// attribute scan picks between that and the earlier return.
        /// </summary>
        private bool NeedsNamespaceDeclaration(string namespaceUri)
        {
            if (!TextCheck.IsEmpty(namespaceUri))
            {
                INode parent = Parent;
                // A root element compares against StringHolder.Text in place of a parent
                // namespace.
                string parentNamespace = parent == null ? StringHolder.Text : parent.NamespaceUri;
                if (InstanceHolder447.Call(namespaceUri, parentNamespace))
                {
                    if (TextCheck.IsEmpty(Describe(namespaceUri)))
                    {
                        bool declared = ConstantTable.Get(67692) != 0;
                        if (AttributePresence.Invoke(Element))
                        {
                            IEnumerator<XAttribute> attributes = SharedHolder117.Invoke(StaticHolder49.Invoke(Element));
                            try
                            {
                                while (InstanceHolder0193.Invoke(attributes))
                                {
                                    XAttribute attribute = StaticHolder0183.Invoke(attributes);
                                    // A match needs the attribute name's Holder742 part (as
                                    // LocalName reads for the element) to equal the ParameterIds
                                    // string, its name's namespace to be empty, and its Slot010 to
                                    // equal namespaceUri; several matches set the same value as
                                    // one.
                                    if (NameMatcher.Call(Holder742.Invoke(StaticHolder28.Invoke(attribute)), ParameterIds.GetString(233172))
                                        && TextCheck.IsEmpty(InstanceHolder076.Invoke(StaticHolder28.Invoke(attribute)))
                                        && NameMatcher.Call(Slot010.Invoke(attribute), namespaceUri))
                                    {
                                        declared = ConstantTable.Get(67696) != 0;
                                    }
                                }
                            }
                            finally
                            {
                                if (attributes != null)
                                {
                                    GestureTracker.Invoke(attributes);
                                }
                            }
                        }

                        if (!declared)
                        {
                            return ConstantTable.Get(67700) != 0;
                        }
                    }
                }
            }

            return ConstantTable.Get(67704) != 0;
        }

        public override INode AddChild(INode node)
        {
            var result = base.AddChild(node);
            // Like Attach, refreshes the cache after the base call so Children reflects the
            // addition.
            children = ItemListHolder.Items;
            return result;
        }

        public override string Value
        {
            get => SingletonHolder1154.Invoke(Element);
            set => DateFormatter.Invoke(Element, value);
        }

        public override string LocalName
        {
            get
            {
                return Holder742.Invoke(ContextHolder122.Invoke(Element));
            }
        }

        public override string NamespaceUri
        {
            get { return InstanceHolder076.Invoke(ContextHolder122.Invoke(Element)); }
        }

        /// <summary>
        /// NeedsNamespaceDeclaration requires this to return empty before it scans attributes.
        /// </summary>
        public string Describe(string namespaceUri)
        {
            return Holder107.Invoke(Element, SharedHolder1152.Call(namespaceUri));
        }

        public bool IsActive
        {
            get
            {
                return InstanceHolder0552.Invoke(Element);
            }
        }
    }
}
