using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NorsaTec;
using EvneNex.PromptLayout;

namespace EvneNex.PromptLayout
{
    public class ITPromptLayoutList : EvneNex.Layout.ITLayoutListBase<ITPromptLayout>
	{
		/// <summary>
		/// The parent given to every layout that CopyElements creates.
		/// </summary>
		private object _Parent;
        public ITPromptLayoutList(object Parent)
		{
			this._Parent = Parent;
			this.sLayoutListNode = "PromptLayoutList";
			this.sLayoutNode = "PromptLayout";
		}

        ///<summary>
        ///     Get a list of Layout Names for all of the layouts.
        ///</summary>
        public List<string> GetLayoutNames()
		{
			List<string> names = new List<string>();
			foreach (ITPromptLayout item in this)
			{
				names.Add(item.LayoutName.DesignValue);
			}
			return names;
		}

		///<summary>
		///     Copy the elements of the old Prompt Layout list to this Prompt Layout List.
		///     Create new PromptLayout items from the old list and add them to the
		///     new list with the new parent structure.
		///</summary>
		public void CopyElements(ITPromptLayoutList old, object Parent)
		{
			sLayoutListNode = old.sLayoutListNode;
			sLayoutNode = old.sLayoutNode;
			// Existing entries are dropped first, so the list ends up with exactly old's layouts,
			// each as a new object.
			Clear();
			foreach (ITPromptLayout oldEntry in old)
			{
				Add(new ITPromptLayout(oldEntry, _Parent));
			}
		}

		///<summary>
		///     Find a prompt layout type that matches the size in pixels exactly.
		///<para>     LayoutSize: Width and height of the layout to find.</para>
		///     1. Search the layout for one where the width and height match 
		///        the screen width and height.
		///</summary>
		///<returns> null if not found -> there is no applications layout type that matches the size.</returns>
		public ITPromptLayout FindLayoutBySize(System.Drawing.Size LayoutSize)
		{
			ITPromptLayout retval = null;
			try
			{
				// 1.
				foreach (ITPromptLayout layout in this)
				{
					// Size equality needs both width and height to match. The first match in list
					// order wins.
					if (layout.LayoutSize.DesignValue == LayoutSize)
					{
						retval = layout;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return retval;
		}

		public ITPromptLayout GetLayoutByNameDisplay(string strLayoutDisplayName)
		{
			ITPromptLayout retval = null;
			try
			{
				foreach (ITPromptLayout layout in this)
				{
					// Comparison ignores case. The first match wins; null if none.
					if (string.Compare(layout.LayoutDisplayName.DesignValue, strLayoutDisplayName, true) == 0)
					{
						retval = layout;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return retval;
		}

		///<summary>
		///     Determines the type of prompt layout that should be used based on the
		///     screen dimensions (in pixels). 
		///     If possible this function will find a layout that fits the dimensions exactly.
		///     If an exact match is not found, it will try to locate a layout that fits the
		///     screen into an integral number of pixels (such as 1x, 2x, 4x the layout).
		///     The scale is returned in szScaling. To derive the output pixel size from the layout size use
		///     x = layout->Width * szScaling.Width;
		///     y = layout->Height * szScaling.Height;
		///</summary>
		///<param name="szScreenSize">On Entry: the requested size of the display.</param>
		///<param name="layoutResult">On Exit:   the layout type </param>
		///<param name="szScaling">On Exit:   the scaling factors to produce the requested screen size from the layout type.</param>
		///<returns> true     if the layout type was found.</returns>
		///<returns> false    if the layout type could not be found.</returns>
		public bool DetermineLayoutFromScreenSize(System.Drawing.Size szScreenSize, ref ITPromptLayout layoutResult, ref System.Drawing.SizeF szScaling)
		{
			bool bFound = false;

			// Cleared up front so a false return never hands back the caller's earlier layout.
			// Every layout size must be nonzero: a zero width or height throws in the divisions
			// below, and the catch logs it and ends the search.
			layoutResult = null;
			ITGlobalEnums.AspectRatio screenratio = DetermineAspectRatio(szScreenSize.Width, szScreenSize.Height);
			try
			{
				//
				// 1. Search for an applayout that matches the screen dimensions exactly.
				//    An exact match is one where the height and width of the display and layout are the same. 
				foreach (ITPromptLayout layout in this)
				{
					if (layout.LayoutSize.DesignValue == szScreenSize)
					{
						layoutResult = layout;
						bFound = true;
						// szScaling is only written when a step finds a match. Otherwise the
						// caller's value carries into step 5.
						szScaling = new System.Drawing.SizeF(1f, 1f);
						break;
					}
				}
				if (!bFound)
				{
					//
					// 2. Search for an layout that matches the screen dimensions exactly when integer scaled.
					//    Scaled Applayout 2x matches screen perfectly. 
					int minScalex = 0, minScaley = 0;
					ITPromptLayout minScaleLayout = null;
					foreach (ITPromptLayout layout in this)
					{
						if (((szScreenSize.Width % layout.LayoutSize.DesignValue.Width) == 0) && ((szScreenSize.Height % layout.LayoutSize.DesignValue.Height) == 0))
						{
							// Find the smallest scale factor for the device.  If we find two that are the same, choose the one closest to the ratio.
							int scalex = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
							int scaley = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;
							// The first evenly dividing layout is taken. A later one replaces it
							// only with equal x and y scales no larger than the current ones.
							// Example: on 960x1280, a 480x640 layout (2x) beats a 240x320 layout
							// (4x) in either order.
							if (((scalex <= minScalex) && (scaley <= minScaley) && (scalex == scaley) && (scalex > 0) && (scaley > 0)) || (minScaleLayout == null))
							{
								minScalex = scalex;
								minScaley = scaley;
								minScaleLayout = layout;
							}
						}
					}
					if (minScaleLayout != null)
					{
						layoutResult = minScaleLayout;
						// The smaller scale is used on both axes, so a 3x2 match is scaled by 2.
						szScaling = new System.Drawing.SizeF(Math.Min(minScalex, minScaley), Math.Min(minScalex, minScaley));
						bFound = true;
					}
				}
				if (!bFound)
				{
					//
					// 3. Search for an layout that with the same aspect ratio (landscape, portrait, or square) and the 
					//    screen dimensions exactly when integer scaled.
					//    Scaled Applayout 2x matches screen perfectly. 
					int minScalex = 0, minScaley = 0;
					ITPromptLayout minScaleLayout = null;
					foreach (ITPromptLayout layout in this)
					{
						// Only one axis needs to divide evenly here, but the layout must have the
						// same orientation as the screen.
						if (((szScreenSize.Width % layout.LayoutSize.DesignValue.Width) == 0) ||
							((szScreenSize.Height % layout.LayoutSize.DesignValue.Height) == 0))
						{
							if (DetermineAspectRatio(layout.LayoutSize.DesignValue.Width, layout.LayoutSize.DesignValue.Height) == screenratio)
							{
								// Find the smallest scale factor for the device.  If we find two that are the same, choose the one closest to the ratio.
								int scalex = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
								// Integer division truncates, so a layout larger than the screen
								// on either axis gets 0 and fails the test below.
								int scaley = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;
								// After the first match, a layout replaces it only when both
								// scales are no larger and one of them is exactly 1.
								if ((scalex > 0) && (scaley > 0) && (((scalex <= minScalex) && (scaley <= minScaley) && ((scaley == 1) || (scalex == 1))) || (minScaleLayout == null)))
								{
									minScalex = scalex;
									minScaley = scaley;
									minScaleLayout = layout;
								}
							}
						}
					}
					if (minScaleLayout != null)
					{
						layoutResult = minScaleLayout;
						szScaling = new System.Drawing.SizeF(Math.Min(minScalex, minScaley), Math.Min(minScalex, minScaley));
						bFound = true;
					}
				}
				//
				// 4. Search for an layout whose height and width are within a pixel when scaled
				//    to the screen dimensions.
				if (!bFound)
				{
					int minScalex = 0, minScaley = 0, minModEquaZeroScalex = 0, minModEquaZeroScaley = 0;
					double minScalexUsage = 0, minScaleyUsage = 0;
					ITPromptLayout minScaleLayout = null;
					foreach (ITPromptLayout layout in this)
					{
						int modx = szScreenSize.Width % layout.LayoutSize.DesignValue.Width;
						int mody = szScreenSize.Height % layout.LayoutSize.DesignValue.Height;
						int scalex = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
						int scaley = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;
						// Takes layouts whose truncated scales are equal. A later one replaces the
						// current choice only when its remainders are strictly smaller on both
						// axes.
						if ((scalex == scaley) && (scalex > 0))
						{
							//Find the closest fit
							if (((scalex <= minScalex) && (scaley <= minScaley) && (modx < minModEquaZeroScalex) && (mody < minModEquaZeroScaley) && (scalex > 0 && scaley > 0)) || (minScaleLayout == null))
							{
								minScalex = scalex;
								minScaley = scaley;
								minModEquaZeroScalex = modx;
								minModEquaZeroScaley = mody;
								// (2 * size) / layout is integer division before halving, so the
								// scale is rounded down to a half step. 1000 over 240 gives 8 /
								// 2.0 = 4.0; 600 over 240 gives 5 / 2.0 = 2.5.
								minScalexUsage = (2 * szScreenSize.Width) / layout.LayoutSize.DesignValue.Width / 2.0;
								minScaleyUsage = (2 * szScreenSize.Height) / layout.LayoutSize.DesignValue.Height / 2.0;
								minScaleLayout = layout;
							}
						}
					}
					if (minScaleLayout != null)
					{
						layoutResult = minScaleLayout;
						// The smaller half-step scale is used on both axes to keep the layout's
						// proportions.
						szScaling = new System.Drawing.SizeF(Math.Min((float)minScalexUsage, (float)minScaleyUsage), Math.Min((float)minScalexUsage, (float)minScaleyUsage));
						bFound = true;
					}
				}
				//
				// 5. Search for an layout whose height and width are within a pixel when scaled
				//    to the screen dimensions, smaller than a 1-8 scaling.
				if (!bFound)
				{
					int minScalex = 0, minScaley = 0;
					double minScalexUsage = 0, minScaleyUsage = 0;
					ITPromptLayout minScaleLayout = null;
					foreach (ITPromptLayout layout in this)
					{
						int scalex = szScreenSize.Width / layout.LayoutSize.DesignValue.Width;
						int scaley = szScreenSize.Height / layout.LayoutSize.DesignValue.Height;
						// szScaling still holds the value the caller passed in, since no earlier
						// step matched. It acts as the minimum scale. With (0,0) every layout
						// passes, including ones larger than the screen.
						if ((scalex >= szScaling.Width) && (scaley >= szScaling.Height))
						{
							//Find the closest fit
							if (((scalex <= minScalex) && (scaley <= minScaley) && (scalex > 0 && scaley > 0)) || (minScaleLayout == null))
							{
								minScalex = scalex;
								minScaley = scaley;
								minScalexUsage = (2 * szScreenSize.Width) / layout.LayoutSize.DesignValue.Width / 2.0;
								minScaleyUsage = (2 * szScreenSize.Height) / layout.LayoutSize.DesignValue.Height / 2.0;
								minScaleLayout = layout;
							}
						}
					}
					if (minScaleLayout != null)
					{
						layoutResult = minScaleLayout;
						szScaling = new System.Drawing.SizeF(Math.Min((float)minScalexUsage, (float)minScaleyUsage), Math.Min((float)minScalexUsage, (float)minScaleyUsage));
						bFound = true;
					}
				}
				//
				// 6. Substitute the first layout we have.
				if (!bFound && (Count > 0))
				{
					// The fallback is always the first layout in list order. Its half-step scale
					// is 0 or 0.5 when it is wider or taller than the screen.
					layoutResult = this[0];
					bFound = true;
					int scalex = szScreenSize.Width / layoutResult.LayoutSize.DesignValue.Width;
					int scaley = szScreenSize.Height / layoutResult.LayoutSize.DesignValue.Height;
					int newScaley = (scaley == 0) ? 1 : scaley;
					float scalexUsage = (2 * szScreenSize.Width) / layoutResult.LayoutSize.DesignValue.Width / 2.0f;
					float scaleyUsage = (2 * szScreenSize.Height) / layoutResult.LayoutSize.DesignValue.Height / 2.0f;
					szScaling = new System.Drawing.SizeF(Math.Min(scalexUsage, scaleyUsage), Math.Min(scalexUsage, scaleyUsage));
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			//ON screen will have grey shade, Make sure VerticalOffset and HorizontalOffset is not under 0
			if (szScaling.Width < 1 || szScaling.Height < 1)
			{
				// Both axes are reset together when either is below 1, so a layout larger than the
				// screen is shown at 1x and never shrunk. This also applies when no layout was
				// found.
				szScaling = new System.Drawing.SizeF(1, 1);
			}
			return bFound;
		}

		/// <summary>
		/// Equal sides give Square, a wider size gives Landscape, and anything else gives Portrait.
		/// </summary>
		private ITGlobalEnums.AspectRatio DetermineAspectRatio(int iWidth, int iHeight)
		{
			ITGlobalEnums.AspectRatio ratio = ITGlobalEnums.AspectRatio.Portrait;
			if (iWidth == iHeight)
			{
				ratio = ITGlobalEnums.AspectRatio.Square;
			}
			else if (iWidth > iHeight)
			{
				ratio = ITGlobalEnums.AspectRatio.Landscape;
			}
			return ratio;
		}

	}
}
