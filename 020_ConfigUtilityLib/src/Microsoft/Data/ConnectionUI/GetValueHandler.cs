/*
 * Callback type that reads a value from a component and returns it.
 */
namespace Microsoft.Data.ConnectionUI
{
    internal delegate object GetValueHandler(object component);
}
