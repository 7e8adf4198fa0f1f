/*
 * Wraps an ITInputCheckbox element in a WinForms CheckBox. It maps the checked state to the
 * element's selected or unselected running value, and forwards focus, check changes and Enter
 * presses to the element and its parent prompt. OSDefaultStyle.RunningValue picks the display
 * mode. When it is false, the parent container's area for the element is invalidated and
 * DrawElement paints it through PaintCheckbox. When it is true, the native control shows, using a
 * font built from the current layout. The constructor leaves the control hidden and Initialize
 * copies the prompt text once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LandaTro;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using LandaTro.ucCollectData;
using LandaTro.ucCollectData.PromptRenderer;

namespace PelmeRia.Elements
{
	internal partial class ITInputCheckbox_Control : CheckBox
	{
		//variables used by all controls
		private ITInputCheckbox _cb;
		/// <summary>
		/// Set by ControlGotFocus and cleared by ControlLostFocus. The renderers read it to pick
		/// focus colours, and OnGotFocus reads it to decide whether to ask the parent prompt for
		/// focus.
		/// </summary>
		private bool bFocused;
		private Control _ParentContainer;
		private bool _bInitialized = false;

		/// <summary>
		/// Reading returns the selected running value when checked and the unselected one
		/// otherwise. Writing checks the box only when the string equals the selected value; any
		/// other string unchecks it, including the unselected value and null.
		/// </summary>
		public string Value
		{
			get
			{
				string strTemp;

				if (base.Checked)
				{
					strTemp = _cb.SelectedValue.RunningValue;
				}
				else
				{
					strTemp = _cb.UnselectedValue.RunningValue;
				}
				return strTemp;
			}
			set
			{ 
				if (value == _cb.SelectedValue.RunningValue)
				{
					base.Checked = true; 
				}
				else
				{
					base.Checked = false;
				}
			}
		}

		public ITInputCheckbox_Control(ITElement cb, Control ParentContainer)
		{
			// cb must be an ITInputCheckbox: the as-cast leaves _cb null otherwise, and the
			// following lines dereference it.
			_cb = cb as ITInputCheckbox;
			_ParentContainer = ParentContainer;
			TabStop = false;

			// OSDefaultStyle is evaluated against the parent's program up front, because
			// ForceRepaint, DrawElement, SetEnabled and SetVisible all branch on its RunningValue.
			_cb.OSDefaultStyle.EvaluateProperty(_cb.Parent.Program, _cb.Parent);

			// Within this class, only SetVisible in native mode makes the control visible again.
			this.Visible = false;
		}

		public void SaveItemList(EvneNex.Archiver.ArchiverSave save, string strPromptName, string strElementName)
		{

		}
		public void RestoreItemList(string strBaseStateFile, string strPromptName, string strElementName)
		{
			
		}

		public void Initialize()
		{
			// The guard copies the prompt text only once; in native mode ForceRepaint later
			// refreshes it on every call.
			if (!_bInitialized)
			{
				this.Text = _cb.PromptText.RunningValue;
				_bInitialized = true;
			}
		}

		internal void ControlGotFocus()
		{
			// When hosted in a ucCollectData, that container resets its scrolling before this
			// control is marked focused and repainted.
			if (_ParentContainer is ucCollectData)
			{
				ucCollectData cd = (ucCollectData)_ParentContainer;

				//tell the collectdata
				//to reset the scrolling:
				cd.SetFocusToFocusControl();
			}

			this.bFocused = true;
			ForceRepaint();
		}

		internal void ControlLostFocus()
		{
			this.bFocused = false;
			ForceRepaint();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			// If focus arrives while the control is not yet marked focused, the parent
			// ITMultiPrompt is asked to focus this element; if the parent is not an ITMultiPrompt,
			// nothing happens.
			if (!bFocused)
			{
				ITMultiPrompt mpsParentPrompt = (_cb.Parent) as ITMultiPrompt;
				if (mpsParentPrompt != null)
				{
					mpsParentPrompt.SetFocus(_cb);
				}
			}
		}


		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);


			// Runs on every change of check state, whether it comes from a click, the Value setter
			// or ChangeCheck.
			_cb.ElementValueChangedEvent();

		}

		internal void MouseDown_Control()
		{
			ForceRepaint();
		}

		internal void MouseUp_Control()
		{

		}

		internal void DrawElement(object PaintObject)
		{
			try
			{
				if (_cb != null)
				{
					// Custom painting happens only when the OS default style is off. A paint
					// object that is not a GraphicsClipWrapper is ignored, and exceptions are
					// logged, not rethrown.
					if (!_cb.OSDefaultStyle.RunningValue)
					{
						GraphicsClipWrapper temp = PaintObject as GraphicsClipWrapper;
						if (temp != null)
						{
							PaintCheckbox(temp.gGraphics, temp.rClip);
						}
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}


		public void ForceRepaint()
		{
			try
			{
				if (!_cb.OSDefaultStyle.RunningValue)
				{
					if (_ParentContainer != null)
					{
						//invalidates the area so it gets re-drawn
						int iX = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue);
						int iY = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue);
						int iWidth = _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue);
						int iHeight = _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue);
						
						int iBorderWidth = _cb.CurrentScaleFactor.ScaleX(_cb.BorderWidth.RunningValue);
						int iHalfBorderWidth = iBorderWidth / 2;

						// The invalidated frame is grown by half the border width on each side,
						// plus one pixel. For example, left 10, top 20, width 100, height 30 and
						// border 4 at scale 1 give (8, 18, 105, 35), the same rectangle
						// DrawPushbutton tests against.
						Rectangle rFrame = new Rectangle(iX - iHalfBorderWidth, iY - iHalfBorderWidth, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);
						_ParentContainer.Invalidate(rFrame);
					}
				}
				else
				{
					FontStyle style = 0;
					if (_cb.CurrentLayout.FontBold.RunningValue)
					{
						style = style | FontStyle.Bold;
					}
					if (_cb.CurrentLayout.FontItalic.RunningValue)
					{
						style = style | FontStyle.Italic;
					}
					if (_cb.CurrentLayout.FontUnderline.RunningValue)
					{
						style = style | FontStyle.Underline;
					}
					if (_cb.CurrentLayout.FontStrikeout.RunningValue)
					{
						style = style | FontStyle.Strikeout;
					}

					//Calculate the size to use for the font
					float fSize = 10;
					using (Graphics newGraf = _ParentContainer.CreateGraphics())
					{
						// Converts the scaled pixel height to points as pixels times 72 over DpiX,
						// then takes 2 off. For example, 20 px at 96 dpi gives 15, then 13 pt;
						// results at or below 0 are raised to 1 below.
						fSize = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue) * 72) / newGraf.DpiX;
						fSize -= 2;
					}

					if (fSize <= 0)
					{
						fSize = 1;
					}




					Font temp = new Font(_cb.CurrentLayout.FontName.RunningValue, fSize, style);
					this.Font = temp;
					this.Text = _cb.PromptText.RunningValue;
					this.Invalidate();
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
		{
			int iOffsetX = 0;
			int iOffsetY = 0;

			int iNewWidth = iWidth;
			int iNewHeight = iHeight;

			// Both offsets are 0 and the new sizes equal the arguments, so the control takes
			// exactly the bounds given.
			this.Left = iLeft + iOffsetX;
			this.Top = iTop + iOffsetY;
			this.Width = iNewWidth;
			this.Height = iNewHeight;
		}

		public void ChangeLayout(ITElementLayout layoutElement, ScaleFactor ScaleFactor)
		{
		}


		public void SetEnabled(bool bEnabled)
		{
			// Enabling and visibility change only in native mode; in custom-drawn mode these calls
			// do nothing.
			if (_cb.OSDefaultStyle.RunningValue)
			{
				this.Enabled = bEnabled;
				ForceRepaint();
			}
		}

		public void SetVisible(bool bVisible)
		{
			if (_cb.OSDefaultStyle.RunningValue)
			{
				this.Visible = bVisible;
				ForceRepaint();
			}
		}

		public void ChangeCheck()
		{
			// Toggling raises OnCheckStateChanged, which notifies the element before the repaint.
			base.Checked = !base.Checked;
			ForceRepaint();
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
		    // Enter goes to the element's EnterPressed and is not passed to the base class; every
		    // other key keeps the normal CheckBox handling.
		    if(e.KeyChar == '\r')
            {
                this._cb.EnterPressed();
            }
            else
            {
                base.OnKeyPress(e);
            }
		}
	}
}
