/*
 * Paints a prompt layout's background: it fills the client rectangle with the layout's background
 * colour, then, if a background image is enabled and its file exists, draws that image centered,
 * stretched or tiled. Image sizes are scaled through a ScaleFactor that is reset from the scale
 * passed to each call. The clip and smoothing mode are changed for the drawing and put back at the
 * end of the call.
 */
using System;
using System.Drawing;
using System.IO;

using EvneNex;
using NorsaTec;
using EvneNex.PromptLayout;

namespace ValsaRio.PromptLayoutDisplay
{
    class PromptBackground : LayoutRendererBase
    {
        /// <summary>
        /// Gates all painting: when null, only the clip and smoothing changes and their restoring
        /// run.
        /// </summary>
        private EvneNex.Prompts.ITPrompt _Prompt = null;
        /// <summary>
        /// Reused across calls and reset from szScale at the start of each DrawLayout, so every
        /// scaled size below follows the current scale.
        /// </summary>
        private ScaleFactor _ScaleFactor = new ScaleFactor();

        internal PromptBackground(EvneNex.Prompts.ITPrompt Prompt) : base()
        {
            _Prompt = Prompt;
        }

        internal override void DrawLayout(Graphics graf, ITPromptLayout Layout, SizeF szScale, Rectangle ClientDimensions)
        {
            var original = graf.SmoothingMode;
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // The old clip is kept so it can be restored; clipping to ClientDimensions trims
            // images that are larger than the area or tiles that run past its edge.
            Region original_clip = graf.Clip;
            graf.Clip = new Region(ClientDimensions);

            _ScaleFactor.SetScaleFactor(szScale);

            if (_Prompt != null)
            {
                using (Brush b = new SolidBrush(Layout.BackgroundColor.DesignValue))
                {
                    graf.FillRectangle(b, ClientDimensions);
                }

                // The existence check keeps a missing path from reaching the Bitmap constructor;
                // any other load or draw error is caught below.
                if (Layout.UseBackgroundImage.DesignValue == true && File.Exists(Layout.BackgroundImage.DesignValue))
                {
                    try
                    {
                        // Disposing the bitmap after drawing frees its resources until the next
                        // paint loads it again.
                        using (System.Drawing.Image image = new Bitmap(Layout.BackgroundImage.DesignValue))

                        if (image != null)
                        {
                            switch (Layout.BackgroundImageOption.DesignValue)
                            {
                                case ITGlobalEnums.BackgroundImageOption.Centered:
                                    // Example: client Left 10, Width 400, image width 100 at scale
                                    // 1.5 gives a scaled width of 150 and iLeft = 10 + (400 - 150)
                                    // / 2 = 135; a larger image gives a negative offset.
                                    int iLeft = ClientDimensions.Left;
                                    iLeft += (ClientDimensions.Width - _ScaleFactor.ScaleX((int)image.PhysicalDimension.Width)) / 2;
                                    int iTop = ClientDimensions.Top;
                                    iTop += (ClientDimensions.Height - _ScaleFactor.ScaleY((int)image.PhysicalDimension.Height)) / 2;
                                    Rectangle rect = new Rectangle(iLeft, iTop, _ScaleFactor.ScaleX((int)image.PhysicalDimension.Width), _ScaleFactor.ScaleY((int)image.PhysicalDimension.Height));
                                    graf.DrawImage(image, rect);
                                    break;
                                case ITGlobalEnums.BackgroundImageOption.Stretched:
                                    // The whole source image in pixels is mapped onto the client
                                    // rectangle, so the scale factor plays no part here.
                                    graf.DrawImage(image, ClientDimensions, new Rectangle(0, 0, (int)image.PhysicalDimension.Width, (int)image.PhysicalDimension.Height), GraphicsUnit.Pixel);
                                    break;
                                case ITGlobalEnums.BackgroundImageOption.Tiled:
                                    int iLeftTiled = ClientDimensions.Left;
                                    int iTopTiled = ClientDimensions.Top;

                                    // Example: width 400 and a scaled tile width of 150 give 400 /
                                    // 150 = 2, plus 1 = 3 tiles; the extra tile covers the partial
                                    // remainder.
                                    int iHorizontalCount = ClientDimensions.Width / _ScaleFactor.ScaleX((int)image.PhysicalDimension.Width);
                                    iHorizontalCount++;
                                    int iVerticalCount = ClientDimensions.Height / _ScaleFactor.ScaleY((int)image.PhysicalDimension.Height);
                                    iVerticalCount++;

                                    for (int v = 0; v < iVerticalCount; v++)
                                    {
                                        for (int h = 0; h < iHorizontalCount; h++)
                                        {
                                            graf.DrawImage(image, iLeftTiled, iTopTiled, _ScaleFactor.ScaleX((int)image.PhysicalDimension.Width), _ScaleFactor.ScaleY((int)image.PhysicalDimension.Height));
                                            iLeftTiled += _ScaleFactor.ScaleX((int)image.PhysicalDimension.Width);
                                        }
                                        iTopTiled += _ScaleFactor.ScaleY((int)image.PhysicalDimension.Height);
                                        // Each row starts again at the client's left edge.
                                        iLeftTiled = ClientDimensions.Left;
                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is logged and not thrown, so the colour fill already drawn
                        // stays.
                        ErrorLogging.LogException(ex);
                    }
                }
            }

            graf.Clip = original_clip;
            graf.SmoothingMode = original;
        }
    }
}
