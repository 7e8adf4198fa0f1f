using System;
using System.Windows.Forms;

namespace SolriNex
{
  class ComboBoxHelpers
  {
    public class ComboBoxItemData
    {
      public string ItemText;
      public string ItemData;

      public ComboBoxItemData()
      {
      }

      public ComboBoxItemData(string strText, string strData)
      {
        this.ItemText = strText;
        this.ItemData = strData;
      }

      public override string ToString()
      {
        return this.ItemText;
      }
    }

    /// <summary>
    /// Returns 0 for null, non-numeric or out-of-range input, so a parsed 0 cannot be told apart
    /// from a failure.
    /// </summary>
    public static int SafeInt(Object obj)
    {
      int nValue = 0;
      try
      {
        nValue = Convert.ToInt32(obj.ToString());
      }
      catch
      {
      }
      return nValue;
    }

    /// <summary>
    /// Returns "" when nothing is selected or the selected item is not a ComboBoxItemData.
    /// </summary>
    public static string SafeComboItemData(ComboBox cbCombo)
    {
        string strRtn = "";
        try
        {
            ComboBoxHelpers.ComboBoxItemData item = (ComboBoxHelpers.ComboBoxItemData)cbCombo.SelectedItem;
            strRtn = item.ItemData;
        }
        catch
        {
        }
        return strRtn;
    }

    /// <summary>
    /// Selects the first item whose data matches. With no match, the current selection is left as
    /// it is.
    /// </summary>
    public static void SafeSelectComboItemData(ComboBox cbCombo, string strItemData)
    {
        try
        {
            foreach (ComboBoxHelpers.ComboBoxItemData item in cbCombo.Items)
            {
                if (item.ItemData == strItemData)
                {
                    cbCombo.SelectedItem = item;
                    break;
                }
            }
        }
        catch
        {
        }
    }
  }
}
