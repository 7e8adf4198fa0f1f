/*
 * Paints one prompt with double buffering. The background colour, an optional background image and
 * then the prompt's own elements are drawn into an off-screen bitmap the size of the client area,
 * and only the invalidated rectangle is copied to the target Graphics. The scale factor is
 * refreshed from szScaling on every call, so background image sizes follow the current scaling.
 * GraphicsClipWrapper bundles a Graphics with its dirty rectangle for element controls that
 * receive paint data as a plain object.
 */
using EvneNex;

namespace LandaTro.ucCollectData
{
    class PromptRenderer : ITRenderingBase
    {
        /// <summary>
        /// When this is null, DrawLayout draws nothing and the target is left untouched.
        /// </summary>
        private EvneNex.Prompts.ITPrompt _Prompt;
        private NorsaTec.ScaleFactor _ScaleFactor = new NorsaTec.ScaleFactor();

        internal PromptRenderer(EvneNex.Prompts.ITPrompt Prompt)
        {
            _Prompt = Prompt;
        }

        public void DrawLayout(System.Drawing.Graphics graf, EvneNex.PromptLayout.ITPromptLayout Layout,
            System.Drawing.SizeF szScaling, System.Drawing.Rectangle ClientDimensions, System.Drawing.Rectangle ClipBounds)
        {
            _ScaleFactor.SetScaleFactor(szScaling);
            if (_Prompt != null)
            {
                // The off-screen bitmap uses the same coordinates as the target, which is why
                // ClipBounds serves as both the source and the destination rectangle when it is
                // copied back.
                using (System.Drawing.Bitmap TempMemImage = new System.Drawing.Bitmap(ClientDimensions.Width, ClientDimensions.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
                {
                    using (System.Drawing.Graphics TempGrafImage = System.Drawing.Graphics.FromImage(TempMemImage))
                    {
                        // Clear out the background first
                        TempGrafImage.FillRectangle(new System.Drawing.SolidBrush(Layout.BackgroundColor.RunningValue), ClipBounds);

                        // lets take care of the background image
                        if (Layout.UseBackgroundImage.RunningValue)
                        {
                            // Only the file name of the configured background image is kept. The
                            // file is looked up in the directory of the executing assembly's
                            // module, and nothing is drawn when it is not there.
                            string strModuleName = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                            string strDir = System.IO.Path.GetDirectoryName(strModuleName);
                            strDir = strDir + "\\" + System.IO.Path.GetFileName(Layout.BackgroundImage.RunningValue);
                            if (System.IO.File.Exists(strDir))
                            {
                                int iLeft, iTop, iCountX, iCountY;
                                System.Drawing.Rectangle imgRectangle;
                                int iWidth, iHeight;
                                // The bitmap is opened only to read its pixel size and is released
                                // at once; DrawImage reopens the file for each draw.
                                using (System.Drawing.Bitmap Bmp = new System.Drawing.Bitmap(strDir))
                                {
                                    iWidth = Bmp.Width;
                                    iHeight = Bmp.Height;
                                }

                                // Option values other than the three handled here draw no image,
                                // leaving only the background colour.
                                switch(Layout.BackgroundImageOption.RunningValue)
                                {
                                    case EvneNex.ITGlobalEnums.BackgroundImageOption.Centered:
                                        // just draw the image centered in the area
                                        iLeft = ClientDimensions.Left;
                                        // Example: a client area 240 pixels wide at left 0 and a
                                        // 100-pixel scaled image give left = (240 - 100) / 2 = 70.
                                        // An image wider than the client gets a negative offset
                                        // and overhangs both edges equally.
                                        iLeft += (ClientDimensions.Width - _ScaleFactor.ScaleX(iWidth)) / 2;
                                        iTop = ClientDimensions.Top;
                                        iTop += (ClientDimensions.Height - _ScaleFactor.ScaleY(iHeight)) / 2;
                                        imgRectangle = new System.Drawing.Rectangle(iLeft, iTop, _ScaleFactor.ScaleX(iWidth), _ScaleFactor.ScaleY(iHeight));
                                        DrawTransparentImage.DrawImage(TempGrafImage, imgRectangle, strDir, 0, false);
                                        break;
                                    case EvneNex.ITGlobalEnums.BackgroundImageOption.Stretched:
                                        // stretch it accross the entire client area
                                        DrawTransparentImage.DrawImage(TempGrafImage, ClientDimensions, strDir, 0, false);

                                        break;
                                    case EvneNex.ITGlobalEnums.BackgroundImageOption.Tiled:
                                        // tile the image across the background
                                        iLeft = ClientDimensions.Left;
                                        iTop = ClientDimensions.Top;

                                        // One extra column and row cover a partial last tile. For
                                        // example, 240 / 100 = 2, plus 1 gives 3 tiles reaching
                                        // 300 pixels, clipped by the bitmap. When the width
                                        // divides exactly, the extra column falls wholly outside.
                                        iCountX = ClientDimensions.Width / _ScaleFactor.ScaleX(iWidth);
                                        iCountX++;
                                        iCountY = ClientDimensions.Height / _ScaleFactor.ScaleY(iHeight);
                                        iCountY++;
                                        for (int j = 0; j < iCountY; j++)
                                        {
                                            for (int i = 0; i < iCountX; i++)
                                            {
                                                imgRectangle = new System.Drawing.Rectangle(iLeft, iTop, _ScaleFactor.ScaleX(iWidth), _ScaleFactor.ScaleY(iHeight));
                                                DrawTransparentImage.DrawImage(TempGrafImage, imgRectangle, strDir, 0, false);
                                                iLeft += _ScaleFactor.ScaleX(iWidth);
                                            }
                                            iTop += _ScaleFactor.ScaleY(iHeight);
                                            // Each row restarts at the client's left edge.
                                            iLeft = ClientDimensions.Left;
                                        }
                                        break;
                                }
                            }
                        }

                        // now that the background is rendered, tell our prompt to render itself
                        if (_Prompt != null)
                        {
                            // Elements receive the Graphics clipped to the dirty area, so they can
                            // skip drawing outside it (the PC element controls read ClipBounds).
                            TempGrafImage.SetClip(ClipBounds);
                            _Prompt.DirectPaint(TempGrafImage);
                        }
                    }
                    // Only the dirty rectangle is copied back, so areas of the target outside
                    // ClipBounds keep what they had.
                    graf.DrawImage(TempMemImage, ClipBounds, ClipBounds, System.Drawing.GraphicsUnit.Pixel);
                }
            }
        }
    
    
        /// <summary>
        /// Carries a Graphics and the rectangle to redraw as one object.
        /// ITInputButton_Control.DrawElement accepts it and ignores any other paint object.
        /// </summary>
        public class GraphicsClipWrapper
        {
            public System.Drawing.Graphics gGraphics;
            public System.Drawing.Rectangle rClip;

            public GraphicsClipWrapper(System.Drawing.Graphics g, System.Drawing.Rectangle r)
            {
                this.gGraphics = g;
                this.rClip = r;
            }
        }
    
    }
}
