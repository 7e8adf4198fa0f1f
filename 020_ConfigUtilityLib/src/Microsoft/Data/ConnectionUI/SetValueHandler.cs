namespace Microsoft.Data.ConnectionUI
{
    /// <summary>
    /// Callback type that assigns a given value to a component.
    /// </summary>
    internal delegate void SetValueHandler(object component, object value);
}
