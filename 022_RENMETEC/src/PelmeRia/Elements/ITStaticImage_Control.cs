/*
 * Paints a static image element into a clipped graphics area and marks that area on the parent
 * control for redrawing. DrawElement takes a GraphicsClipWrapper and converts the element's layout
 * to screen pixels through CurrentScaleFactor. If that box touches the clip, it narrows the clip
 * to the element, resolves the image file path, and works out the picture rectangle from the scale
 * mode. It then hands the drawing to DrawTransparentImage and puts the old clip back. ForceRepaint
 * invalidates the same scaled box on the parent, one pixel larger, so the parent's paint pass can
 * redraw it; errors while drawing are logged rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex.Elements;
using LandaTro;
using LandaTro.ucCollectData.PromptRenderer;
using NorsaTec;
using System.IO;

namespace PelmeRia.Elements
{
    // this class encapsulates all the painting code for the element
    // use of this class is optional, but it encapsulates things nicely
    class ITStaticImage_Control
    {
        /// <summary>
        /// Null when the element given to the constructor is not an ITStaticImage, and then
        /// DrawElement draws nothing.
        /// </summary>
        private ITStaticImage _image;
        /// <summary>
        /// Control whose client area gets invalidated; when null, ForceRepaint does nothing.
        /// </summary>
        private Control _ParentContainer;

        /// <summary>
        /// The 'as' cast yields null for any other element type instead of throwing.
        /// </summary>
        public ITStaticImage_Control(ITElement image, Control ParentContainer)
        {
            _image = image as ITStaticImage;
            _ParentContainer = ParentContainer;
        }

        /// <summary>
        /// Any PaintObject other than a GraphicsClipWrapper is ignored.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            // Failures in path conversion, bitmap loading or drawing are caught below and logged,
            // so one broken image does not abort the caller's paint.
            try
            {
                if (_image != null)
                {
                    // we need the graphics object and clipping rectangle
                    GraphicsClipWrapper ClipWrapper = PaintObject as GraphicsClipWrapper;
                    if (ClipWrapper != null)
                    {
                        Graphics g = ClipWrapper.gGraphics;

                        // find the current position on-screen
                        int nLeft = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                        // Horizontal values go through ScaleX and vertical values through ScaleY,
                        // because the two axes are scaled separately.
                        int nTop = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                        int nWidth = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue);
                        int nHeight = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue);

                        // make a rectangle
                        Rectangle r1 = new Rectangle(nLeft, nTop, nWidth, nHeight);

                        // is this element actually visible in the clipping area?
                        if (r1.IntersectsWith(ClipWrapper.rClip))
                        {
                            // limit the clipping to the area of this element. Remember to restore this afterwards
                            Region RestoreClipping = g.Clip;
                            // One pixel extra in each direction keeps the right column and bottom
                            // row at nLeft+nWidth and nTop+nHeight; for example, left 10 and width
                            // 100 give a clip covering x 10 to 110.
                            Rectangle limitClipping = new Rectangle(nLeft, nTop, nWidth + 1, nHeight + 1);
                            // Setting Clip replaces the whole clip region; RestoreClipping is put
                            // back once drawing is done.
                            g.Clip = new Region(limitClipping);

                            // load the image path
                            string sImageFilePath = _image.ElementValue.RunningValue;

                            // make sure it's an absolute path			
                            string sAbsoluteImageFilePath = _image.Parent.Program.ConvertPathToITBPath(sImageFilePath, false);
                            // The path is converted with false first; only when no file exists
                            // there is it converted again with true.
                            if (!File.Exists(sAbsoluteImageFilePath))
                            {
                                sAbsoluteImageFilePath = _image.Parent.Program.ConvertPathToITBPath(sImageFilePath, true);
                            }

                            // does the path exist?
                            if (File.Exists(sAbsoluteImageFilePath))
                            {
                                // load and draw the image
                                using (System.Drawing.Image img = new Bitmap(sAbsoluteImageFilePath))
                                {
                                    // work out size and position of the actual image
                                    int nPictureLeft = nLeft;
                                    // These defaults make the picture fill the whole element box,
                                    // which is what a scale mode not listed in the switch gets.
                                    int nPictureTop = nTop;
                                    int nPictureWidth = nWidth;
                                    int nPictureHeight = nHeight;
                                    switch (_image.ScaleMode.RunningValue)
                                    {
                                        // The natural image size is scaled, and the picture stays
                                        // anchored at the element's top-left corner.
                                        case ITStaticImage.ScaleModes.None:
                                            // original size
                                            nPictureWidth = _image.CurrentScaleFactor.ScaleX(img.Width);
                                            nPictureHeight = _image.CurrentScaleFactor.ScaleX(img.Height);
                                            break;
                                        case ITStaticImage.ScaleModes.Center:
                                            // center in position
                                            // original size
                                            nPictureWidth = _image.CurrentScaleFactor.ScaleX(img.Width);
                                            nPictureHeight = _image.CurrentScaleFactor.ScaleX(img.Height);

                                            // Example: an element 200 wide at left 10 and a
                                            // picture 120 wide give left = (200-120)/2+10 = 50; a
                                            // picture wider than the element gets a negative
                                            // offset, and the clip trims both sides.
                                            nPictureLeft = (nWidth - nPictureWidth) / 2 + nLeft;
                                            nPictureTop = (nHeight - nPictureHeight) / 2 + nTop;
                                            break;
                                        case ITStaticImage.ScaleModes.Zoom:
                                            // make the image fit nicely in the position
                                            // preserve the aspect ratio						
                                            nPictureHeight = (img.Height * nPictureWidth) / img.Width;
                                            if (nPictureHeight > nHeight)
                                            {
                                                nPictureWidth = (img.Width * nHeight) / img.Height;

                                                nPictureHeight = nHeight;
                                            }

                                            nPictureLeft = (nWidth - nPictureWidth) / 2 + nLeft;
                                            nPictureTop = (nHeight - nPictureHeight) / 2 + nTop;

                                            break;
                                    }

                                    Rectangle r = new Rectangle(nPictureLeft, nPictureTop, nPictureWidth, nPictureHeight);
                                    // The rotation value is passed as an int alongside the
                                    // computed rectangle.
                                    DrawTransparentImage.DrawImage(g, r, sAbsoluteImageFilePath, (int)_image.ImageRotation.RunningValue, false);
                                }
                            }

                            // restore old clipping state
                            g.Clip = RestoreClipping;
                        }
                    }
                }
            }
            catch (Exception eEx)
            {
                // Logged and swallowed, so the paint continues for other elements.
                ErrorLogging.LogException(eEx);
            }
        }


        /// <summary>
        /// force the parent window to re-draw this element
        /// </summary>
        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                // the repaint area
                int nLeft = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                int nTop = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                int nWidth = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue);
                int nHeight = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue);

                // The same one-pixel-larger box as the clip in DrawElement, so the edge row and
                // column are redrawn too.
                Rectangle r = new Rectangle(nLeft, nTop, nWidth + 1, nHeight + 1);
                _ParentContainer.Invalidate(r);
            }
        }

    }
}
