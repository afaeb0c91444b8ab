using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// The words of an auto-complete list, kept letter by letter so words sharing a prefix share
    /// their first nodes.
    /// </summary>
    internal sealed class WordTrie
    {
        private readonly Node root = new Node();

        public void Insert(string word)
        {
            Node node = root;
            foreach (char letter in word ?? string.Empty)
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

        public void Clear()
        {
            root.Children.Clear();
            root.IsWord = false;
        }

        private sealed class Node
        {
            public readonly Dictionary<char, Node> Children = new Dictionary<char, Node>();

            public bool IsWord;
        }
    }
}
