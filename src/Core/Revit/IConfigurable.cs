namespace alleBex.Core.Revit
{
    /// <summary>
    /// Marks a form that edits configuration data of type T.
    /// </summary>
    internal interface IConfigurable<T>
    {
    }
}
