/*
 * Callback type reporting whether a component's value can be reset.
 */
namespace Microsoft.Data.ConnectionUI
{
    internal delegate bool CanResetValueHandler(object component);
}
