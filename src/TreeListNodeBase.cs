using System;

namespace alleBex
{
    /// <summary>
    /// A row of a tree list bound by id and parent id; the derived node says where it may be
    /// placed and whether it may be edited.
    /// </summary>
    [Serializable]
    public abstract class TreeListNodeBase
    {
        protected TreeListNodeBase()
        {
        }

        public int Id { get; set; }

        public int ParentId { get; set; }

        internal virtual bool CanBeRoot => true;

        internal virtual bool CanHaveChildren => false;

        internal virtual bool CanBeEdited => true;

        internal virtual bool CanAcceptParent(TreeListNodeBase node)
        {
            return true;
        }
    }
}
