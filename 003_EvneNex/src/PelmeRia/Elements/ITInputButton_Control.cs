/*
 * Backs an input-button element with a Windows Forms Button that works in one of two modes, chosen
 * by the element's OSDefaultStyle. With the OS style on, the real button is shown and sized, and
 * repainting means rebuilding its font from the layout. Otherwise the control stays hidden and
 * only tracks the pushed and focused state. Changes invalidate the button's area on the parent
 * container, whose paint pass calls DrawElement with a GraphicsClipWrapper, and PaintButton then
 * draws the button through ButtonDrawing. A popup menu control can be toggled on and off and is
 * disposed with the button.
 */
using System;

namespace PelmeRia.Elements
{
	public class ITInputButton_Control : System.Windows.Forms.Button
	{
		private EvneNex.Elements.ITInputButton _button = null;
		/// <summary>
		/// The pushed and focused flags select the colours and images in PaintButton; a change
		/// shows only after ForceRepaint.
		/// </summary>
		private bool bPushed = false;
		private bool bFocused = false;

		private System.Windows.Forms.Control _ParentContainer = null;

		private ITInputButtonMenu_Control _PopupMenu = null;


		public ITInputButton_Control(EvneNex.Elements.ITElement button, System.Windows.Forms.Control ParentContainer)
			: base()
		{
			// The element is expected to be an ITInputButton. OSDefaultStyle is evaluated here,
			// before any member reads its RunningValue.
			_button = button as EvneNex.Elements.ITInputButton;
			_ParentContainer = ParentContainer;
			_button.OSDefaultStyle.EvaluateProperty(_button.Parent.Program, _button.Parent);
			this.Parent = ParentContainer;
			this.Visible = false;       // start off being invisible
			this.TabStop = false;       // so that our focus won't get side tracked
		}

		protected override void Dispose(bool disposing)
		{
			if(_PopupMenu != null)
			{
				_PopupMenu.Dispose();
			}
			base.Dispose(disposing);
		}
                
		/// <summary>
		/// Does nothing in OS-style mode, or when PaintObject is not a GraphicsClipWrapper.
		/// </summary>
		internal void DrawElement(object PaintObject)
		{
			// we only want to draw the element if we are not using the OS Default for rendering
			if(_button != null && !_button.OSDefaultStyle.RunningValue)
			{
				LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper gw = PaintObject as LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper;
				if(gw != null)
				{
					PaintButton(gw.gGraphics, gw.rClip);
				}
			}
		}

		internal void MouseDown_Control()
		{
			bPushed = true;
			ForceRepaint();
		}

		internal void MouseUp_Control()
		{
			// Repaints only when the state actually changed, so a release without a press causes
			// no invalidate.
			bool bWasPushed = bPushed;
			bPushed = false;
			if(bWasPushed)
			{
				ForceRepaint();
			}
		}

		public void TakeFocus()
		{
			this.Focus();
		}

		internal void ControlGotFocus()
		{
			// In custom mode the parent ucCollectData is told to move focus to its focus control,
			// and then the focused look is drawn. In OS mode only the flag is recorded.
			if(!_button.OSDefaultStyle.RunningValue)
			{
				LandaTro.ucCollectData.ucCollectData ucCD = _ParentContainer as LandaTro.ucCollectData.ucCollectData;
				if(ucCD != null)
					ucCD.SetFocusToFocusControl();
				bFocused = true;
				ForceRepaint();
			}
			else
			{
				bFocused = true;
			}
		}

		internal void ControlLostFocus()
		{
			bFocused = false;
			ForceRepaint();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// Forwards only while ControlGotFocus has not yet marked this button focused, so focus
			// arriving straight from the OS is reported to the owning multi-prompt.
			if (!bFocused)
			{
				EvneNex.Prompts.ITMultiPrompt mp = _button.Parent as EvneNex.Prompts.ITMultiPrompt;
				if (mp != null)
				{
					mp.SetFocus(_button);
				}
			}
		}

		public void ForceRepaint()
		{
			if(!_button.OSDefaultStyle.RunningValue)
			{
				if(_ParentContainer != null)
				{
					int iLeft = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue);
					int iTop = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue);
					int iWidth = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue);
					int iHeight = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue);
					int iBorder = _button.CurrentScaleFactor.ScaleX(_button.BorderWidth.RunningValue);
					int iBorderDiv2 = iBorder/2;
				
					// The dirty area extends half the border past each edge, plus one pixel. For
					// example, left 10, top 20, size 80x30 and border 4 give (8, 18, 85, 35).
					System.Drawing.Rectangle rRedrawRect = new System.Drawing.Rectangle(iLeft-iBorderDiv2,iTop-iBorderDiv2,iWidth+1+iBorder,iHeight+1+iBorder);
					_ParentContainer.Invalidate(rRedrawRect);
				}
			}
			else
			{
				// OS mode: the control's font is rebuilt from the layout's style flags, combined
				// bitwise.
				System.Drawing.FontStyle fStyle = System.Drawing.FontStyle.Regular;
				if(_button.CurrentLayout.FontBold.RunningValue)
					fStyle = fStyle | System.Drawing.FontStyle.Bold;
				if(_button.CurrentLayout.FontItalic.RunningValue)
					fStyle = fStyle | System.Drawing.FontStyle.Italic;
				if(_button.CurrentLayout.FontUnderline.RunningValue)
					fStyle = fStyle | System.Drawing.FontStyle.Underline;
				if(_button.CurrentLayout.FontStrikeout.RunningValue)
					fStyle = fStyle | System.Drawing.FontStyle.Strikeout;

				float fFontSize = (float)10.0;
				using(System.Drawing.Graphics graf = _ParentContainer.CreateGraphics())
				{
					// Converts the scaled pixel height to points and subtracts 2. For example, 20
					// pixels at 96 dpi give 20 * 72 / 96 = 15, then 13. A result of zero or below
					// is raised to 1.
					fFontSize = (float)_button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.FontHeight.RunningValue) * 72 / graf.DpiX;
					fFontSize -= 2;
				}

				if(fFontSize <= 0)
					fFontSize = 1;
				System.Drawing.Font fOurFont = new System.Drawing.Font(_button.CurrentLayout.FontName.RunningValue, fFontSize, fStyle);
				this.Font = fOurFont;
			}

		}

		public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
		{
			// The offsets are zero, so the control takes the given bounds unchanged.
			int iMyLeft = 0;
			int iMyTop = 0;
			int iMyWidth = iWidth;
			int iMyHeight = iHeight;

			// now determine the bounding rectangle for this button
			this.Left = iLeft + iMyLeft;
			this.Top = iTop + iMyTop;
			this.Width = iMyWidth;
			this.Height = iMyHeight;
		}

		public void SetEnabled(bool bEnabled)
		{
			// Only OS-style buttons change their real Enabled state; custom buttons show the
			// disabled look through ElementDisabled when painted.
			if(_button.OSDefaultStyle.RunningValue)
			{
				this.Enabled = bEnabled;
				this.ForceRepaint();
			}
		}

		public void SetVisible(bool bVisible)
		{
			// Custom buttons stay hidden whatever is passed, as set in the constructor.
			if(_button.OSDefaultStyle.RunningValue)
			{
				this.Visible = bVisible;
				this.ForceRepaint();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			// The element is notified before the base class raises Click to any handlers.
			_button.ElementClickedEvent();
			base.OnClick(e);
		}

		public void PopupMenuClicked()
		{
			// Toggles the menu: a first call creates it and the next disposes it.
			if(_PopupMenu == null)
			{
				CreatePopupMenu();
			}
			else
			{
				DestroyPopupMenu();
			}
		}

		public void CreatePopupMenu()
		{
			if(_PopupMenu == null)
			{
				_PopupMenu = new ITInputButtonMenu_Control();
				// The menu is placed over the button's scaled layout rectangle.
				System.Drawing.Rectangle rLocation = new System.Drawing.Rectangle(_button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue),
					_button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue),
					_button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue),
					_button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue));
				_PopupMenu.Initialize(_button, _ParentContainer, this, rLocation);
			}
		}

		public void DestroyPopupMenu()
		{
			if(_PopupMenu != null)
			{
				_PopupMenu.Dispose();
				// Clearing the field lets the next PopupMenuClicked create a fresh menu.
				_PopupMenu = null;
			}
		}

		private void PaintButton(System.Drawing.Graphics graf, System.Drawing.Rectangle rDrawing)
		{
			int iLeft = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue);
			int iTop = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue);
			int iWidth = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue);
			int iHeight = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue);
			int iBorder = _button.CurrentScaleFactor.ScaleX(_button.BorderWidth.RunningValue);
			int iBorderDiv2 = iBorder/2;
			int iDropDistance = _button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.RunningValue);
				
			// This is the full extent, with the border on both sides and the drop shadow. For
			// example, left 10, border 4, shadow 3 and width 80 give x 6 and width 80 + 1 + 8 + 3
			// = 92. Painting is skipped when this area misses the dirty rectangle.
			System.Drawing.Rectangle rectAll = new System.Drawing.Rectangle(iLeft-iBorder,iTop-iBorder,iWidth+1+(2*iBorder)+iDropDistance,iHeight+1+(2*iBorder)+iDropDistance);
			if(rectAll.IntersectsWith(rDrawing))
			{
				// The caller's clip is saved and replaced by the button's extent so drawing stays
				// inside it, then restored after DrawButton.
				System.Drawing.Region rOldClip = graf.Clip;
				graf.Clip = new System.Drawing.Region(rectAll);
				ButtonDrawing bdraw = new ButtonDrawing(_button.CurrentScaleFactor, 
					iLeft, iTop, iWidth, iHeight,
					_button.ButtonShape.RunningValue, 
					_button.CurrentScaleFactor.ScaleX(_button.CornerRadius.RunningValue),
					_button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.RunningValue));
				// BuildOutlinePaths fills these empty paths for the shape, border and gradient
				// regions, and they are then passed to DrawButton.
				LandaTro.GraphicsPath BackGroundPath = new LandaTro.GraphicsPath();
				LandaTro.GraphicsPath BorderPath = new LandaTro.GraphicsPath();
				LandaTro.GraphicsPath TopGradientFillPath = new LandaTro.GraphicsPath();
				LandaTro.GraphicsPath TopGradientFillInnerEdgePath = new LandaTro.GraphicsPath();
				LandaTro.GraphicsPath BottomGradientFillPath = new LandaTro.GraphicsPath();
				LandaTro.GraphicsPath BottomGradientFillInnerEdgePath = new LandaTro.GraphicsPath();
					
				bdraw.BuildOutlinePaths(ref BackGroundPath, ref BorderPath, ref TopGradientFillPath
					, ref TopGradientFillInnerEdgePath, ref BottomGradientFillPath, ref BottomGradientFillInnerEdgePath);
				// These are black placeholders; DetermineColors sets the background and text
				// colours from the disabled, pushed and focused states.
				System.Drawing.Color clrText = System.Drawing.Color.Black;
				System.Drawing.Color clrBackGround = System.Drawing.Color.Black;
				System.Drawing.Color clrTopGradient = _button.TopGradientColor.RunningValue;
				System.Drawing.Color clrBottomGradient = _button.BottomGradientColor.RunningValue;
					
				bdraw.DetermineColors(
					_button.BackgroundColor.RunningValue
					, _button.ForegroundColor.RunningValue
					, !_button.ElementDisabled.RunningValue
					, _button.DisabledBackgroundColor.RunningValue
					, _button.DisabledForegroundColor.RunningValue
					, bPushed
					, _button.PressDisplay.RunningValue
					, _button.PressedBackgroundColor.RunningValue
					, _button.PressedForegroundColor.RunningValue
					, bFocused
					, _button.FocusDisplay.RunningValue
					, _button.FocusedBackgroundColor.RunningValue
					, _button.FocusedForegroundColor.RunningValue
					, ref clrBackGround
					, ref clrText);

				bdraw.DrawButton(graf, _button.ButtonType.RunningValue, 
					clrBackGround, 
					clrText,
					clrTopGradient,
					clrBottomGradient,
					_button.BorderColor.RunningValue,
					iBorder,
					_button.DropShadowColor.RunningValue,
					_button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.RunningValue),
					!_button.ElementDisabled.RunningValue,
					bPushed,
					_button.PressDisplay.RunningValue,
					bFocused,
					_button.FocusDisplay.RunningValue,
					_button.ButtonImage.RunningValue,
					_button.ButtonImagePressed.RunningValue,
					_button.ButtonImageDisabled.RunningValue,
					_button.ButtonImageFocused.RunningValue,
					_button.ImageHorzMargin.RunningValue,
					_button.ImageVertMargin.RunningValue,
					_button.ImageWidth.RunningValue,
					_button.ImageHeight.RunningValue,
					_button.ImageAlignment.RunningValue,
					_button.CurrentLayout.FontName.RunningValue,
					_button.CurrentLayout.FontHeight.RunningValue,
					_button.CurrentLayout.FontWidth.RunningValue,
					_button.CurrentLayout.FontBold.RunningValue,
					_button.CurrentLayout.FontItalic.RunningValue,
					_button.CurrentLayout.FontUnderline.RunningValue,
					_button.CurrentLayout.FontStrikeout.RunningValue,
					_button.TextHorzMargin.RunningValue,
					_button.TextVertMargin.RunningValue,
					_button.TextAlignment.RunningValue,
					_button.ElementValue.RunningValue,
					_button.Parent.Program,
					BackGroundPath,
					BorderPath,
					TopGradientFillPath,
					TopGradientFillInnerEdgePath,
					BottomGradientFillPath,
					BottomGradientFillInnerEdgePath);
				graf.Clip = rOldClip;
			}
		}
	}
}
