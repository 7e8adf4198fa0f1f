/*
 * Acts as the on-screen control for an ITInputCheckbox element and works in one of two modes,
 * chosen by the element's OSDefaultStyle. When OSDefaultStyle is true, the native WinForms
 * checkbox is shown, and ForceRepaint rebuilds its font and text from the element's current
 * layout. When it is false, the native control stays hidden: ForceRepaint invalidates the parent
 * container, and DrawElement paints a checkbox, push button or switch onto the Graphics it is
 * given, as CheckboxStyle selects. Focus is tracked in bFocused, which hosting code sets through
 * ControlGotFocus and ControlLostFocus; a native focus event that arrives without that call is
 * passed up to the parent multi-prompt. Every change of Checked is reported to the element, and
 * Enter is handed to the element instead of being processed by the checkbox.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvneNex.Elements;
using EvneNex.Prompts;
using NorsaTec;
using VeldeZo;

namespace PelmeRia.Elements
{
	internal class ITInputCheckbox_Control : CheckBox
	{
		#region Variables & Properties
		
		// Variables
		private ITInputCheckbox _cb;
		/// <summary>
		/// Set only by ControlGotFocus and ControlLostFocus. It selects the focused colors in
		/// custom drawing and keeps OnGotFocus from reporting focus back to the multi-prompt that
		/// set it.
		/// </summary>
		private bool bFocused;
		/// <summary>
		/// Invalidated by ForceRepaint in custom-drawn mode, because the look is painted onto this
		/// container; when it is null, only this control is invalidated.
		/// </summary>
		private Control _ParentContainer;
		/// <summary>
		/// Makes Initialize copy the prompt text only on its first call.
		/// </summary>
		private bool _bInitialized;

		#endregion

		#region Properties

		/// <summary>
		/// Maps the checked state to the element's configured strings. Example: with SelectedValue
		/// "Y" and UnselectedValue "N", a checked box returns "Y"; assigning "Y" checks it and any
		/// other string unchecks it. An assignment that changes Checked reaches OnCheckedChanged
		/// and so notifies the element.
		/// </summary>
		public string Value
		{
			get 
			{
				if (!this.Checked) 
				{
					return (_cb.UnselectedValue.RunningValue);
				} 
				else 
				{
					return (_cb.SelectedValue.RunningValue);
				}
			}
			set 
			{ 
				this.Checked = (value == _cb.SelectedValue.RunningValue); 
			}
		}

		#endregion

		#region Constructors

		public ITInputCheckbox_Control(ITElement cb, Control ParentContainer)
		{
			// cb must be an ITInputCheckbox; otherwise _cb is null and the next statement throws.
			_cb = cb as ITInputCheckbox;
			_ParentContainer = ParentContainer;
			// Keeps the Tab key from moving focus onto this control, so focus arrives through
			// ControlGotFocus or a click.
			this.TabStop = false;

			// OSDefaultStyle is evaluated before its RunningValue is read, because visibility and
			// every later mode check depend on that value.
			_cb.OSDefaultStyle.EvaluateProperty(_cb.Parent.Program, _cb.Parent);
			// The native control is visible only in OS-default mode; otherwise it stays hidden and
			// its look is painted onto the container.
			this.Visible = _cb.OSDefaultStyle.RunningValue;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Later text updates in OS-default mode come from ForceRepaint, so the prompt text is
		/// copied here only once.
		/// </summary>
		public void Initialize()
		{
			if (!_bInitialized)
			{
				this.Text = _cb.PromptText.RunningValue;
				_bInitialized =	 true;
			}
		}

		/// <summary>
		/// bFocused is set before Focus() is called, so the OnGotFocus that Focus raises does not
		/// call SetFocus on the multi-prompt again.
		/// </summary>
		internal void ControlGotFocus()
		{
			bFocused = true;
			this.Focus();
			ForceRepaint();
		}

		/// <summary>
		/// Clearing the flag and repainting removes the focused colors from the custom drawing.
		/// </summary>
		internal void ControlLostFocus()
		{
			bFocused = false;
			ForceRepaint();
		}

		#endregion

		#region Events

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			// Focus that did not come through ControlGotFocus, such as a mouse click, is passed to
			// the parent multi-prompt so it can focus this element; parents of any other type
			// ignore it.
			if (!bFocused)
			{
				ITMultiPrompt mp = _cb.Parent as ITMultiPrompt;
				if (mp != null)
				{
					mp.SetFocus(_cb);
				}
			}
		}

		/// <summary>
		/// Runs after the base class raises CheckedChanged, for any change made by a click,
		/// ChangeCheck or the Value setter.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);

			_cb.ElementValueChangedEvent();
		}

		/// <summary>
		/// Repaints on mouse down so the pressed state can be drawn; MouseUp_Control does nothing.
		/// </summary>
		internal void MouseDown_Control()
		{
			ForceRepaint();
		}

		internal void MouseUp_Control()
		{
		}

		#endregion

		#region Draw Methods

		/// <summary>
		/// Paint entry point for custom-drawn mode. It does nothing in OS-default mode or when
		/// PaintObject is not a Graphics. Exceptions are logged so that a failed draw does not
		/// break the container's paint.
		/// </summary>
		internal void DrawElement(object PaintObject)
		{
			Graphics graf;

			if (_cb != null && !_cb.OSDefaultStyle.RunningValue)
			{
				graf = PaintObject as Graphics;
				if (graf != null)
				{
					try
					{
						PaintCheckbox(graf);
					}
					catch (Exception e)
					{
						ErrorLogging.LogException(e);
					}
				}
			}

		}

		public void ForceRepaint()
		{
			try
			{
				// Custom-drawn mode repaints the container that holds the painted look; OS-default
				// mode instead restyles the native checkbox.
				if (!_cb.OSDefaultStyle.RunningValue)
				{
					if (_ParentContainer != null)
					{
						_ParentContainer.Invalidate();
					}
				}
				else
				{
					if (!this.IsDisposed)
					{
						FontStyle lFontStyle;
						float fFontHeight;
						Font lFont;
									
						// The layout's bold, italic, underline and strikeout flags are OR-ed into
						// one FontStyle.
						lFontStyle = FontStyle.Regular;
						if (_cb.CurrentLayout.FontBold.RunningValue)
						{
							lFontStyle |= FontStyle.Bold;
						}
						if (_cb.CurrentLayout.FontItalic.RunningValue)
						{
							lFontStyle |= FontStyle.Italic;
						}
						if (_cb.CurrentLayout.FontUnderline.RunningValue)
						{
							lFontStyle |= FontStyle.Underline;
						}
						if (_cb.CurrentLayout.FontStrikeout.RunningValue)
						{
							lFontStyle |= FontStyle.Strikeout;
						}
						fFontHeight = 10.0f;
						using (Graphics gr = this.CreateGraphics())
						{
							// Converts the scaled layout height in pixels to points with DpiX and
							// subtracts 2. Example: 20 px at 96 DPI gives 20*72/96 = 15 pt, then
							// 13 pt.
							fFontHeight = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue) * 72.0f / gr.DpiX);
							fFontHeight -= 2.0f;
						}
						// Clamped to 1 because a Font cannot be created with a size of zero or
						// less.
						if (fFontHeight <= 0.0f)
						{
							fFontHeight = 1.0f;
						}
						lFont = new Font(_cb.CurrentLayout.FontName.RunningValue, fFontHeight, lFontStyle);
						this.Font = lFont;
						this.Text = _cb.PromptText.RunningValue;
					}
				}

				// Runs in both modes so this control also redraws.
				this.Invalidate();
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		#endregion

		#region Control Accessors

		/// <summary>
		/// Both offsets are zero, so the given bounds are applied unchanged. Example: (10, 20, 100,
		/// 24) sets Left 10, Top 20, Width 100, Height 24.
		/// </summary>
		public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
		{
			int iTrueLeft = 0, iTrueTop = 0;
			int iTrueWidth = iWidth, iTrueHeight = iHeight;

			this.Left = iLeft + iTrueLeft;
			this.Top = iTop + iTrueTop;
			this.Width = iTrueWidth;
			this.Height = iTrueHeight;
		}

		public void ChangeLayout(ITElementLayout layoutElement, ScaleFactor ScaleFactor)
		{
		}

		/// <summary>
		/// Applies only in OS-default mode; in custom drawing the enabled look comes from
		/// ElementDisabled at draw time.
		/// </summary>
		public void SetEnabled(bool bEnabled)
		{
			if (_cb.OSDefaultStyle.RunningValue)
			{
				this.Enabled = bEnabled;
				ForceRepaint();
			}
		}

		/// <summary>
		/// Applies only in OS-default mode; a custom-drawn control stays hidden and is painted by
		/// its container.
		/// </summary>
		public void SetVisible(bool bVisible)
		{
			if (_cb.OSDefaultStyle.RunningValue)
			{
				this.Visible = bVisible;
				ForceRepaint();
			}
		}

		/// <summary>
		/// Toggling Checked raises OnCheckedChanged, which notifies the element before the repaint.
		/// </summary>
		public void ChangeCheck()
		{
			this.Checked = !this.Checked;
			ForceRepaint();
		}

		#endregion

		#region Window Handling

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Enter goes to the element's EnterPressed and is not passed to the base class; every
			// other key is processed normally.
			if (e.KeyChar == '\r')
			{
				_cb.EnterPressed();
			}
			else
			{
				base.OnKeyPress (e);
			}
		}

		#endregion

		#region GDI Drawing

		/// <summary>
		/// Switches to anti-aliasing for the drawing and restores the original smoothing mode
		/// afterwards, even after a logged exception. Styles not listed in the switch draw nothing.
		/// </summary>
		private void PaintCheckbox(Graphics graf)
		{
			SmoothingMode orgSmoothing;

			orgSmoothing = graf.SmoothingMode;
			graf.SmoothingMode = SmoothingMode.AntiAlias;
			try
			{
				switch (_cb.CheckboxStyle.RunningValue)
				{
					case ITInputCheckbox.CheckboxStyles.LeftCheck:
					case ITInputCheckbox.CheckboxStyles.RightCheck:
						DrawCheckbox(graf, _cb);
						break;
					case ITInputCheckbox.CheckboxStyles.PushButton:
						DrawPushbutton(graf, _cb);
						break;
					case ITInputCheckbox.CheckboxStyles.LeftSwitch:
					case ITInputCheckbox.CheckboxStyles.RightSwitch:
						DrawSwitch(graf, _cb);
						break;
				}
			}
			catch(Exception e)
			{
				ErrorLogging.LogException(e);
			}
			graf.SmoothingMode = orgSmoothing;
		}

		/// <summary>
		/// Uses the scaled layout bounds, with width and height reduced by 1 so the outline fits
		/// inside. The clip is one pixel larger so the outline's right and bottom edges survive.
		/// Example: a scaled width of 100 gives a 99-wide outline and a 100-wide clip.
		/// </summary>
		private void DrawCheckbox(Graphics graf, 
									ITInputCheckbox cb)
		{
			int iLeft, iTop, iWidth, iHeight;
			CheckboxDrawing lCheckboxDrawing;
			Rectangle recOutline, recClip;
			Region orgClip;
				
			iLeft = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
			iTop = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
			iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1;
			iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1;
				
			recOutline = new Rectangle(iLeft, iTop, iWidth, iHeight);

			orgClip = graf.Clip;
			recClip = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
			graf.Clip = new Region(recClip);

			lCheckboxDrawing = new CheckboxDrawing(_cb.CurrentScaleFactor,
				iLeft, iTop, iWidth, iHeight);
			lCheckboxDrawing.DrawCheckbox(graf, _cb.BackgroundColor.RunningValue,
				_cb.ForegroundColor.RunningValue, 
				_cb.DisabledBackgroundColor.RunningValue, 
				_cb.DisabledForegroundColor.RunningValue, 
				_cb.FocusedBackgroundColor.RunningValue, 
				_cb.FocusedForegroundColor.RunningValue, 
				!_cb.ElementDisabled.RunningValue, this.Checked, 
				_cb.PressDisplay.RunningValue, 
				bFocused, _cb.FocusDisplay.RunningValue, 
				_cb.Transparent.RunningValue, 
				_cb.CheckboxStyle.RunningValue,
				_cb.CurrentLayout.FontName.RunningValue, 
				_cb.CurrentLayout.FontHeight.RunningValue, 
				_cb.CurrentLayout.FontWidth.RunningValue, 
				_cb.CurrentLayout.FontBold.RunningValue, 
				_cb.CurrentLayout.FontItalic.RunningValue, 
				_cb.CurrentLayout.FontUnderline.RunningValue,
				_cb.CurrentLayout.FontStrikeout.RunningValue,
				_cb.TextAlignment.RunningValue,
				_cb.PromptText.RunningValue);

			// Restores the caller's clip so later drawing on the shared Graphics is not confined
			// to this element.
			graf.Clip = orgClip;
		}

		/// <summary>
		/// Skips all drawing when the element's rectangle, enlarged for its border, misses the
		/// current clip bounds.
		/// </summary>
		private void DrawPushbutton(Graphics graf, 
									ITInputCheckbox cb)
		{
			int iLeft, iTop, iWidth, iHeight, iBorderWidth, inflate;
			Region orgClip;
			ButtonDrawing lButtonDrawing;
			Rectangle recClip;
			GraphicsPath pOutline, pClip, pFocus, pBorder, pCaption;
			Color cBorderColor, cCaptionColor;
			Color cTopGradient, cBottomGradient;

			iLeft = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
			iTop = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
			iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue);
			iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue);
			iBorderWidth = _cb.CurrentScaleFactor.ScaleX(_cb.BorderWidth.RunningValue);
			// Half the border extends outside the bounds, so the clip starts that far up and left
			// and grows by the whole border plus one. Example: border 4 at (10,10) 100x30 gives
			// clip (8, 8, 105, 35).
			inflate = iBorderWidth / 2;
			if (graf.ClipBounds.IntersectsWith(new RectangleF((iLeft - inflate),
				(iTop - inflate), (iWidth + 1 + iBorderWidth),
				(iHeight + 1 + iBorderWidth))))
			{
				orgClip = graf.Clip;
				recClip = new Rectangle(iLeft - inflate, iTop - inflate,
					iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);
				graf.Clip = new Region(recClip);

				lButtonDrawing = new ButtonDrawing(_cb.CurrentScaleFactor,
					iLeft, iTop, iWidth, iHeight, _cb.ButtonShape.RunningValue, 
					_cb.CurrentScaleFactor.ScaleX(_cb.CornerRadius.RunningValue), 0);

				pOutline = new GraphicsPath();
				pClip = new GraphicsPath();
				pFocus = new GraphicsPath();
				pBorder = new GraphicsPath();
				pCaption = new GraphicsPath();
				// ButtonDrawing fills the five paths, which DrawButton then uses.
				lButtonDrawing.BuildOutlinePaths(ref pOutline, ref pClip, ref pFocus,
					ref pBorder, ref pCaption);

				// Black placeholders that DetermineColors replaces according to the disabled,
				// checked, pressed-display and focus state.
				cBorderColor = Color.Black;
				cCaptionColor = Color.Black;

				cTopGradient = _cb.TopGradientColor.RunningValue;
				cBottomGradient = _cb.BottomGradientColor.RunningValue;

				// Checked is passed next to PressDisplay and the pressed colors, so the checked
				// state selects the pressed look.
				lButtonDrawing.DetermineColors(_cb.BackgroundColor.RunningValue,
					_cb.ForegroundColor.RunningValue, 
					!_cb.ElementDisabled.RunningValue, 
					_cb.DisabledBackgroundColor.RunningValue, 
					_cb.DisabledForegroundColor.RunningValue, 
					this.Checked, _cb.PressDisplay.RunningValue, 
					_cb.PressedBackgroundColor.RunningValue, 
					_cb.PressedForegroundColor.RunningValue, 
					bFocused, _cb.FocusDisplay.RunningValue, 
					_cb.FocusedBackgroundColor.RunningValue, 
					_cb.FocusedForegroundColor.RunningValue, 
					ref cBorderColor, ref cCaptionColor);

				lButtonDrawing.DrawButton(graf, _cb.ButtonType.RunningValue,
					cBorderColor, cCaptionColor, cTopGradient, cBottomGradient,
					_cb.BorderColor.RunningValue,
					iBorderWidth, Color.Black, 0,
					!_cb.ElementDisabled.RunningValue, this.Checked,
					_cb.PressDisplay.RunningValue,
					bFocused, _cb.FocusDisplay.RunningValue,
					_cb.UnselectedImage.RunningValue, _cb.SelectedImage.RunningValue,
					"", "",
					_cb.ImageHorzMargin.RunningValue,
					_cb.ImageVertMargin.RunningValue,
					_cb.ImageWidth.RunningValue,
					_cb.ImageHeight.RunningValue,
					_cb.ImageAlignment.RunningValue,
					_cb.CurrentLayout.FontName.RunningValue, _cb.CurrentLayout.FontHeight.RunningValue,
					_cb.CurrentLayout.FontWidth.RunningValue, _cb.CurrentLayout.FontBold.RunningValue,
					_cb.CurrentLayout.FontItalic.RunningValue, _cb.CurrentLayout.FontUnderline.RunningValue,
					_cb.CurrentLayout.FontStrikeout.RunningValue, _cb.TextHorzMargin.RunningValue,
					_cb.TextVertMargin.RunningValue, _cb.TextAlignment.RunningValue,
					_cb.PromptText.RunningValue, _cb.Parent.Program,
					pOutline, pClip, pFocus, pBorder, pCaption);

				graf.Clip = orgClip;
			}
		}

		/// <summary>
		/// Draws the background, then the rail, then the sliding knob, then the prompt text beside
		/// the rail, and finally the on/off label.
		/// </summary>
		private void DrawSwitch(Graphics graf, 
									ITInputCheckbox cb)
		{
			int iLeft, iTop, iWidth, iHeight;
			Rectangle recOutline, recClip;
			Region orgClip;
			int iSliderHeight, iRailWidth, iRadius;
			Rectangle recRail, recSlider;
			Color cBrush;
			GraphicsPath pRail, pSlider, pOutline;
			int iSliderWidth;
			// Font for both texts is built from scaled layout sizes and released when the switch
			// is finished.
			using (TextRenderPC tr = new TextRenderPC(_cb.CurrentLayout.FontName.RunningValue, 
				_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue),
				_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.FontWidth.RunningValue), 
				_cb.CurrentLayout.FontBold.RunningValue, 
				_cb.CurrentLayout.FontItalic.RunningValue, 
				_cb.CurrentLayout.FontUnderline.RunningValue,
				_cb.CurrentLayout.FontStrikeout.RunningValue))
			{
				int iTextLeft;
				int iTextTop;
				int iTextWidth;
				int iTextHeight;
				Size textSize;
				Rectangle recText;
				int switchWidth, switchMargin;
				int relativeLeft, relativeTop;
				Rectangle recSwitch;

				iLeft = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
				iTop = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
				iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1;
				iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1;

				recOutline = new Rectangle(iLeft, iTop, iWidth, iHeight);

				orgClip = graf.Clip;
				recClip = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
				graf.Clip = new Region(recClip);

				// A transparent element leaves whatever the container has already painted.
				if (!cb.Transparent.RunningValue)
				{
					using (Brush lb = new SolidBrush(cb.BackgroundColor.RunningValue))
					{
						graf.FillRectangle(lb, recOutline);
					}
				}

				// The rail is three slider heights wide, and a scaled 4-pixel gap separates it
				// from the text. Example: slider height 15 gives a 45-wide rail and corner radius
				// 3; the radius never drops below 1.
				iSliderHeight = _cb.CurrentScaleFactor.ScaleY(cb.SliderHeight.RunningValue);
				iSliderWidth = iSliderHeight * 3;
				iRailWidth = _cb.CurrentScaleFactor.ScaleX(4);
				iRadius = iSliderHeight / 5;
				if (iRadius < 1) { iRadius = 1; }

				// LeftSwitch puts the rail at the left edge and every other style at the right,
				// centred vertically. Example: height 29 with slider 15 puts the rail 7 pixels
				// down.
				if (cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
				{
					recRail = new Rectangle(iLeft,
						iTop + (iHeight - iSliderHeight) / 2,
						iSliderWidth, iSliderHeight);
				}
				else
				{
					recRail = new Rectangle(iLeft + iWidth - iSliderWidth,
						iTop + (iHeight - iSliderHeight) / 2,
						iSliderWidth, iSliderHeight);
				}

				// Angle uses radius 1 for nearly square corners; unknown types fall back to the
				// rectangular rail.
				switch (cb.SwitchType.RunningValue)
				{
					case ITInputCheckbox.SwitchTypes.Rectangle:
						pRail = CreateRectangularSwitchPath(cb,
							recRail.Left, recRail.Top, recRail.Width, recRail.Height, iRadius);
						break;
					case ITInputCheckbox.SwitchTypes.Circle:
					case ITInputCheckbox.SwitchTypes.Ellipse:
						pRail = CreateHalfCircleSwitchPath(cb,
							recRail.Left, recRail.Top, recRail.Width, recRail.Height, iRadius);
						break;
					case ITInputCheckbox.SwitchTypes.Angle:
						pRail = CreateRectangularSwitchPath(cb,
							recRail.Left, recRail.Top, recRail.Width, recRail.Height, 1);
						break;
					default:
						pRail = CreateRectangularSwitchPath(cb,
							recRail.Left, recRail.Top, recRail.Width, recRail.Height, iRadius);
						break;
				}

				// Disabled overrides checked, and checked overrides the unselected color.
				cBrush = cb.SliderUnselectedBackgroundColor.RunningValue;
				if (this.Checked)
				{
					cBrush = cb.SliderSelectedBackgroundColor.RunningValue;
				}
				if (cb.ElementDisabled.RunningValue)
				{
					cBrush = cb.SliderDisabledBackgroundColor.RunningValue;
				}
				using (Brush lbr = new SolidBrush(cBrush))
				{
					graf.FillPath(lbr, pRail);
				}
				// Standard style overlays a half-transparent dark-to-light vertical gradient and a
				// black outline. The gradient is skipped for an empty rail, because a zero-sized
				// rectangle cannot define a gradient brush.
				if (cb.FlatStyle.RunningValue == ITInputCheckbox.FlatStyles.Standard)
				{
					if (recRail.Width > 0 && recRail.Height > 0)
					{
						using (LinearGradientBrush lgb = new LinearGradientBrush(recRail,
							   Color.FromArgb(128, ControlPaint.Dark(cBrush)),
							   Color.FromArgb(128, ControlPaint.Light(cBrush)),
							   90f))
						{
							lgb.SetSigmaBellShape(1);
							graf.FillPath(lgb, pRail);
						}
					}
					using (Pen p = new Pen(Color.Black, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawPath(p, pRail);
					}
				}

				// Knob width for the rectangle and ellipse types is 4/3 of the slider height (15
				// gives 20). The 1-pixel inset is applied only when the flat style's DesignValue
				// is Standard.
				switchMargin = iSliderHeight * 4 / 3;
				switchWidth = 0;
				if (cb.FlatStyle.DesignValue == ITInputCheckbox.FlatStyles.Standard)
				{
					switchWidth = _cb.CurrentScaleFactor.ScaleX(1);
				}
				relativeLeft = recRail.Left + switchWidth;
				// An unchecked knob sits at the rail's left and a checked one at its right.
				// Example: rail left 10, width 45, knob 20, inset 1 gives a checked left of 55 -
				// 20 - 1 = 34.
				switch (cb.SwitchType.RunningValue)
				{
					case ITInputCheckbox.SwitchTypes.Rectangle:
						relativeLeft = recRail.Left + switchWidth;
						if (Checked)
						{
							relativeLeft = recRail.Right - switchMargin - switchWidth;
						}
						recSlider = new Rectangle(relativeLeft,
							recRail.Top + switchWidth, switchMargin,
							iSliderHeight - 2 * switchWidth);
						pSlider = CreateRectangularSwitchPath(cb,
							recSlider.Left, recSlider.Top,
							recSlider.Width, recSlider.Height, iRadius);
						pOutline = CreateRectangularSwitchPath(cb,
							recSlider.Left + switchWidth, recSlider.Top + switchWidth,
							recSlider.Width - switchWidth - switchWidth, 
							recSlider.Height - switchWidth - switchWidth, iRadius);
						break;
					// The circle knob is one slider height wide, and when checked it sits a slider
					// height from the rail's right without the inset.
					case ITInputCheckbox.SwitchTypes.Circle:
						relativeLeft = recRail.Left + switchWidth;
						if (this.Checked)
						{
							relativeLeft = recRail.Right - iSliderHeight;
						}
						recSlider = new Rectangle(relativeLeft,
							recRail.Top + switchWidth,
							iSliderHeight - switchWidth,
							iSliderHeight - 2 * switchWidth);
						pSlider = new GraphicsPath();
						pSlider.AddEllipse(recSlider.Left, recSlider.Top,
							recSlider.Width, recSlider.Height);
						pOutline = new GraphicsPath();
						pOutline.AddEllipse(recSlider.Left + switchWidth, recSlider.Top + switchWidth,
							recSlider.Width - switchWidth - switchWidth,
							recSlider.Height - switchWidth - switchWidth);
						break;
					case ITInputCheckbox.SwitchTypes.Ellipse:
						relativeLeft = recRail.Left + switchWidth;
						if (Checked)
						{
							relativeLeft = recRail.Right - switchMargin - switchWidth;
						}
						recSlider = new Rectangle(relativeLeft,
							recRail.Top + switchWidth, switchMargin,
							iSliderHeight - 2 * switchWidth);
						pSlider = CreateHalfCircleSwitchPath(cb,
							recSlider.Left, recSlider.Top,
							recSlider.Width, recSlider.Height, iRadius);
						pOutline = CreateHalfCircleSwitchPath(cb,
							recSlider.Left + switchWidth, recSlider.Top + switchWidth,
							recSlider.Width - switchWidth - switchWidth, 
							recSlider.Height - switchWidth - switchWidth, iRadius);
						break;
					// The angle knob is 3/5 of the rail width (45 gives 27); it is a trapezoid
					// whose slanted side flips with the state.
					case ITInputCheckbox.SwitchTypes.Angle:
						switchMargin = 3 * iSliderWidth / 5;
						relativeLeft = recRail.Left + switchWidth;
						if (Checked)
						{
							relativeLeft = recRail.Right - switchMargin - switchWidth;
						}
						recSlider = new Rectangle(relativeLeft,
							recRail.Top + switchWidth, switchMargin,
							iSliderHeight - 2 * switchWidth);
						pSlider = CreateAngleSwitchPath(cb,
							recSlider.Left, recSlider.Top,
							recSlider.Width, recSlider.Height, !Checked);
						pOutline = CreateAngleSwitchPath(cb,
							recSlider.Left + switchWidth, recSlider.Top + switchWidth,
							recSlider.Width - switchWidth - switchWidth, 
							recSlider.Height - switchWidth - switchWidth, !Checked);
						break;
					default:
						switchMargin = iSliderHeight * 4 / 3;
						relativeLeft = recRail.Left + switchWidth;
						if (Checked)
						{
							relativeLeft = recRail.Right - switchMargin - switchWidth;
						}
						recSlider = new Rectangle(relativeLeft,
							recRail.Top + switchWidth, switchMargin,
							iSliderHeight - 2 * switchWidth);
						pSlider = CreateRectangularSwitchPath(cb,
							recSlider.Left, recSlider.Top,
							recSlider.Width, recSlider.Height, iRadius);
						pOutline = CreateRectangularSwitchPath(cb,
							recSlider.Left + switchWidth, recSlider.Top + switchWidth,
							recSlider.Width - switchWidth - switchWidth, 
							recSlider.Height - switchWidth - switchWidth, iRadius);
						break;
				}

				// The knob fill depends only on the checked state; a disabled element changes only
				// the rail color.
				cBrush = cb.SliderColorOff.RunningValue;
				if (Checked)
				{
					cBrush = cb.SliderColorOn.RunningValue;
				}
				using (Brush lbr = new SolidBrush(cBrush))
				{
					graf.FillPath(lbr, pSlider);
				}
				// The gradient is sized to the rail but fills only the knob path. The inner
				// outline is drawn in the knob color and the outer edge in gray.
				if (cb.FlatStyle.RunningValue == ITInputCheckbox.FlatStyles.Standard)
				{
					if (recRail.Width > 0 && recRail.Height > 0)
					{
						using (LinearGradientBrush lgb = new LinearGradientBrush(recRail,
							   Color.FromArgb(128, ControlPaint.Dark(cBrush)),
							   Color.FromArgb(128, ControlPaint.Light(cBrush)),
							   90f))
						{
							lgb.SetSigmaBellShape(1);
							graf.FillPath(lgb, pSlider);
						}
					}
					using (Pen p = new Pen(cBrush, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawPath(p, pOutline);
					}
					using (Pen p = new Pen(Color.Gray, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawPath(p, pSlider);
					}
				}

				// LeftSwitch text starts after the rail and gap, and right-switch text starts at
				// the left edge. In both cases the text width is iWidth minus rail and gap;
				// example: 199 - 45 - 4 = 150.
				textSize = tr.GetTextSize(graf, cb.PromptText.RunningValue);
				if (cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
				{
					iTextLeft = iLeft + iSliderWidth + iRailWidth;
				}
				else
				{
					iTextLeft = iLeft;
				}
				if (iTextLeft < iLeft) 
				{ 
					iTextLeft = iLeft; 
				}
				iTextTop = iTop;
				iTextWidth = iWidth - iSliderWidth - iRailWidth;
				iTextHeight = iHeight;
				recText = new Rectangle(iTextLeft, iTextTop, 
					iTextWidth, iTextHeight);

				relativeTop = 0;
				relativeLeft = 0;
				// Offsets place the measured text inside recText. Center also covers unlisted
				// alignments, and the offsets go negative when the text is larger than the area.
				switch (cb.TextAlignment.RunningValue)
				{
					case ITElement.ElementAlignment.UpperLeft:
						relativeTop = 0;
						relativeLeft = 0;
						break;
					case ITElement.ElementAlignment.UpperCenter:
						relativeTop = 0;
						relativeLeft = (recText.Width - textSize.Width) / 2;
						break;
					case ITElement.ElementAlignment.UpperRight:
						relativeTop = 0;
						relativeLeft = recText.Width - textSize.Width;
						break;
					case ITElement.ElementAlignment.MiddleLeft:
						relativeTop = (recText.Height - textSize.Height) / 2;
						relativeLeft = 0;
						break;
					case ITElement.ElementAlignment.Center:
					default:
						relativeTop = (recText.Height - textSize.Height) / 2;
						relativeLeft = (recText.Width - textSize.Width) / 2;
						break;
					case ITElement.ElementAlignment.MiddleRight:
						relativeTop = (recText.Height - textSize.Height) / 2;
						relativeLeft = recText.Width - textSize.Width;
						break;
					case ITElement.ElementAlignment.LowerLeft:
						relativeTop = recText.Height - textSize.Height;
						relativeLeft = 0;
						break;
					case ITElement.ElementAlignment.LowerCenter:
						relativeTop = recText.Height - textSize.Height;
						relativeLeft = (recText.Width - textSize.Width) / 2;
						break;
					case ITElement.ElementAlignment.LowerRight:
						relativeTop = recText.Height - textSize.Height;
						relativeLeft = recText.Width - textSize.Width;
						break;
				}

				tr.DrawText(graf, cb.PromptText.RunningValue,
					recText.Left + relativeLeft, recText.Top + relativeTop,
					cb.ForegroundColor.RunningValue, recText);

				// Color and wording of the label follow the checked state.
				cBrush = cb.SliderUnselectedColor.RunningValue;
				if (this.Checked)
				{
					cBrush = cb.SliderSelectedColor.RunningValue;
				}
				string promptText = cb.UnselectedText.RunningValue;
				if (Checked)
				{
					promptText = cb.SelectedText.RunningValue;
				}
				// With InSlider, the label fills the rail part the knob leaves free. Example: rail
				// left 10, width 45, knob 20 gives x 30 to 55 unchecked, or 10 to 35 checked.
				// Otherwise the label is centred on the knob.
				relativeLeft = recRail.Left + recSlider.Width;
				if (Checked)
				{
					relativeLeft = recRail.Left;
				}
				if (cb.TextPosition.RunningValue == ITInputCheckbox.TextPositions.InSlider)
				{
					recSwitch = new Rectangle(relativeLeft, recRail.Top,
						recRail.Width - recSlider.Width, recRail.Height);
				}
				else
				{
					recSwitch = recSlider;
				}

				textSize = tr.GetTextSize(graf, promptText);
				relativeLeft = (recSwitch.Width - textSize.Width) / 2;
				relativeTop = (recSwitch.Height - textSize.Height) / 2;

				tr.DrawText(graf, promptText,
					recSwitch.Left + relativeLeft, recSwitch.Top + relativeTop,
					cBrush, recSwitch);

				// Restores the caller's clip for later drawing on the shared Graphics.
				graf.Clip = orgClip;
			}
		}

		/// <summary>
		/// The radius is clamped to half the height and half the width, and to at least 1 (height 6
		/// turns radius 5 into 3). Four quarter arcs go clockwise from the top-right, and
		/// CloseFigure joins them with straight edges.
		/// </summary>
		private GraphicsPath CreateRectangularSwitchPath(ITInputCheckbox cb, 
			int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
		{
			Rectangle rect;
			GraphicsPath pSwitch;

			pSwitch = new GraphicsPath();
			if (iRadius > (iHeight / 2))
			{
				iRadius = (iHeight / 2);
			}
			if (iRadius > (iWidth / 2))
			{
				iRadius = (iWidth / 2);
			}
			if (iRadius < 1)
			{
				iRadius = 1;
			}
			rect = new Rectangle(iLeft + iWidth - (iRadius * 2),
				iTop, iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 270, 90);
			rect.Offset(-1, 1);
			rect = new Rectangle(iLeft + iWidth - (iRadius * 2),
				iTop + iHeight - (iRadius * 2),
				iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 0, 90);
			rect.Offset(-1, -1);
			rect = new Rectangle(iLeft, iTop + iHeight - (iRadius * 2),
				iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 90, 90);
			rect.Offset(1, -1);
			rect = new Rectangle(iLeft, iTop, iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 180, 90);
			rect.Offset(1, 1);
			pSwitch.CloseFigure();
			return (pSwitch);
		}

		/// <summary>
		/// Ignores the given radius and uses half the height, so both ends are semicircles.
		/// Example: an odd height of 15 gives radius 7 and an effective height of 14, with the top
		/// shifted by (15 - 14) / 2 = 0.
		/// </summary>
		private GraphicsPath CreateHalfCircleSwitchPath(ITInputCheckbox cb,
			int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
		{
			Rectangle rect;
			GraphicsPath pSwitch;
			int effectiveHeight;
			int effectiveTop;

			pSwitch = new GraphicsPath();
			effectiveHeight = iHeight;
			effectiveTop = iTop;
			iRadius = iHeight / 2;
			if (iRadius < 1)
			{
				iRadius = 1;
			}
			if (effectiveHeight > (iRadius * 2))
			{
				effectiveHeight = iRadius * 2;
				effectiveTop = iTop + ((iHeight - effectiveHeight) / 2);
			}
			rect = new Rectangle(iLeft + iWidth - (iRadius * 2),
				effectiveTop, iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 270, 180);
			rect = new Rectangle(iLeft, effectiveTop + effectiveHeight - (iRadius * 2),
				iRadius * 2, iRadius * 2);
			pSwitch.AddArc(rect, 90, 180);
			pSwitch.CloseFigure();
			return (pSwitch);
		}

		/// <summary>
		/// Builds a trapezoid with one slanted side, inset by a quarter of the width (28 gives 7).
		/// With bLeft, which callers pass as unchecked, the right side slants inward at the bottom;
		/// otherwise the left side slants inward at the top.
		/// </summary>
		private GraphicsPath CreateAngleSwitchPath(ITInputCheckbox cb,
			int iLeft, int iTop, int iWidth, int iHeight, bool bLeft)
		{
			int iSideMargin = iWidth / 4;
			GraphicsPath pBezier = new GraphicsPath();
			if (bLeft)
			{
				pBezier.AddLine(iLeft, iTop, iLeft + iWidth, iTop);
				pBezier.AddLine(iLeft + (iWidth - iSideMargin), iTop + iHeight, iLeft, iTop + iHeight);
			}
			else
			{
				pBezier.AddLine(iLeft + iSideMargin, iTop, iLeft + iWidth, iTop);
				pBezier.AddLine(iLeft + iWidth, iTop + iHeight, iLeft, iTop + iHeight);
			}
			pBezier.CloseFigure();
			return (pBezier);
		}

		#endregion

	}
}
