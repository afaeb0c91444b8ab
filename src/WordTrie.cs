using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// The words of an auto-complete list, one node per character, so that words sharing a start
    /// share their nodes.
    /// </summary>
    internal class WordTrie
    {
        private readonly Node root = new Node();

        public void Insert(string word)
        {
            Node node = root;
            foreach (char character in word)
            {
                if (!node.Children.TryGetValue(character, out Node child))
                {
                    child = new Node();
                    node.Children.Add(character, child);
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

        private class Node
        {
            public Dictionary<char, Node> Children { get; } = new Dictionary<char, Node>();

            public bool IsWord { get; set; }
        }
    }
}
