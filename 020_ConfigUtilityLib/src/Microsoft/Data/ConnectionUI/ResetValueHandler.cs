namespace Microsoft.Data.ConnectionUI
{
    /// <summary>
    /// Callback type that resets a component's value and returns nothing.
    /// </summary>
    internal delegate void ResetValueHandler(object component);
}
