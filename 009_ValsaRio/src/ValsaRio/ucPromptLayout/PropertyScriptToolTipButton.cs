/*
 * Extends a DevExpress button so it can hold a property and build a rich tooltip from that
 * property's script. SetProperty stores the property and installs a placeholder tooltip if none
 * exists, and GetToolTip then builds a new tooltip on each call.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
namespace ValsaRio.ucPromptLayout
{
	internal class PropertyScriptToolTipButton : DevExpress.XtraEditors.SimpleButton
	{
		private ITProperty _prop;
		public void SetProperty(ITProperty Property)
		{
			this._prop = Property;
			if (base.SuperTip == null)
			{
				DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
				DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
				toolTipTitleItem.Text = "Default";
				superToolTip.Items.Add(toolTipTitleItem);
				base.SuperTip = superToolTip;
			}
		}
		public DevExpress.Utils.SuperToolTip GetToolTip()
		{
			DevExpress.Utils.SuperToolTip superToolTip = null;
			try
			{
				// Returns null when no property is set or its script is null or empty. Any
				// exception is logged rather than thrown, and the tooltip built so far is
				// returned.
				if (this._prop != null && this._prop.PropertyScript != null && this._prop.PropertyScript.Length > 0)
				{
					superToolTip = new DevExpress.Utils.SuperToolTip();
					DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
					toolTipTitleItem.Text = clsPropertyScriptHelpers.GetScriptTitle(this._prop);
					DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
					DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
					toolTipItem.Text = this._prop.PropertyScript;
					superToolTip.Items.Add(toolTipTitleItem);
					superToolTip.Items.Add(toolTipSeparatorItem);
					superToolTip.Items.Add(toolTipItem);
				}
			}
			catch (System.Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return superToolTip;
		}
	}
}
