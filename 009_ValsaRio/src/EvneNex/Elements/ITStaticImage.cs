/*
 * Defines an image element whose rotation and scale mode are stored as design values, saved and
 * loaded with the element, and exposed to scripts through a name-keyed get/set dispatch. The
 * constructor registers the saved properties and the dispatch; Activate evaluates the value,
 * rotation and scale mode against the parent program before positioning. Drawing goes through a
 * designer renderer or through the runtime control. Clicks are caught by a scaled rectangle hit
 * test that skips hidden elements. Every runtime change that affects the look ends in ForceRepaint
 * on the control.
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
	public class ITStaticImage : ITStatic
	{
		/// <summary>
		/// Scripts set rotation as an integer cast to this enum, so the order fixes the numbers:
		/// Horizontal 0, VerticalUp 1, Inverted 2, VerticalDown 3. Reordering changes what saved or
		/// scripted values mean.
		/// </summary>
		public enum Rotations
		{
			[Description("Horizontal")]
			Horizontal,
			[Description("Vertical Up")]
			VerticalUp,
			[Description("Inverted")]
			Inverted,
			[Description("Vertical Down")]
			VerticalDown
		}
		/// <summary>
		/// As with Rotations, the member order is the integer a script passes: None 0, Stretch 1,
		/// Center 2, Zoom 3.
		/// </summary>
		public enum ScaleModes
		{
			[Description("None")]
			None,
			[Description("Stretch")]
			Stretch,
			[Description("Center")]
			Center,
			[Description("Zoom")]
			Zoom
		}
		#region Property Types
		public ITPropertyType<Rotations> ImageRotation;
		public ITPropertyType<ScaleModes> ScaleMode;
		#endregion


		/// <summary>
		/// AddPropertiesToSaveList adds ImageRotation and ScaleMode, so they must already have been
		/// created in InitializeMembers by the time this body runs.
		/// </summary>
		internal ITStaticImage(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
		{
			AddPropertiesToSaveList();
			CreatePropertyDispatch();
		}

		protected override void InitializeMembers()
		{
			base.InitializeMembers();

			// Defaults are Horizontal and Stretch; these are the design values a new image starts
			// with.
			ImageRotation = new ITPropertyType<Rotations>("ImageRotation", Rotations.Horizontal, this);
			ScaleMode = new ITPropertyType<ScaleModes>("ScaleMode", ScaleModes.Stretch, this);
		}
		protected override void AddPropertiesToSaveList()
		{
			base.AddPropertiesToSaveList();
			listSaveLoadProperties.Add(ImageRotation);
			listSaveLoadProperties.Add(ScaleMode);
		}
		public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
		{
			// A fresh renderer is built on every designer paint, so no renderer state carries over
			// between draws.
			ElementRenderer = new LayoutRendererStaticImage();
			ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
		}
		protected override void DefaultElementSize(ITElementLayout layout)
		{
			// A new image starts at (5, 5) as a 64 by 64 square.
			layout.Left.DesignValue = 5;
			layout.Top.DesignValue = 5;
			layout.Height.DesignValue = 64;
			layout.Width.DesignValue = 64;
		}
		internal override void CopyStyleFrom(ITElement elSource)
		{
			try
			{
				base.CopyStyleFrom(elSource);

				// Copy all of the element data/property values as well
				ITStaticImage elSrc = elSource as ITStaticImage;
				// Only an image source has rotation and scale mode; for any other element type
				// just the base style is copied.
				if (elSrc != null)
				{
					ImageRotation.DesignValue = elSrc.ImageRotation.DesignValue;
					ScaleMode.DesignValue = elSrc.ScaleMode.DesignValue;
				}
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so a partly copied style can remain.
				ErrorLogging.LogException(ex);
			}
		}
		internal override void Activate()
		{
			base.Activate();
			// The parent program is passed in so each property can resolve its running value
			// before RecalculatePosition uses the layout.
			ElementValue.EvaluateProperty(_Parent.Program, _Parent);
			ImageRotation.EvaluateProperty(_Parent.Program, _Parent);
			ScaleMode.EvaluateProperty(_Parent.Program, _Parent);

			RecalculatePosition();
			// Set last, so the flag is raised only after all evaluation and positioning have
			// finished.
			_bHasActivated = true;
		}
		internal override void ElementShow(bool bShow)
		{
			// Hidden is stored inverted: ElementShow(false) sets it to true.
			ElementHidden.RunningValue = !bShow;
			ForceRepaint();
		}
		internal override void DirectPaint(Object PaintObject)
		{
			// Hidden images are not painted at all, and nothing happens unless the control is the
			// image control type.
			if (!ElementHidden.RunningValue)
			{
				ITStaticImage_Control elPaint = Control as ITStaticImage_Control;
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
				// Without a control, or with a control of another type, the repaint request is
				// dropped silently.
				ITStaticImage_Control elPaint = Control as ITStaticImage_Control;
				if (elPaint != null)
				{
					elPaint.ForceRepaint();
				}
			}
		}
		/// <summary>
		/// Moving or recreating the element only repaints; the control draws from the current
		/// layout values.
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
		internal override bool CheckClick(int X, int Y)
		{
			bool bRetValue = false;
			if (!ElementHidden.RunningValue)
			{
				// Perform Hit test with the Client
				int left = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int top = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
				// Bounds are scaled from running layout values. With a scaled left of 10 and width
				// of 20, width becomes 19, so X from 10 through 28 is a hit.
				int width = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
				int height = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
				if (X >= left && X < (left + width) && Y >= top && Y < (top + height))
				{
					if (!ElementDisabled.RunningValue && !ElementHidden.RunningValue)
					{
						ElementClickedEvent();
					}
					// A hit is claimed even when the element is disabled, so the click is consumed
					// without raising the event.
					bRetValue = true;
				}
			}
			return bRetValue;
		}
		internal override bool CheckDoubleClick(int X, int Y)
		{
			bool bRetValue = false;
			if (!ElementHidden.RunningValue)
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
		/// <summary>
		/// Static images never take focus.
		/// </summary>
		protected override void SetAcceptFocus() { }

		protected override void CreatePropertyDispatch()
		{
			base.CreatePropertyDispatch();

			// Hidden
			_dicSetProperty.Add("hidden", new SetPropertyDelegate(SetHiddenProperty));
			_dicGetProperty.Add("hidden", new GetPropertyDelegate(GetHiddenProperty));
			_listProperties.Add("Hidden");
			// Image
			_dicSetProperty.Add("image", new SetPropertyDelegate(SetValueProperty));
			_dicGetProperty.Add("image", new GetPropertyDelegate(GetValueProperty));
			_dicSetProperty.Add("value", new SetPropertyDelegate(SetValueProperty));
			_dicGetProperty.Add("value", new GetPropertyDelegate(GetValueProperty));
			_listProperties.Add("Image");
			// Rotation
			_dicSetProperty.Add("rotation", new SetPropertyDelegate(SetRotationProperty));
			_dicGetProperty.Add("rotation", new GetPropertyDelegate(GetRotationProperty));
			_listProperties.Add("Rotation");
			// ScaleMode
			_dicSetProperty.Add("scalemode", new SetPropertyDelegate(SetScaleModeProperty));
			_dicGetProperty.Add("scalemode", new GetPropertyDelegate(GetScaleModeProperty));
			_listProperties.Add("ScaleMode");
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
		}

		internal bool SetRotationProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				// SafeInt turns the text into an integer, and the enum cast does not range-check
				// it, so "7" stores an undefined Rotations value.
				ImageRotation.RunningValue = (Rotations)GlobalHelpers.SafeInt(strValue);
				ForceRepaint();
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			// Returns true even when setting failed and was logged.
			return true;
		}
		internal bool GetRotationProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Reads back the running value, not the design value, so it reflects script changes
			// since activation.
			strValue = GlobalHelpers.SafeEnumToString(ImageRotation.RunningValue);
			return true;
		}
		internal bool SetScaleModeProperty(string strElementName, string strSubElementName, string strValue)
		{
			try
			{
				ScaleMode.RunningValue = (ScaleModes)GlobalHelpers.SafeInt(strValue);
				ForceRepaint();
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return true;
		}
		internal bool GetScaleModeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = GlobalHelpers.SafeEnumToString(ScaleMode.RunningValue);
			return true;
		}
	}
}
