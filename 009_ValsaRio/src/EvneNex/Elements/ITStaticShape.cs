/*
 * Defines a drawn shape element with shape type, border, fill mode, corner radius and drop shadow
 * settings, all saved with the element and copied as style. The constructor registers the saved
 * properties and the script get/set dispatch. Activate evaluates border, color, radius and shadow
 * values against the parent program, then positions the element. Painting goes through a designer
 * renderer or through the runtime control, and every setter repaints. Hit tests for mouse down,
 * click and double click use a scaled rectangle and ignore shapes whose color mode is Transparent
 * or that are hidden, so such shapes claim no input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NorsaTec;
using EvneNex.Prompts;
using PelmeRia.Elements;
using ValsaRio;

namespace EvneNex.Elements
{
	public class ITStaticShape : ITStatic
	{
		/// <summary>
		/// Scripts pass this mode as an integer cast to the enum: Opaque 0, Transparent 1,
		/// GradientTopBottom 2, GradientLeftRight 3. Transparent also turns off hit testing below.
		/// </summary>
		public enum ColorModes
		{
			[Description("Opaque")]
			Opaque,
			[Description("Transparent")]
			Transparent,
			[Description("Gradient Top to Bottom")]
			GradientTopBottom,
			[Description("Gradient Left to Right")]
			GradientLeftRight
		}
		/// <summary>
		/// Integer order runs from CircleOval 0 to LineRight 6; note the LineRight member is shown
		/// as "Line Across".
		/// </summary>
		public enum ShapeTypes
		{
			[Description("Circle / Oval")]
			CircleOval,
			[Description("Square / Rectangle")]
			SquareRectangle,
			[Description("Line Down Right")]
			LineDownRight,
			[Description("Line Up Right")]
			LineUpRight,
			[Description("Rounded Rectangle")]
			RoundedRectangle,
			[Description("Line Up")]
			LineUp,
			[Description("Line Across")]
			LineRight,
		}


		#region Property Types
		/// <summary>
		/// Each property keeps a design value and a running value; the setters below change only
		/// the running value.
		/// </summary>
		public ITPropertyType<int> BorderWidth;
		public ITPropertyType<Color> BorderColor;
		public ITPropertyType<Boolean> BorderTop;
		public ITPropertyType<Boolean> BorderLeft;
		public ITPropertyType<Boolean> BorderBottom;
		public ITPropertyType<Boolean> BorderRight;
		public ITPropertyType<ColorModes> ColorMode;
		public ITPropertyType<ShapeTypes> ShapeType;
		public ITPropertyType<int> CornerRadius;
		public ITPropertyType<int> DropShadowDistance;
		public ITPropertyType<Color> DropShadowColor;

		#endregion


		/// <summary>
		/// Relies on InitializeMembers having created the property fields before
		/// AddPropertiesToSaveList adds them.
		/// </summary>
		internal ITStaticShape(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
		{
			AddPropertiesToSaveList();
			CreatePropertyDispatch();
		}

		protected override void InitializeMembers()
		{
			base.InitializeMembers();

			// A new shape is a rounded rectangle with a 1 pixel black border on all four sides,
			// radius 5 and no shadow, since the distance is 0.
			ShapeType = new ITPropertyType<ShapeTypes>("ShapeType", ShapeTypes.RoundedRectangle, this);
			BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
			BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
			BorderTop = new ITPropertyType<Boolean>("BorderTop", true, this);
			BorderLeft = new ITPropertyType<Boolean>("BorderLeft", true, this);
			BorderBottom = new ITPropertyType<Boolean>("BorderBottom", true, this);
			BorderRight = new ITPropertyType<Boolean>("BorderRight", true, this);
			ColorMode = new ITPropertyType<ColorModes>("ColorMode", ColorModes.Opaque, this);
			CornerRadius = new ITPropertyType<int>("CornerRadius", 5, this);
			DropShadowDistance = new ITPropertyType<int>("DropShadowDistance", 0, this);
			DropShadowColor = new ITPropertyType<Color>("DropShadowColor", Color.DarkGray, this);

			// Making gray the default as well as the design value means a gray fill counts as the
			// unchanged default for this element type.
			BackgroundColor.DesignValue = Color.Gray;
			BackgroundColor.OverrideDefaultValue(BackgroundColor.DesignValue);
		}
		protected override void AddPropertiesToSaveList()
		{
			base.AddPropertiesToSaveList();
			// All eleven shape properties are saved, including ShapeType, which has no script key
			// in this class's dispatch.
			listSaveLoadProperties.Add(ShapeType);
			listSaveLoadProperties.Add(BorderWidth);
			listSaveLoadProperties.Add(BorderColor);
			listSaveLoadProperties.Add(BorderTop);
			listSaveLoadProperties.Add(BorderLeft);
			listSaveLoadProperties.Add(BorderBottom);
			listSaveLoadProperties.Add(BorderRight);
			listSaveLoadProperties.Add(ColorMode);
			listSaveLoadProperties.Add(CornerRadius);
			listSaveLoadProperties.Add(DropShadowDistance);
			listSaveLoadProperties.Add(DropShadowColor);
		}
		public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
		{
			// A new renderer is created for each designer draw.
			ElementRenderer = new LayoutRendererStaticShape();
			ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
		}
		protected override void DefaultElementSize(ITElementLayout layout)
		{
			// A new shape starts at (5, 5), 64 wide and 32 high.
			layout.Left.DesignValue = 5;
			layout.Top.DesignValue = 5;
			layout.Height.DesignValue = 32;
			layout.Width.DesignValue = 64;
		}
		internal override void CopyStyleFrom(ITElement elSource)
		{
			try
			{
				base.CopyStyleFrom(elSource);

				// Copy all of the element data/property values as well
				ITStaticShape elSrc = elSource as ITStaticShape;
				// Only when the source is also a shape are the eleven shape design values copied;
				// otherwise only the base style applies.
				if (elSrc != null)
				{
					BorderWidth.DesignValue = elSrc.BorderWidth.DesignValue;
					BorderColor.DesignValue = elSrc.BorderColor.DesignValue;
					BorderTop.DesignValue = elSrc.BorderTop.DesignValue;
					BorderLeft.DesignValue = elSrc.BorderLeft.DesignValue;
					BorderBottom.DesignValue = elSrc.BorderBottom.DesignValue;
					BorderRight.DesignValue = elSrc.BorderRight.DesignValue;
					ColorMode.DesignValue = elSrc.ColorMode.DesignValue;
					ShapeType.DesignValue = elSrc.ShapeType.DesignValue;
					CornerRadius.DesignValue = elSrc.CornerRadius.DesignValue;
					DropShadowDistance.DesignValue = elSrc.DropShadowDistance.DesignValue;
					DropShadowColor.DesignValue = elSrc.DropShadowColor.DesignValue;
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and not rethrown, so the copy may stop part way.
				ErrorLogging.LogException(ex);
			}
		}
		internal override void Activate()
		{
			base.Activate();
			// Evaluates the ten border, color, radius and shadow properties against the parent
			// program before RecalculatePosition reads the layout.
			BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
			BorderColor.EvaluateProperty(_Parent.Program, _Parent);
			BorderTop.EvaluateProperty(_Parent.Program, _Parent);
			BorderLeft.EvaluateProperty(_Parent.Program, _Parent);
			BorderBottom.EvaluateProperty(_Parent.Program, _Parent);
			BorderRight.EvaluateProperty(_Parent.Program, _Parent);
			ColorMode.EvaluateProperty(_Parent.Program, _Parent);
			CornerRadius.EvaluateProperty(_Parent.Program, _Parent);
			DropShadowDistance.EvaluateProperty(_Parent.Program, _Parent);
			DropShadowColor.EvaluateProperty(_Parent.Program, _Parent);

			// Marks activation only after positioning is complete.
			RecalculatePosition();
			_bHasActivated = true;
		}
		internal override void ElementShow(bool bShow)
		{
			// Showing clears hidden, hiding sets it, and either way the control is repainted.
			ElementHidden.RunningValue = !bShow;
			ForceRepaint();
		}
		internal override void DirectPaint(Object PaintObject)
		{
			// Hidden shapes skip painting; only the shape control type can draw.
			if (!ElementHidden.RunningValue)
			{
				ITStaticShape_Control elPaint = Control as ITStaticShape_Control;
				if (elPaint != null)
				{
					elPaint.DrawElement(PaintObject);
				}
			}
		}
		internal override void ForceRepaint()
		{
			if (Control != null)
			{
				// Silently does nothing without a shape control.
				ITStaticShape_Control elPaint = Control as ITStaticShape_Control;
				if (elPaint != null)
				{
					elPaint.ForceRepaint();
				}
			}
		}
		/// <summary>
		/// Repositioning and recreation only need a repaint from the current running layout.
		/// </summary>
		internal override void BeforeRepositionElement()
		{
			ForceRepaint();
		}
		internal override void RepositionElement()
		{
			ForceRepaint();
		}
		internal override void ElementRecreated()
		{
			ForceRepaint();
		}
		/// <summary>
		/// Claims a mouse down inside its bounds, but never when transparent or hidden, so such a
		/// shape lets the press reach whatever is beneath.
		/// </summary>
		internal override bool MouseDown(int X, int Y)
		{
			bool bRetValue = false;
			if (ColorMode.RunningValue != ColorModes.Transparent && !ElementHidden.RunningValue)
			{
				// Perform Hit test with the Client
				int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				// Width and height lose one pixel: with a scaled top of 4 and height of 10, height
				// becomes 9 and Y from 4 through 12 hits. No event is raised here; it only claims
				// the press.
				int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
				if (X >= left && X < (left + width) && Y >= top && Y < (top + height))
				{
					bRetValue = true;
				}
			}
			return bRetValue;
		}
		internal override bool CheckClick(int X, int Y)
		{
			bool bRetValue = false;
			// A transparent or hidden shape returns false, so it never claims the click.
			if (ColorMode.RunningValue != ColorModes.Transparent && !ElementHidden.RunningValue)
			{
				// Perform Hit test with the Client
				int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
				if (X >= left && X < (left + width) && Y >= top && Y < (top + height))
				{
					// Disabled shapes still return true when hit, consuming the click without the
					// event.
					if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
					{
						ElementClickedEvent();
					}
					bRetValue = true;
				}
			}
			return bRetValue;
		}
		internal override bool CheckDoubleClick(int X, int Y)
		{
			bool bRetValue = false;
			// Same rules as CheckClick, but raising the double-click event.
			if (ColorMode.RunningValue != ColorModes.Transparent && !ElementHidden.RunningValue)
			{
				// Perform Hit test with the Client
				int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
				if (X >= left && X < (left + width) && Y >= top && Y < (top + height))
				{
					if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
					{
						ElementDoubleClickedEvent();
					}
					bRetValue = true;
				}
			}
			return bRetValue;
		}
		protected override void SetAcceptFocus() { }

		protected override void CreatePropertyDispatch()
		{
			base.CreatePropertyDispatch();

			// Hidden
			_dicSetProperty.Add("hidden", new SetPropertyDelegate(SetHiddenProperty));
			_dicGetProperty.Add("hidden", new GetPropertyDelegate(GetHiddenProperty));
			_listProperties.Add("Hidden");
			// Left
			_dicSetProperty.Add("left", new SetPropertyDelegate(SetLeftProperty));
			_dicGetProperty.Add("left", new GetPropertyDelegate(GetLeftProperty));
			_listProperties.Add("Left");
			// Top
			_dicSetProperty.Add("top", new SetPropertyDelegate(SetTopProperty));
			_dicGetProperty.Add("top", new GetPropertyDelegate(GetTopProperty));
			_listProperties.Add("Top");
			// Height
			_dicSetProperty.Add("height", new SetPropertyDelegate(SetHeightProperty));
			_dicGetProperty.Add("height", new GetPropertyDelegate(GetHeightProperty));
			_listProperties.Add("Height");
			// Width
			_dicSetProperty.Add("width", new SetPropertyDelegate(SetWidthProperty));
			_dicGetProperty.Add("width", new GetPropertyDelegate(GetWidthProperty));
			_listProperties.Add("Width");
			// BorderColor
			_dicSetProperty.Add("bordercolor", new SetPropertyDelegate(SetBorderColorProperty));
			_dicGetProperty.Add("bordercolor", new GetPropertyDelegate(GetBorderColorProperty));
			_listProperties.Add("BorderColor");
			// BorderWidth
			_dicSetProperty.Add("borderwidth", new SetPropertyDelegate(SetBorderWidthProperty));
			_dicGetProperty.Add("borderwidth", new GetPropertyDelegate(GetBorderWidthProperty));
			_listProperties.Add("BorderWidth");
			// BackgroundColor
			_dicSetProperty.Add("fillcolor", new SetPropertyDelegate(SetBackgroundColorProperty));
			_dicGetProperty.Add("fillcolor", new GetPropertyDelegate(GetBackgroundColorProperty));
			_listProperties.Add("FillColor");
			// ForegroundColor
			_dicSetProperty.Add("fillcolor2", new SetPropertyDelegate(SetForegroundColorProperty));
			_dicGetProperty.Add("fillcolor2", new GetPropertyDelegate(GetForegroundColorProperty));
			_listProperties.Add("FillColor2");
			// ColorMode
			_dicSetProperty.Add("colormode", new SetPropertyDelegate(SetColorModeProperty));
			_dicGetProperty.Add("colormode", new GetPropertyDelegate(GetColorModeProperty));
			_listProperties.Add("ColorMode");
			// CornerRadius
			_dicSetProperty.Add("cornerradius", new SetPropertyDelegate(SetCornerRadiusProperty));
			_dicGetProperty.Add("cornerradius", new GetPropertyDelegate(GetCornerRadiusProperty));
			_listProperties.Add("CornerRadius");
			// DropShadowColor
			_dicSetProperty.Add("dropshadowcolor", new SetPropertyDelegate(SetDropShadowColorProperty));
			_dicGetProperty.Add("dropshadowcolor", new GetPropertyDelegate(GetDropShadowColorProperty));
			_listProperties.Add("DropShadowColor");
			// DropShadowDistance
			_dicSetProperty.Add("dropshadowdistance", new SetPropertyDelegate(SetDropShadowDistanceProperty));
			_dicGetProperty.Add("dropshadowdistance", new GetPropertyDelegate(GetDropShadowDistanceProperty));
			_listProperties.Add("DropShadowDistance");
		}

		internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			// The color comes from RGBStringToColor without a try/catch, unlike the enum setters.
			BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			ForceRepaint();
			return true;
		}
		internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);
			return true;
		}
		internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			// SafeInt's result is stored as is; no range limit is applied to the width.
			BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
			ForceRepaint();
			return true;
		}
		internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Integer getters return the running value's ToString text.
			strValue = BorderWidth.RunningValue.ToString();
			return true;
		}
		internal bool SetColorModeProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				// The cast does not check the range, so an integer outside 0 to 3 is stored as an
				// undefined mode.
				ColorMode.RunningValue = (ColorModes)GlobalHelpers.SafeInt(strValue);
				ForceRepaint();
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			// Returns true even when an exception was logged.
			return true;
		}
		internal bool GetColorModeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.SafeEnumToString(ColorMode.RunningValue);
			return true;
		}
		internal bool SetCornerRadiusProperty(string strElementName, string strSubElementName, string strValue)
		{
			// No limit is applied to the radius, including negative values.
			CornerRadius.RunningValue = GlobalHelpers.SafeInt(strValue);
			ForceRepaint();
			return true;
		}
		internal bool GetCornerRadiusProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = CornerRadius.RunningValue.ToString();
			return true;
		}
		internal bool SetDropShadowColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Stores the parsed color and repaints, as with the border color.
			DropShadowColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
			ForceRepaint();
			return true;
		}
		internal bool GetDropShadowColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.ColorToRGBString(DropShadowColor.RunningValue);
			return true;
		}
		internal bool SetDropShadowDistanceProperty(string strElementName, string strSubElementName, string strValue)
		{
			// The distance is stored unclamped; the default of 0 means no shadow offset.
			DropShadowDistance.RunningValue = GlobalHelpers.SafeInt(strValue);
			ForceRepaint();
			return true;
		}
		internal bool GetDropShadowDistanceProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Returns the running distance as plain integer text.
			strValue = DropShadowDistance.RunningValue.ToString();
			return true;
		}
	}
}
