/*
 * Paints the checkbox element itself when the OS default style is off. PaintCheckbox dispatches on
 * CheckboxStyle to one of three drawers. The checkbox styles are handed to CheckboxDrawing. The
 * push-button style builds outline paths, border colours and the final image through
 * ButtonDrawing. The switch styles are drawn here as a track, a knob whose position follows
 * Checked, a prompt label and an on/off caption. Each drawer scales the element's layout into
 * parent coordinates and skips work when that rectangle misses the area being repainted. It then
 * clips the graphics to the element and puts the previous clip back afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LandaTro;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
	partial class ITInputCheckbox_Control : CheckBox
	{
		/// <summary>
		/// Style values outside the five listed draw nothing, and exceptions are logged rather than
		/// rethrown.
		/// </summary>
		private void PaintCheckbox(Graphics graf, Rectangle rDrawing)
		{
			try
			{
				switch (_cb.CheckboxStyle.RunningValue)
				{
					case ITInputCheckbox.CheckboxStyles.LeftCheck:
					case ITInputCheckbox.CheckboxStyles.RightCheck:
						{
							DrawCheckbox(graf, rDrawing);
							break;
						}
					case ITInputCheckbox.CheckboxStyles.PushButton:
						{
							DrawPushbutton(graf, rDrawing);
							break;
						}
					case ITInputCheckbox.CheckboxStyles.LeftSwitch:
					case ITInputCheckbox.CheckboxStyles.RightSwitch:
						{
							DrawSwitch(graf, rDrawing);
							break;
						}
					default:
						{
							break;
						}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		private void DrawCheckbox(Graphics graf, Rectangle rDrawing)
		{
			int iX = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
			int iY = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
			// Width and height are reduced by 1 so they reach the last pixel column and row; the
			// clip below adds 1 back so lines drawn along the right or bottom edge remain inside.
			int iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1;
			int iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1;
			
			Rectangle rAll = new Rectangle(iX, iY, iWidth, iHeight);
			
			if (rAll.IntersectsWith(rDrawing))
			{
				Region rPreviousClipping = graf.Clip;

				Rectangle rNewClipping = new Rectangle(iX, iY, iWidth + 1, iHeight + 1);
				graf.Clip = new Region(rNewClipping);

				CheckboxDrawing cbDraw = new CheckboxDrawing(_cb.CurrentScaleFactor, iX, iY, iWidth, iHeight);

				cbDraw.DrawCheckbox(graf, 
					_cb.BackgroundColor.RunningValue, 
					_cb.ForegroundColor.RunningValue, 
					_cb.DisabledBackgroundColor.RunningValue, 
					_cb.DisabledForegroundColor.RunningValue, 
					_cb.FocusedBackgroundColor.RunningValue, 
					_cb.FocusedForegroundColor.RunningValue, 
					!_cb.ElementDisabled.RunningValue, 
					this.Checked, 
					_cb.PressDisplay.RunningValue, 
					this.bFocused, 
					_cb.FocusDisplay.RunningValue, 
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
				
				graf.Clip = rPreviousClipping;
			}
		}

		private void DrawPushbutton(Graphics graf, Rectangle rDrawing)
		{
			int iX = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
			int iY = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
			int iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue);
			int iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue);

			int iBorderWidth = _cb.CurrentScaleFactor.ScaleX(_cb.BorderWidth.RunningValue);

			int iHalfBorderWidth = iBorderWidth / 2;

			// The intersection test reaches half a border width outside the element, while the
			// clip reaches a full border width out. With a border of 4, the test starts 2 pixels
			// outside and the clip 4 pixels outside, with a clip width of iWidth + 9.
			Rectangle rAll = new Rectangle(iX - iHalfBorderWidth, iY - iHalfBorderWidth, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);

			if (rAll.IntersectsWith(rDrawing))
			{
				Region rPreviousClipping = graf.Clip;

				Rectangle rNewClipping = new Rectangle(iX - iBorderWidth, iY - iBorderWidth, iWidth + 1 + (2 * iBorderWidth), iHeight + 1 + (2 * iBorderWidth));
				graf.Clip = new Region(rNewClipping);

				//instantiate drawing object
				ButtonDrawing pbd = new ButtonDrawing(_cb.CurrentScaleFactor, iX, iY, iWidth, iHeight, _cb.ButtonShape.RunningValue, _cb.CurrentScaleFactor.ScaleX(_cb.CornerRadius.RunningValue), 0);



				GraphicsPath gpOuter = new GraphicsPath();
				GraphicsPath gpShadowLL = new GraphicsPath();
				GraphicsPath gpShadowUR = new GraphicsPath();
				GraphicsPath gpBorder = new GraphicsPath();
				GraphicsPath gpFill = new GraphicsPath();
				GraphicsPath gpThreeD = new GraphicsPath();


				//build the paths
				pbd.BuildOutlinePaths(ref gpOuter, ref gpShadowLL, ref gpShadowUR, ref gpBorder, ref gpFill, ref gpThreeD);

				//determine the color values/types
				Color cBorderLeftTop = Color.Black;
				Color cBorderRightBottom = Color.Black;
				Color cGradientStart = _cb.TopGradientColor.RunningValue;
				Color cGradientEnd = _cb.BottomGradientColor.RunningValue;

				pbd.DetermineColors(_cb.BackgroundColor.RunningValue,
					_cb.ForegroundColor.RunningValue,
					!_cb.ElementDisabled.RunningValue,
					_cb.DisabledBackgroundColor.RunningValue,
					_cb.DisabledForegroundColor.RunningValue,
					this.Checked,
					_cb.PressDisplay.RunningValue,
					_cb.PressedBackgroundColor.RunningValue,
					_cb.PressedForegroundColor.RunningValue,
					this.bFocused,
					_cb.FocusDisplay.RunningValue,
					_cb.FocusedBackgroundColor.RunningValue,
					_cb.FocusedForegroundColor.RunningValue,
					ref cBorderLeftTop, ref cBorderRightBottom);

				//actually draw it
				pbd.DrawButton(graf, _cb.ButtonType.RunningValue, cBorderLeftTop, cBorderRightBottom,
								cGradientStart, cGradientEnd, _cb.BorderColor.RunningValue, iBorderWidth,
								Color.Black, 0, !_cb.ElementDisabled.RunningValue, this.Checked, _cb.PressDisplay.RunningValue,
								this.bFocused, _cb.FocusDisplay.RunningValue, _cb.UnselectedImage.RunningValue,
								_cb.SelectedImage.RunningValue, "", "",
								_cb.ImageHorzMargin.RunningValue, _cb.ImageVertMargin.RunningValue, _cb.ImageWidth.RunningValue,
								_cb.ImageHeight.RunningValue, _cb.ImageAlignment.RunningValue, _cb.CurrentLayout.FontName.RunningValue,
								_cb.CurrentLayout.FontHeight.RunningValue, _cb.CurrentLayout.FontWidth.RunningValue,
								_cb.CurrentLayout.FontBold.RunningValue, _cb.CurrentLayout.FontItalic.RunningValue,
								_cb.CurrentLayout.FontUnderline.RunningValue, _cb.CurrentLayout.FontStrikeout.RunningValue,
								_cb.TextHorzMargin.RunningValue, _cb.TextVertMargin.RunningValue, _cb.TextAlignment.RunningValue, _cb.PromptText.RunningValue,
								_cb.Parent.Program,
								gpOuter, gpShadowLL, gpShadowUR, gpBorder, gpFill, gpThreeD);

				graf.Clip = rPreviousClipping;
			}
		}

		public static Color Darken(Color inColor, double inAmount)
		{
			// Subtracts 255 × inAmount from each channel and clamps the result to 0 to 255; alpha
			// is not carried over, so the result is opaque. With 0.20, 51 is taken off, so 200
			// becomes 149 and 40 becomes 0.
			return Color.FromArgb
				  ((int)Math.Max(0, Math.Min(255, inColor.R - 255 * inAmount)),
				  (int)Math.Max(0, Math.Min(255, inColor.G - 255 * inAmount)),
				  (int)Math.Max(0, Math.Min(255, inColor.B - 255 * inAmount)));
		}

		public static Color Lighten(Color inColor, double inAmount)
		{
			// Adds 255 × inAmount to each channel, capped at 255, and returns an opaque colour.
			// With 0.20, 100 becomes 151 and 220 becomes 255.
			return Color.FromArgb
					(((int)Math.Min(255, inColor.R + 255 * inAmount)),
					  (int)Math.Min(255, inColor.G + 255 * inAmount),
					  (int)Math.Min(255, inColor.B + 255 * inAmount));
		}

		private void DrawSwitch(Graphics graf, Rectangle rDrawing)
		{
			//calculate the size of the element
			int iX = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
			int iY = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
			// Uses the same minus-one convention as DrawCheckbox, with the clip adding the pixel
			// back.
			int iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1;
			int iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1;


			Rectangle rAll = new Rectangle(iX, iY, iWidth, iHeight);

			if (rAll.IntersectsWith(rDrawing))
			{
				Region rPreviousClipping = graf.Clip;

				//adjust clipping region
				Rectangle rNewClipping = new Rectangle(iX, iY, iWidth + 1, iHeight + 1);
				graf.Clip = new Region(rNewClipping);

				//paint the background area
				if (!_cb.Transparent.RunningValue)
				{
					using (Brush backbrush = new SolidBrush(_cb.BackgroundColor.RunningValue))
					{
						graf.FillRectangle(backbrush, rAll);
					}
				}

				//calculate the slider height
				int iSlideHeight = _cb.CurrentScaleFactor.ScaleY(_cb.SliderHeight.RunningValue);


				//calculate the slider width
				int iMinSliderWidth = iSlideHeight * 3;



				//add a X measure to the distance between the label and the switch
				int iBuffer = this._cb.CurrentScaleFactor.ScaleX(4);

				//change the border line thickness
				int iSliderBorderThickness = iSlideHeight / 5;
				if (iSliderBorderThickness < 1)
				{
					iSliderBorderThickness = 1;
				}


				Rectangle r3DRect;
				// LeftSwitch puts the track at the element's left edge, and every other style puts
				// it at the right edge; both are centred vertically. With iX 10, iY 0, iWidth 199,
				// iHeight 29 and a slider of 20, the track is (10, 4, 60, 20) on the left or (149,
				// 4, 60, 20) on the right.
				if (_cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
				{
					r3DRect = new Rectangle(iX, iY + ((iHeight - iSlideHeight) / 2), iMinSliderWidth, iSlideHeight);
				}
				else
				{
					r3DRect = new Rectangle(iX + (iWidth - iMinSliderWidth), iY + ((iHeight - iSlideHeight) / 2), iMinSliderWidth, iSlideHeight);
				}

				GraphicsPath gpOutline;
				// Rectangle and unknown types get a rounded outline using the border-thickness
				// radius. Circle and Ellipse get half-circle ends, and Angle gets the rounded
				// outline with radius 1.
				switch (_cb.SwitchType.RunningValue)
				{
					case ITInputCheckbox.SwitchTypes.Rectangle:
						gpOutline = CreateRectangularSwitchPath(_cb, r3DRect.Left, r3DRect.Top, r3DRect.Width, r3DRect.Height, iSliderBorderThickness);
						break;
					case ITInputCheckbox.SwitchTypes.Circle:
					case ITInputCheckbox.SwitchTypes.Ellipse:
						gpOutline = CreateHalfCircleSwitchPath(_cb, r3DRect.Left, r3DRect.Top, r3DRect.Width, r3DRect.Height, iSliderBorderThickness);
						break;
					case ITInputCheckbox.SwitchTypes.Angle:
						gpOutline = CreateRectangularSwitchPath(_cb, r3DRect.Left, r3DRect.Top, r3DRect.Width, r3DRect.Height, 1);
						break;
					default:
						gpOutline = CreateRectangularSwitchPath(_cb, r3DRect.Left, r3DRect.Top, r3DRect.Width, r3DRect.Height, iSliderBorderThickness);
						break;
				}

				// The disabled colour overrides both the selected and unselected track colours.
				Color IndentColor = _cb.SliderUnselectedBackgroundColor.RunningValue;
				if (this.Checked)
				{
					IndentColor = _cb.SliderSelectedBackgroundColor.RunningValue;
				}


				if (_cb.ElementDisabled.RunningValue)
				{
					IndentColor = _cb.SliderDisabledBackgroundColor.RunningValue;
				}
				


				using (Brush indentBrush = new SolidBrush(IndentColor))
				{
					graf.FillPolygon(indentBrush, gpOutline.GetPoints());
				}


				//let it be configured, if just a flat/2D is needed
				if (_cb.FlatStyle.RunningValue == FlatStyle.Flat)
				{
					GradientFill.GradientPosition[] upperToLower = new GradientFill.GradientPosition[2];
					upperToLower[0] = new GradientFill.GradientPosition(iY, Darken(IndentColor, 0.20));
					upperToLower[1] = new GradientFill.GradientPosition(iY + iHeight, Lighten(IndentColor, 0.20));
					GradientFill.Fill(graf, r3DRect, gpOutline.GetPoints(), upperToLower, GradientFill.FillDirection.TopToBottom);

					using (Pen linePen = new Pen(Color.Black, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawLines(linePen, gpOutline.GetPoints());
					}
				}






				// The knob is 4/3 of the slider height wide, so 20 gives 26. Angle replaces this
				// with 3/5 of the track width, and Circle uses the slider height.
				int iSlidingDistance = (iSlideHeight * 4) / 3;

				//create a region for the button itself
				int iDiffX = 0;
				// The inset is based on FlatStyle's DesignValue, whereas the gradient branches
				// read RunningValue.
				if (_cb.FlatStyle.DesignValue == FlatStyle.Flat)
				{
					iDiffX = _cb.CurrentScaleFactor.ScaleX(1);
				}
				//decide where the button is going to slide to


				int iTempX = (r3DRect.Left + iDiffX);
				Rectangle rSlide;
				switch (_cb.SwitchType.RunningValue)
				{
					case ITInputCheckbox.SwitchTypes.Rectangle:
						iTempX = (r3DRect.Left + iDiffX);
						// An unchecked knob sits at the track's left end and a checked one at its
						// right end. With a track from 10 to 70, a knob of 26 and no inset, the
						// knob starts at 10 or at 44.
						if (this.Checked)
						{
							iTempX = ((r3DRect.Right - iSlidingDistance) - iDiffX);
						}
						rSlide = new Rectangle(iTempX, r3DRect.Top + iDiffX, iSlidingDistance, iSlideHeight - (2 * iDiffX));
						gpOutline = CreateRectangularSwitchPath(_cb, rSlide.Left, rSlide.Top, rSlide.Width, rSlide.Height, iSliderBorderThickness);

						GraphicsPath gpInner = CreateRectangularSwitchPath(_cb, rSlide.Left + iDiffX, rSlide.Top + iDiffX, rSlide.Width - iDiffX - iDiffX, rSlide.Height - iDiffX - iDiffX, iSliderBorderThickness);
						break;
					case ITInputCheckbox.SwitchTypes.Circle:
						iTempX = (r3DRect.Left + iDiffX);
						if (this.Checked)
						{
							// For Circle, the knob is about a slider height square, and the
							// checked position does not subtract the inset.
							iTempX = (r3DRect.Right - iSlideHeight);
						}
						rSlide = new Rectangle(iTempX, r3DRect.Top + iDiffX, iSlideHeight - iDiffX, iSlideHeight - (2 * iDiffX));
						//instantiate the graphics path
						gpOutline = new GraphicsPath();
						gpOutline = CreateHalfCircleSwitchPath(_cb, rSlide.Left, rSlide.Top, rSlide.Width, rSlide.Height, rSlide.Width / 2);

						GraphicsPath gpInner2 = new GraphicsPath();
						// This call replaces the outline made just above, so the Circle knob is
						// filled with the inset outline.
						gpOutline = CreateHalfCircleSwitchPath(_cb, rSlide.Left + iDiffX, rSlide.Top + iDiffX, rSlide.Width - iDiffX - iDiffX, rSlide.Height - iDiffX - iDiffX, (rSlide.Width - iDiffX - iDiffX) / 2);
						break;
					case ITInputCheckbox.SwitchTypes.Ellipse:
						iTempX = (r3DRect.Left + iDiffX);
						if (this.Checked)
						{
							iTempX = ((r3DRect.Right - iSlidingDistance) - iDiffX);
						}
						rSlide = new Rectangle(iTempX, r3DRect.Top + iDiffX, iSlidingDistance, iSlideHeight - (2 * iDiffX));
						gpOutline = CreateHalfCircleSwitchPath(_cb, rSlide.Left, rSlide.Top, rSlide.Width, rSlide.Height, iSliderBorderThickness);

						GraphicsPath gpInner3 = CreateHalfCircleSwitchPath(_cb, rSlide.Left + iDiffX, rSlide.Top + iDiffX, rSlide.Width - iDiffX - iDiffX, rSlide.Height - iDiffX - iDiffX, iSliderBorderThickness);
						break;
					case ITInputCheckbox.SwitchTypes.Angle:
						iSlidingDistance = (3 * iMinSliderWidth) / 5;
						iTempX = (r3DRect.Left + iDiffX);
						if (this.Checked)
						{
							iTempX = ((r3DRect.Right - iSlidingDistance) - iDiffX);
						}
						rSlide = new Rectangle(iTempX, r3DRect.Top + iDiffX, iSlidingDistance, iSlideHeight - (2 * iDiffX));
						// The slant of the angled knob flips with the check state, passed as
						// !Checked.
						gpOutline = CreateAngleSwitchPath(_cb, rSlide.Left, rSlide.Top, rSlide.Width, rSlide.Height, !this.Checked);

						GraphicsPath gpInner4 = CreateAngleSwitchPath(_cb, rSlide.Left + iDiffX, rSlide.Top + iDiffX, rSlide.Width - iDiffX - iDiffX, rSlide.Height - iDiffX - iDiffX, !this.Checked);
						break;
					default:
						iTempX = (r3DRect.Left + iDiffX);
						if (this.Checked)
						{
							iTempX = ((r3DRect.Right - iSlidingDistance) - iDiffX);
						}
						rSlide = new Rectangle(iTempX, r3DRect.Top + iDiffX, iSlidingDistance, iSlideHeight - (2 * iDiffX));
						gpOutline = CreateRectangularSwitchPath(_cb, rSlide.Left, rSlide.Top, rSlide.Width, rSlide.Height, iSliderBorderThickness);

						GraphicsPath gpInner5 = CreateRectangularSwitchPath(_cb, rSlide.Left + iDiffX, rSlide.Top + iDiffX, rSlide.Width - iDiffX - iDiffX, rSlide.Height - iDiffX - iDiffX, iSliderBorderThickness);
						break;
				}


				//printout the color
				Color cSlideColor = _cb.SliderColorOff.RunningValue;
				if (this.Checked)
				{
					cSlideColor = _cb.SliderColorOn.RunningValue;
				}



				using (Brush slideBrush = new SolidBrush(cSlideColor))
				{
					graf.FillPolygon(slideBrush, gpOutline.GetPoints());
				}


				// The knob gets the same Flat-only gradient; its outline is drawn in the knob
				// colour and then in gray over the same points.
				if (_cb.FlatStyle.RunningValue == FlatStyle.Flat)
				{
					GradientFill.GradientPosition[] upperToLower = new GradientFill.GradientPosition[2];
					upperToLower[0] = new GradientFill.GradientPosition(iY, Darken(cSlideColor, 0.20));
					upperToLower[1] = new GradientFill.GradientPosition(iY + iHeight, Lighten(cSlideColor, 0.20));
					GradientFill.Fill(graf, rSlide, gpOutline.GetPoints(), upperToLower, GradientFill.FillDirection.TopToBottom);

					using (Pen linePen = new Pen(cSlideColor, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawLines(linePen, gpOutline.GetPoints());
					}

					using (Pen linePen = new Pen(Color.Gray, _cb.CurrentScaleFactor.ScaleX(1)))
					{
						graf.DrawLines(linePen, gpOutline.GetPoints());
					}
				}





				//has to be done to create the word boundries
				//otherwise the text would be aligned wrong
				TextRenderCE textRenderer = new TextRenderCE(_cb.CurrentLayout.FontName.RunningValue, _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue), _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.FontWidth.RunningValue), _cb.CurrentLayout.FontBold.RunningValue, _cb.CurrentLayout.FontItalic.RunningValue, _cb.CurrentLayout.FontUnderline.RunningValue, _cb.CurrentLayout.FontStrikeout.RunningValue);
				try
				{
					//draw the text for current slider positon
					int iTextWidth = iWidth - iMinSliderWidth - iBuffer;
					int iTextX = 0;
					int iTextY = 0;


					Size sTextSize = textRenderer.GetTextSize(graf, _cb.PromptText.RunningValue);

					int iStartTextX;
					if (_cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
					{
						iStartTextX = iX + iMinSliderWidth + iBuffer;
					}
					else
					{
						iStartTextX = iX;
					}


					if (iStartTextX < iX)
					{
						iStartTextX = iX;
					}

					Rectangle rSliderText = new Rectangle(iStartTextX, iY, iTextWidth, iHeight);

					//allow setting of text alignment
					switch (_cb.TextAlignment.RunningValue)
					{
						case ITElement.ElementAlignment.UpperLeft:
						{
							iTextX = 0;
							iTextY = 0;
							break;
						}
						case ITElement.ElementAlignment.UpperCenter:
						{
							iTextX = (rSliderText.Width - sTextSize.Width) / 2;
							iTextY = 0;
							break;
						}
						case ITElement.ElementAlignment.UpperRight:
						{
							iTextX = (rSliderText.Width - sTextSize.Width);
							iTextY = 0;
							break;
						}
						case ITElement.ElementAlignment.MiddleLeft:
						{
							iTextX = 0;
							iTextY = (rSliderText.Height - sTextSize.Height) / 2;
							break;
						}
						case ITElement.ElementAlignment.MiddleCenter:
						default:
						{
							iTextX = (rSliderText.Width - sTextSize.Width) / 2;
							iTextY = (rSliderText.Height - sTextSize.Height) / 2;
							break;
						}
						case ITElement.ElementAlignment.MiddleRight:
						{
							iTextX = (rSliderText.Width - sTextSize.Width);
							iTextY = (rSliderText.Height - sTextSize.Height) / 2;
							break;
						}
						case ITElement.ElementAlignment.LowerLeft:
						{
							iTextX = 0;
							iTextY = (rSliderText.Height - sTextSize.Height);
							break;
						}
						case ITElement.ElementAlignment.LowerCenter:
						{
							iTextX = (rSliderText.Width - sTextSize.Width) / 2;
							iTextY = (rSliderText.Height - sTextSize.Height);
							break;
						}
						case ITElement.ElementAlignment.LowerRight:
						{
							iTextX = (rSliderText.Width - sTextSize.Width);
							iTextY = (rSliderText.Height - sTextSize.Height);
							break;
						}
					}

					textRenderer.DrawText(graf, _cb.PromptText.RunningValue, rSliderText.Left + iTextX, rSliderText.Top + iTextY, _cb.ForegroundColor.RunningValue, rSliderText);






					//have those texts centered everytime

					//determine the text of the slider - centered
					int iStringTextX = 0;
					int iStringTextY = 0;


					//decide the text to be drawn
					Color cSlideTextColor = _cb.SliderUnselectedColor.RunningValue;
					if (this.Checked)
					{
						cSlideTextColor = _cb.SliderSelectedColor.RunningValue;
					}

					string strText = _cb.UnselectedText.RunningValue;

					if (this.Checked)
					{
						strText = _cb.SelectedText.RunningValue;
					}

					int iAreaX = r3DRect.Left + rSlide.Width;
					if (this.Checked)
					{
						iAreaX = r3DRect.Left;
					}

					Rectangle rStringArea;
					// InSlider puts the caption in the part of the track the knob leaves
					// uncovered, and otherwise on the knob itself. With a track from 10 to 70 and
					// a 26-pixel knob, the caption area is (36, 4, 34, 20) when unchecked and (10,
					// 4, 34, 20) when checked.
					if (_cb.TextPosition.RunningValue == ITInputCheckbox.TextPositions.InSlider)
					{
						rStringArea= new Rectangle(iAreaX, r3DRect.Top, r3DRect.Width - rSlide.Width, r3DRect.Height);
					}
					else
					{
						rStringArea= rSlide;

					}


					sTextSize = textRenderer.GetTextSize(graf, strText);

					// The caption is always centred in its area, whatever TextAlignment says.
					iStringTextX = (rStringArea.Width - sTextSize.Width) / 2;
					iStringTextY = (rStringArea.Height - sTextSize.Height) / 2;


					textRenderer.DrawText(graf, strText, rStringArea.Left + iStringTextX , rStringArea.Top + iStringTextY, cSlideTextColor, rStringArea);
				}
				finally
				{
					if (textRenderer != null)
					{
						textRenderer.Dispose();
					}
				}

				//set the clip back
				graf.Clip = rPreviousClipping;
			}
		}



		/// <summary>
		/// The cb argument is not read. The radius is limited to half the height and half the
		/// width, and raised to at least 1; for example, a radius of 50 on a 26 × 20 knob becomes
		/// 10. Four 90-degree arcs in 2r squares at the top-right, bottom-right, bottom-left and
		/// top-left corners are added in that order, and the figure is closed.
		/// </summary>
		private GraphicsPath CreateRectangularSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
		{
			Rectangle rPart;

			GraphicsPath gpRoundedRect = new GraphicsPath();


			//check the appropriate radius
			if (iRadius > iHeight / 2)
			{
				iRadius = iHeight / 2;
			}
			if (iRadius > iWidth / 2)
			{
				iRadius = iWidth / 2;
			}

			if (iRadius < 1)
			{
				iRadius = 1;
			}

			
			rPart = new Rectangle(iLeft + iWidth - iRadius * 2, iTop, iRadius * 2, iRadius * 2);
			gpRoundedRect.AddArc(rPart, 0, 90);


			rPart = new Rectangle(iLeft + iWidth - iRadius * 2, iTop + iHeight - iRadius * 2, iRadius * 2, iRadius * 2); ;
			gpRoundedRect.AddArc(rPart, 90, 90);


			rPart = new Rectangle(iLeft, iTop + iHeight - iRadius * 2, iRadius * 2, iRadius * 2);
			gpRoundedRect.AddArc(rPart, 180, 90);



			rPart = new Rectangle(iLeft, iTop, iRadius * 2, iRadius * 2);
			gpRoundedRect.AddArc(rPart, 270, 90);
			gpRoundedRect.CloseFigure();


			return gpRoundedRect;
		}

		
		/// <summary>
		/// The iRadius argument is discarded and replaced by half the height, at least 1. A
		/// 180-degree arc in a 2r square at the right end and another at the left end form the
		/// closed outline.
		/// </summary>
		private GraphicsPath CreateHalfCircleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
		{
			Rectangle rPart;
			GraphicsPath gpHalfCircleSwitch = new GraphicsPath();



			//calculate the radius
			int iModHeight = iHeight;
			int iModTop = iTop;

			iRadius = iHeight / 2;
			if (iRadius < 1)
			{
				iRadius = 1;
			}

			// Only an odd height exceeds 2r. A height of 21 gives r = 10 and a used height of 20;
			// integer halving leaves the top unchanged.
			if (iModHeight  > iRadius * 2)
			{
				iModHeight = iRadius * 2;
				iModTop = iTop + ((iHeight - iModHeight) / 2);
			}

			rPart = new Rectangle(iLeft + iWidth - iRadius * 2, iModTop, iRadius * 2, iRadius * 2);
			gpHalfCircleSwitch.AddArc(rPart, 0, 180);

			rPart = new Rectangle(iLeft, iModTop + iModHeight - iRadius * 2, iRadius * 2, iRadius * 2); ;
			gpHalfCircleSwitch.AddArc(rPart, 180, 180);
			gpHalfCircleSwitch.CloseFigure();



			return gpHalfCircleSwitch;
		}

		/// <summary>
		/// Builds a four-sided outline from a top edge and a bottom edge, with one edge shortened
		/// by a quarter of the width. With bLeft, the bottom edge loses that quarter on the right;
		/// otherwise the top edge loses it on the left. A width of 36 shortens it by 9.
		/// </summary>
		private GraphicsPath CreateAngleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, bool bLeft)
		{
			int iRedux = iWidth / 4;
			GraphicsPath gpAngleSwitch = new GraphicsPath();
			if (bLeft)
			{

				gpAngleSwitch.AddLine(iLeft, iTop, iLeft + iWidth, iTop);
				gpAngleSwitch.AddLine(iLeft + iWidth - iRedux, iTop + iHeight, iLeft, iTop + iHeight);
			}
			else
			{
				gpAngleSwitch.AddLine(iLeft + iRedux, iTop, iLeft + iWidth, iTop);
				gpAngleSwitch.AddLine(iLeft + iWidth, iTop + iHeight, iLeft, iTop + iHeight);
			}
			gpAngleSwitch.CloseFigure();
			return gpAngleSwitch;
		}
	}
}
