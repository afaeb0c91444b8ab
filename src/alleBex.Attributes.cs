namespace alleBex {
    /// <summary>
    /// CenterToCenter is the default value of this enum, since it equals zero.
    /// </summary>
    internal enum ConnectorAnchorMode {
        CenterToCenter,
        EdgeToEdge,
    }
    internal interface IBoundedItem {
        bool IsReady();
        int Width { get; }
        int Height { get; }
    }
}
