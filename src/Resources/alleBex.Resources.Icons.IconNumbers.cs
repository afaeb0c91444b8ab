// Stands in for the missing icon list: the icons themselves are not shipped.
namespace alleBex.Resources.Icons
{
    internal enum IconNumbers
    {
        Notifications
    }
}
