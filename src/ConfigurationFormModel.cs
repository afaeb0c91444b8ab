namespace alleBex
{
    /// <summary>
    /// A configuration form that its handler reads and fills with configuration data of type T.
    /// </summary>
    internal interface ConfigurationFormModel<T> : ICommandItem
    {
        T Configuration { get; set; }
    }
}
