/*
 * Extends INode with a read-only title plus settable description and path strings.
 */
namespace alleBex
{
    internal interface ILabeledItem : INode
    {
        string Title { get; }

        string Description { get; set; }

        string Path { get; set; }
    }
}
