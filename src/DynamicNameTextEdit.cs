using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace alleBex
{
    /// <summary>
    /// The text editor whose words are offered from an AutoCompleteRepositoryItem.
    /// </summary>
    internal class DynamicNameTextEdit : ButtonEdit
    {
        public new AutoCompleteRepositoryItem Properties => (AutoCompleteRepositoryItem)base.Properties;

        public override string EditorTypeName => AutoCompleteRepositoryItem.DynamicNameEditName;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new AutoCompleteRepositoryItem();
        }
    }

    internal class DynamicNameTextEditViewInfo : ButtonEditViewInfo
    {
    }

    internal class DynamicNameTextEditPainter : ButtonEditPainter
    {
    }

    /// <summary>
    /// The words of an auto-complete editor, indexed by their letters.
    /// </summary>
    internal sealed class WordTrie
    {
        private sealed class Node
        {
            public readonly System.Collections.Generic.Dictionary<char, Node> Children = new System.Collections.Generic.Dictionary<char, Node>();

            public bool IsWord;
        }

        private Node root = new Node();

        public void Clear()
        {
            root = new Node();
        }

        public void Insert(string word)
        {
            Node node = root;
            foreach (char letter in word ?? "")
            {
                if (!node.Children.TryGetValue(letter, out Node child))
                {
                    child = new Node();
                    node.Children.Add(letter, child);
                }
                node = child;
            }
            node.IsWord = true;
        }
    }
}
