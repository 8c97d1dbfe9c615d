/*
 * Lists the three image settings: disabled, shared or separate.
 */
namespace ArcheryTimerSystem.Utils
{
    public enum ImageMode
    {
        Disabled,
        Shared,
        Separate
    }
}
