using System;
using System.Drawing;
using EvneNex;
using EvneNex.Elements;
using NorsaTec;

namespace PelmeRia.Elements
{
	/// <summary>
	/// Draws the Wi-Fi signal-strength indicator. It offers the same styles as the mobile signal
	/// (ramp, bars, percentage, custom image) and draws them the same way.
	/// </summary>
	internal class StatusDrawingWiFiSignalStrength : StatusDrawingGSMSignalStrength
	{
		public StatusDrawingWiFiSignalStrength(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
			: base(Scale, LeftScaled, TopScaled, WidthScaled, HeightScaled)
		{
		}

		public void DrawWiFiSignalStrength(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
			int WarningLevel, int CriticalLevel, int Level,
			Color colorBorder, int iBorderWidthScaled,
			String FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
			String strCustomImage, ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
		{
			DrawGSMSignalStrength(iDisplayType, graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled,
				FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, strCustomImage, TextAlignment, Program);
		}
	}
}
