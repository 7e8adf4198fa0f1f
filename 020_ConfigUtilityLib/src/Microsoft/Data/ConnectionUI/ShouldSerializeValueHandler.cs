namespace Microsoft.Data.ConnectionUI
{
    /// <summary>
    /// Callback type reporting whether a component's value should be persisted.
    /// </summary>
    internal delegate bool ShouldSerializeValueHandler(object component);
}
