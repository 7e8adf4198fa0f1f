using System;
using System.IO;

using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using InTheHand.Net.Sockets;

using NorsaTec;

using EvneNex;
using EvneNex.Elements;

using PelmeRia.Prompts;
using PelmeRia.Prompter;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Draws one static picture element into the paint Graphics of its parent container, clipped to
    /// the element's scaled bounds. The picture is loaded from file on every paint and disposed
    /// after drawing.
    /// </summary>
    internal class ITStaticImage_Control
    {
        #region Member Vaariables

        private ITStaticImage _image;
        private Control _ParentContainer;
                        
        #endregion

        #region Constructor/Destructor

        public ITStaticImage_Control(ITElement image, Control ParentContainer)
        {
            // The cast leaves _image null for any other element type, and DrawElement then does
            // nothing.
            _image = image as ITStaticImage;
            _ParentContainer = ParentContainer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Actually produces the image
        /// </summary>
        /// <param name="PaintObject">Graphics object to draw with</param>
        internal void DrawElement(object PaintObject)
        {
            //Only do something if the object is defined correctly - cast truly
            //succeeds and the graphics object is valid
            if (_image != null)
            {
                // Anything other than a Graphics makes the call a no-op.
                Graphics PaintGraphics = PaintObject as Graphics;
                if (PaintGraphics != null)
                {
                    // The caller's smoothing mode is put back after drawing so other elements keep
                    // their own setting.
                    SmoothingMode OldMode = PaintGraphics.SmoothingMode;
                    PaintGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                    //Compute image scaling - must account for both the scaling due
                    //to having a native display resolution different from the editor
                    //and the scaling that is applied based on the element scale mode

                    //Find the actual pixel top left corner for the element
                    //based on the native client custom scaler
                    int ElementLeft = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                    int ElementTop = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                    // Width and height are one less than the scaled size so that Right and Bottom
                    // fall on the last pixel inside the element, not one past it. For example, a
                    // scaled width of 100 gives ElementWidth 99, and the clip below adds the 1
                    // back.
                    int ElementWidth = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue) - 1;
                    int ElementHeight = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue) - 1;

                    //Check if the object intersects the invalid region - if it does
                    //draw it, otherwise skip it
                    if (PaintGraphics.ClipBounds.IntersectsWith(new RectangleF(ElementLeft, ElementTop, ElementWidth + 1, ElementHeight + 1)))
                    {
                        //Construct the bounds for the element
                        Rectangle Bounds = new Rectangle(ElementLeft, ElementTop, ElementWidth, ElementHeight);

                        //Save the current graphic clipping region, then update it
                        //with the element dimensions, this will ensure that
                        //only this element will be drawn in the available screen space
                        //and no other elements will be corrupted by this elements graphics
                        Region OldRegion = PaintGraphics.Clip;
                        // The clip uses the full scaled size, so an oversized or off-centre
                        // picture cannot paint over neighbouring elements.
                        Rectangle NewClip = new Rectangle(ElementLeft, ElementTop, ElementWidth + 1, ElementHeight + 1);
                        PaintGraphics.Clip = new Region(NewClip);

                        // The plain path is tried first. Only when no such file exists is the .itb
                        // form tried. If neither exists, nothing is drawn but the clip and
                        // smoothing are still restored.
                        string ImagePath = _image.Parent.Program.ConvertPathToITBPath(_image.ElementValue.RunningValue, false);
                        if (!File.Exists(ImagePath))
                        { 
                            //Try path with .itb
                            ImagePath = _image.Parent.Program.ConvertPathToITBPath(_image.ElementValue.RunningValue, true);
                        }

                        //If the file exists, load it, prepare it and draw it
                        if (File.Exists(ImagePath))
                        {
                            // A bad or unreadable image file is logged and skipped, so one element
                            // cannot abort the whole paint.
                            try
                            {
                                // The Bitmap holds the file open until it is disposed, so it is
                                // released as soon as drawing ends.
                                using (Bitmap Image = new Bitmap(ImagePath))
                                {
                                    int ImageLeft = ElementLeft;
                                    int ImageTop = ElementTop;
                                    int ImageWidth = ElementWidth;
                                    int ImageHeight = ElementHeight;

                                    // Rotation is applied before scaling, so Image.Width and
                                    // Image.Height used below are already swapped for the two
                                    // vertical rotations.
                                    switch (_image.ImageRotation.RunningValue)
                                    {
                                        case ITStaticImage.Rotations.VerticalUp:
                                            Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                            break;
                                        case ITStaticImage.Rotations.Inverted:
                                            //For 180 degree this is the same as horizontal mirror plus vertical mirror
                                            Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                            break;
                                        case ITStaticImage.Rotations.VerticalDown:
                                            Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                            break;
                                        case ITStaticImage.Rotations.Horizontal:
                                            //The default 0 degree rotation, no changes to mirror
                                            break;
                                    }
                                    // Any scale mode not listed here leaves the picture stretched
                                    // to ElementWidth by ElementHeight at the element's corner.
                                    switch (_image.ScaleMode.RunningValue)
                                    {
                                        case ITStaticImage.ScaleModes.None:
                                            //Reset the image size to the native size and ignore stetch
                                            ImageWidth = _image.CurrentScaleFactor.ScaleX(Image.Width);
                                            // The height is scaled with ScaleX as well as the
                                            // width.
                                            ImageHeight = _image.CurrentScaleFactor.ScaleX(Image.Height);
                                            break;
                                        case ITStaticImage.ScaleModes.Center:
                                            //Like None, reset the image size to the native size and ignore
                                            //stretch, but also alter the image left and top offsets to
                                            //make the image center in the available space
                                            ImageWidth = _image.CurrentScaleFactor.ScaleX(Image.Width);
                                            ImageHeight = _image.CurrentScaleFactor.ScaleX(Image.Height);

                                            // Centring can give negative offsets when the picture
                                            // is larger than the element. The clip then trims both
                                            // sides evenly. For example, element width 99 and
                                            // picture width 119 give a left offset of -10.
                                            ImageLeft = ((ElementWidth - ImageWidth) / 2) + ElementLeft;
                                            ImageTop = ((ElementHeight - ImageHeight) / 2) + ElementTop;
                                            break;
                                        case ITStaticImage.ScaleModes.Zoom:
                                            //Fit the image to the element keeping its aspect ratio,
                                            //then center it in the available space
                                            ImageHeight = Image.Height * (ImageWidth) / Image.Width;
                                            // The multiplication runs before the division to keep
                                            // precision in integer maths. A zero-size image would
                                            // divide by zero here, which the catch would log.
                                            if (ImageHeight > ElementHeight)
                                            {
                                                ImageWidth = Image.Width * (ElementHeight) / Image.Height;
                                                ImageHeight = ElementHeight;
                                            }
                                            ImageLeft = ((ElementWidth - ImageWidth) / 2) + ElementLeft;
                                            ImageTop = ((ElementHeight - ImageHeight) / 2) + ElementTop;
                                            break;
                                    }

                                    PaintGraphics.DrawImage(Image, ImageLeft, ImageTop, ImageWidth, ImageHeight);
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogging.LogException(ex);
                            }

                        }

                        //Reset the clip
                        PaintGraphics.Clip = OldRegion;

                        // Smoothing is restored only inside the intersect branch. When the element
                        // is skipped, AntiAlias stays set on the caller's Graphics.
                        PaintGraphics.SmoothingMode = OldMode;
                    }
                }
            }
        }
        /// <summary>
        /// Force the current highlight rectangle invalid, to trigger a repaint
        /// </summary>
        public void ForceRepaint()
        {
            // This invalidates the whole parent container, not just this element's area.
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
        #endregion
    }
}
