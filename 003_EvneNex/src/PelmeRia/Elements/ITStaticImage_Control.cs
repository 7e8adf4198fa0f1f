/*
 * Draws a static image element during a paint pass and animates GIFs that have more than one
 * frame. DrawElement resolves the image file path and fits the image into the element's scaled
 * bounds according to the scale mode. It then picks a drawing routine by file extension. For an
 * animated GIF it starts a 50 ms timer. Each tick advances the shared frame index and invalidates
 * the element's area on the parent container. Dispose stops that timer and sets a flag that the
 * tick handler checks before touching the frame index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvneNex.Elements;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Owners should call Dispose so the animation timer, which is created only when a multi-frame
    /// GIF is drawn, is stopped and released.
    /// </summary>
    class ITStaticImage_Control : IDisposable
    {
        /// <summary>
        /// Null when the element passed to the constructor is not an ITStaticImage, because of the
        /// as-cast; DrawElement then draws nothing.
        /// </summary>
        private ITStaticImage _image;
        private Control _ParentContainer;
        private Timer _timer;
        /// <summary>
        /// Set only by Dispose; stops the tick handler from advancing frames or invalidating once
        /// the control is torn down.
        /// </summary>
        private bool _bControlDestroyed;
        /// <summary>
        /// Frame total of the GIF last drawn, read again on each paint so the tick handler can wrap
        /// _FrameNumber against it.
        /// </summary>
        private int _FrameCount;
        /// <summary>
        /// Index of the GIF frame drawn on the next paint; it is advanced by the timer and reset to
        /// 0 when it reaches _FrameCount.
        /// </summary>
        private int _FrameNumber;

        public ITStaticImage_Control(ITElement image, Control ParentContainer)
        {
            _image = image as ITStaticImage;
            _ParentContainer = ParentContainer;
        }

        public void Dispose()
        {
            // The flag is set only when a timer exists. The timer is nulled afterwards, so a
            // second call to Dispose does nothing.
            if (_timer != null)
            {
                _timer.Enabled = false;
                _bControlDestroyed = true;
                _timer.Dispose();
                _timer = null;
            }
        }

        #region Drawing

        /// <summary>
        /// Expects a GraphicsClipWrapper that carries the Graphics and the rectangle being
        /// repainted; any other object is ignored. All exceptions are logged and swallowed, so one
        /// bad element does not abort the rest of the paint.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            try
            {
                if (_image != null)
                {
                    LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper graphicsClip = PaintObject as LandaTro.ucCollectData.PromptRenderer.GraphicsClipWrapper;
                    if (graphicsClip != null)
                    {
                        Graphics graphics = graphicsClip.gGraphics;

                        // Layout values are in design units. X positions and widths go through
                        // ScaleX, and Y positions and heights go through ScaleY, to reach device
                        // pixels.
                        int left = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                        int top = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                        int width = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue);
                        int height = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue);

                        Rectangle rImage = new Rectangle(left, top, width, height);
                        Rectangle rClip = graphicsClip.rClip;
                        // Elements outside the invalidated area are skipped entirely, so the file
                        // is not even looked up.
                        if (rImage.IntersectsWith(rClip))
                        {
                            Region oldClippingRegion = graphics.Clip;
                            // One pixel wider and taller than the element, so drawing on column
                            // left+width and row top+height survives. This matches the rectangle
                            // ForceRepaint invalidates.
                            Rectangle rPrompt = new Rectangle(left, top, width + 1, height + 1);
                            graphics.Clip = new Region(rPrompt);

                            string strPromptImage = _image.ElementValue.RunningValue;
                            // Tries the conversion with false first and falls back to true only if
                            // no file exists there. If neither file exists, nothing is drawn but
                            // the old clip is still restored.
                            string strPromptImagePath = _image.Parent.Program.ConvertPathToITBPath(strPromptImage, false);
                            if (!System.IO.File.Exists(strPromptImagePath))
                            {
                                strPromptImagePath = _image.Parent.Program.ConvertPathToITBPath(strPromptImage, true);
                            }

                            if (System.IO.File.Exists(strPromptImagePath))
                            {
                                // Native pixel size of the file, used by every scale mode below. A
                                // mode not listed below keeps the image rectangle equal to the
                                // element bounds.
                                Size size = ImageThumbnail.GetImageSize(strPromptImagePath);

                                int iImageLeft = left;
                                int iImageTop = top;
                                int iImageWidth = width;
                                int iImageHeight = height;

                                switch (_image.ScaleMode.RunningValue)
                                {
                                    case ITStaticImage.ScaleModes.None:
                                        // Native size scaled to the device, placed at the
                                        // element's top-left corner; any part beyond the bounds is
                                        // trimmed by the clip.
                                        iImageWidth = _image.CurrentScaleFactor.ScaleX(size.Width);
                                        iImageHeight = _image.CurrentScaleFactor.ScaleX(size.Height);
                                        break;
                                    case ITStaticImage.ScaleModes.Center:
                                        iImageWidth = _image.CurrentScaleFactor.ScaleX(size.Width);
                                        iImageHeight = _image.CurrentScaleFactor.ScaleX(size.Height);
                                        // Centres the scaled image. Example: element width 200 and
                                        // image width 120 give a left offset of 40. A larger image
                                        // gives a negative offset, and the clip trims both sides.
                                        iImageLeft = ((width - iImageWidth) / 2) + left;
                                        iImageTop = ((height - iImageHeight) / 2) + top;
                                        break;
                                    case ITStaticImage.ScaleModes.Zoom:
                                        // Fits the image inside the bounds while keeping its
                                        // aspect ratio, using integer division. Example: element
                                        // 200x100 and image 400x300 give height 150, which exceeds
                                        // 100, so width becomes 133, height 100, and left offset
                                        // 33. An image width of 0 raises DivideByZeroException,
                                        // which the outer catch logs.
                                        iImageHeight = (size.Height * iImageWidth) / size.Width;
                                        if (iImageHeight > height)
                                        {
                                            iImageWidth = (size.Width * height) / size.Height;
                                            iImageHeight = height;
                                        }
                                        iImageLeft = ((width - iImageWidth) / 2) + left;
                                        iImageTop = ((height - iImageHeight) / 2) + top;
                                        break;
                                }

                                Rectangle rPromptImage = new Rectangle(iImageLeft, iImageTop, iImageWidth, iImageHeight);

                                // The extension comparison ignores case. PNG files are drawn with
                                // the rotation enum value passed as an int.
                                if (string.Compare(System.IO.Path.GetExtension(strPromptImagePath), ".png", true) == 0)
                                {
                                    LandaTro.DrawTransparentImage.DrawImage(graphics, rPromptImage, strPromptImagePath, (int)_image.ImageRotation.RunningValue, false);
                                }
                                else if (string.Compare(System.IO.Path.GetExtension(strPromptImagePath), ".gif", true) == 0)
                                {
                                    // Wrapping here as well as in the tick means an index past
                                    // this file's frame count starts again at frame 0 instead of
                                    // being passed to GIFDrawFrame.
                                    _FrameCount = LandaTro.DrawTransparentImage.GIFGetFrameCount(strPromptImagePath);
                                    if (_FrameNumber >= _FrameCount)
                                    {
                                        _FrameNumber = 0;
                                    }

                                    LandaTro.DrawTransparentImage.GIFDrawFrame(graphics, rPromptImage, strPromptImagePath, _FrameNumber);
                                    // A single-frame GIF never creates the timer, so it is drawn
                                    // like a still image.
                                    if (_FrameCount > 1)
                                    {
                                        StartTimer();
                                    }
                                }
                                else
                                {
                                    // Maps the rotation setting to an angle: VerticalUp to 270,
                                    // Inverted to 180, VerticalDown to 90. Horizontal and any
                                    // unlisted value give 0.
                                    OpenNETCF.Drawing.RotationAngle Rotation = (OpenNETCF.Drawing.RotationAngle)0;
                                    switch (_image.ImageRotation.RunningValue)
                                    {
                                        case ITStaticImage.Rotations.VerticalUp:
                                            Rotation = (OpenNETCF.Drawing.RotationAngle)270;
                                            break;
                                        case ITStaticImage.Rotations.Inverted:
                                            Rotation = (OpenNETCF.Drawing.RotationAngle)180;
                                            break;
                                        case ITStaticImage.Rotations.VerticalDown:
                                            Rotation = (OpenNETCF.Drawing.RotationAngle)90;
                                            break;
                                        case ITStaticImage.Rotations.Horizontal:
                                            Rotation = (OpenNETCF.Drawing.RotationAngle)0;
                                            break;
                                    }
                                    ImageThumbnail.DisplayImageThumbnail(strPromptImagePath, rPromptImage, Rotation, graphics);
                                }
                            }
                            // Restores the caller's clip so later elements in the same paint are
                            // not confined to this element's rectangle.
                            graphics.Clip = oldClippingRegion;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                NorsaTec.ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Invalidates the same one-pixel-enlarged rectangle that DrawElement clips to. Does
        /// nothing when no parent container was supplied.
        /// </summary>
        public void ForceRepaint()
        {
            if (_ParentContainer != null)
            {
                int left = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                int top = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                int width = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue);
                int height = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue);

                Rectangle r = new Rectangle(left, top, width + 1, height + 1);
                _ParentContainer.Invalidate(r);
            }
        }

        #endregion

        #region gif animation

        /// <summary>
        /// The timer is created once and reused. Each paint of a multi-frame GIF enables it again.
        /// </summary>
        private void StartTimer()
        {
            if (_timer == null)
            {
                _timer = new Timer();
                _timer.Tick += new EventHandler(_timer_Tick);
                _timer.Interval = 50; //.05 second
            }
            _timer.Enabled = true;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // Disabling on every tick makes the timer one-shot. The next frame advances only after
            // a repaint calls StartTimer again, so the animation is paced by paints as well as by
            // the 50 ms interval.
            _timer.Enabled = false;
            if (!_bControlDestroyed)
            {
                // Example with 3 frames: the index runs 0, 1, 2, 0. ForceRepaint then requests a
                // redraw of just this element's area.
                _FrameNumber++;
                if (_FrameNumber >= _FrameCount)
                {
                    _FrameNumber = 0;
                }
                ForceRepaint();
            }
        }

        #endregion

    }

}
