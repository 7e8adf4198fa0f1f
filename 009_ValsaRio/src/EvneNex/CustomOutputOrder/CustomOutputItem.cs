using EvneNex;

namespace EvneNex.CustomOutputOrder
{
  /// <summary>
  /// CustomOutputItem
  /// CustomOutputItem represents a single field in the custom output order.
  /// </summary>
  public class CustomOutputItem : ITPropertyType<string>
  {
    /// <summary>
    /// Constructor CustomOutputItem(string sPropertyName, string tDefaultValue, object Parent)
    /// </summary>
    /// <param name="sPropertyName"></param>
    /// <param name="tDefaultValue"></param>
    /// <param name="Parent"></param>
    public CustomOutputItem(string sPropertyName, string tDefaultValue, object Parent)
      : base(sPropertyName, tDefaultValue, Parent)
    {

    }
    /// <summary>
    /// Constructor CustomOutputItem(CustomOutputItem old, object NewParent)
    /// </summary>
    /// <param name="old"></param>
    /// <param name="NewParent"></param>
    public CustomOutputItem(CustomOutputItem old, object NewParent)
      : base(old, NewParent)
    {

    }
  }
}
