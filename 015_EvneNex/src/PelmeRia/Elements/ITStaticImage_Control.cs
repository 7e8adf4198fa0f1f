/*
 * Paints one image element onto a caller-supplied Graphics and animates images that have more than
 * one frame. DrawElement works out the scaled box and skips the element when the box lies outside
 * the clip. Otherwise it loads the bitmap from disk on each call, applies the rotation and the
 * scale mode, and draws the frame numbered by _FrameNumber. For a file with several frames it arms
 * a one-shot timer. Each tick advances _FrameNumber and invalidates the parent, so the next
 * DrawElement call draws the following frame and arms the timer again. Dispose stops the timer and
 * sets a flag so that a tick still queued does nothing.
 */
using NorsaTec;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Derives from Component so that the standard Dispose pattern also stops and frees the
    /// animation timer.
    /// </summary>
    internal class ITStaticImage_Control : System.ComponentModel.Component
    {
        /// <summary>
        /// Null when the constructor's element is not an ITStaticImage; DrawElement then draws
        /// nothing.
        /// </summary>
        EvneNex.Elements.ITStaticImage _image;
        /// <summary>
        /// Invalidated by ForceRepaint; if it is null, ticks still advance the frame but request no
        /// repaint.
        /// </summary>
        Control _ParentContainer;

        /// <summary>
        /// Created on the first multi-frame draw and reused afterwards; a WinForms timer, so its
        /// ticks run on the UI thread.
        /// </summary>
        Timer _timer;
        /// <summary>
        /// Set by Dispose so that a tick already queued after disposal neither advances the frame
        /// nor repaints.
        /// </summary>
        bool _bControlDestroyed = false;
        /// <summary>
        /// Frame count of the most recently drawn file; the tick handler wraps _FrameNumber against
        /// it.
        /// </summary>
        int _FrameCount = 0;
        /// <summary>
        /// Zero-based frame to draw next; kept between draws because the bitmap is loaded again on
        /// each call.
        /// </summary>
        int _FrameNumber = 0;

        public ITStaticImage_Control(EvneNex.Elements.ITElement image, Control ParentContainer)
        {
            _image = image as EvneNex.Elements.ITStaticImage;
            _ParentContainer = ParentContainer;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag is set only when a timer exists, since ticks can arrive only in that case.
            if (_timer != null)
            {
                _timer.Enabled = false;
                _bControlDestroyed = true;
                _timer.Dispose();
                _timer = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draw the element
        /// </summary>
        /// <param name="PaintObject">The graphics object to draw on</param>
        internal void DrawElement(Object PaintObject)
        {
            if (_image != null)
            {
                Graphics g = PaintObject as Graphics;
                if (g != null)
                {
                    // Saves the caller's smoothing mode so it can be put back after drawing.
                    SmoothingMode sm = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    //Get our drawing coords
                    int X = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Left.RunningValue);
                    int Y = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Top.RunningValue);
                    // W and H are one pixel short of the scaled size, so the visibility test and
                    // the clip add the 1 back: a scaled width of 100 gives W = 99 and a clip 100
                    // pixels wide.
                    int W = _image.CurrentScaleFactor.ScaleX(_image.CurrentLayout.Width.RunningValue) - 1;
                    int H = _image.CurrentScaleFactor.ScaleY(_image.CurrentLayout.Height.RunningValue) - 1;

                    //This will filter out anything that's off screen
                    //Trying to draw unnecessary glyphs can really bog down the program when the prompt is scrolling
                    if (g.ClipBounds.IntersectsWith(new RectangleF(X, Y, W + 1, H + 1)))
                    {
                        Rectangle outline = new Rectangle(X, Y, W, H);

                        //Backup the clip area
                        Region oldClip = g.Clip;

                        //Set up for the clipping
                        Rectangle newClip = new Rectangle(X, Y, W + 1, H + 1);
                        // Clipping to the element's box keeps an image drawn at its own size (None
                        // or Center) from spilling past the element.
                        g.Clip = new Region(newClip);

                        //Draw the image
                        string imagePath = _image.Parent.Program.ConvertPathToITBPath(_image.ElementValue.RunningValue, false);
                        // The path is converted with the flag false first, and the form with the
                        // flag true is tried only when that file does not exist; if neither
                        // exists, nothing is drawn.
                        if (!File.Exists(imagePath))
                        {
                            imagePath = _image.Parent.Program.ConvertPathToITBPath(_image.ElementValue.RunningValue, true);
                        }
                        if (File.Exists(imagePath))
                        {
                            try
                            {
                                // The bitmap is read from disk on every draw and disposed when the
                                // using block ends, so no image is held between draws.
                                using (Image image = new Bitmap(imagePath))
                                {
                                    // Rotation happens before the scale modes read Width and
                                    // Height, so the quarter turns swap the dimensions used for
                                    // sizing; Horizontal leaves the image as loaded.
                                    switch (_image.ImageRotation.RunningValue)
                                    {
                                        case EvneNex.Elements.ITStaticImage.Rotations.VerticalUp:
                                            image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                            break;
                                        case EvneNex.Elements.ITStaticImage.Rotations.Inverted:
                                            image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                            break;
                                        case EvneNex.Elements.ITStaticImage.Rotations.VerticalDown:
                                            image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                            break;
                                        case EvneNex.Elements.ITStaticImage.Rotations.Horizontal:
                                            break;
                                    }

                                    //Allow the image to be stretched by default
                                    int imageDrawX = X;
                                    int imageDrawY = Y;
                                    int imageDrawW = W;
                                    int imageDrawH = H;
                                    // A mode with no case keeps these defaults and stretches the
                                    // image over the W by H box.
                                    switch (_image.ScaleMode.RunningValue)
                                    {
                                        // None keeps the top-left corner and takes the image's own
                                        // size through the scale factor.
                                        case EvneNex.Elements.ITStaticImage.ScaleModes.None:
                                            imageDrawW = _image.CurrentScaleFactor.ScaleX(image.Width);
                                            imageDrawH = _image.CurrentScaleFactor.ScaleX(image.Height);
                                            break;
                                        // Center uses the same size and splits the leftover space
                                        // evenly; an image larger than the box gets negative
                                        // offsets and is cut by the clip.
                                        case EvneNex.Elements.ITStaticImage.ScaleModes.Center:
                                            imageDrawW = _image.CurrentScaleFactor.ScaleX(image.Width);
                                            imageDrawH = _image.CurrentScaleFactor.ScaleX(image.Height);
                                            imageDrawX = ((W - imageDrawW) / 2) + X;
                                            imageDrawY = ((H - imageDrawH) / 2) + Y;
                                            break;
                                        // Zoom keeps the aspect ratio with integer math. For a
                                        // 200x100 image in a 99x99 box, height = 9900/200 = 49 and
                                        // the Y offset is (99-49)/2 = 25. For a 100x200 image,
                                        // height first comes to 198, which is over 99, so width
                                        // becomes 9900/200 = 49 and height becomes 99.
                                        case EvneNex.Elements.ITStaticImage.ScaleModes.Zoom:
                                            imageDrawH = ((image.Height * imageDrawW) / image.Width);
                                            if (imageDrawH > H)
                                            {
                                                imageDrawW = ((image.Width * H) / image.Height);
                                                imageDrawH = H;
                                            }
                                            imageDrawX = ((W - imageDrawW) / 2) + X;
                                            imageDrawY = ((H - imageDrawH) / 2) + Y;
                                            break;
                                    }

                                    // Frames are counted along the image's first frame dimension;
                                    // a frame number left over from a file with more frames
                                    // restarts at 0.
                                    FrameDimension dimension = new FrameDimension(image.FrameDimensionsList[0]);
                                    _FrameCount = image.GetFrameCount(dimension);
                                    if (_FrameNumber >= _FrameCount)
                                    {
                                        _FrameNumber = 0;
                                    }
                                    image.SelectActiveFrame(dimension, _FrameNumber);

                                    //Draw it, baby!
                                    g.DrawImage(image, imageDrawX, imageDrawY, imageDrawW, imageDrawH);

                                    // The timer is one-shot and is armed again only here, so the
                                    // animation pauses while the element is off screen or the file
                                    // fails to load.
                                    if (_FrameCount > 1)
                                    {
                                        //We need to advance the frames
                                        StartTimer();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Load and draw failures are logged and swallowed, so the clip and
                                // smoothing mode below are still restored.
                                ErrorLogging.LogException(ex);
                            }
                        }

                        //Restore the clip area
                        g.Clip = oldClip;
                        g.SmoothingMode = sm;
                    }
                }
            }
        }

        /// <summary>
        /// Forces a repaint of the canvas
        /// </summary>
        public void ForceRepaint()
        {
            // Called from the tick handler; does nothing when no parent was given.
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
        /// <summary>
        /// Start the animation timer
        /// </summary>
        void StartTimer()
        {
            if (_timer == null)
            {
                _timer = new Timer();
                _timer.Tick += _timer_Tick;
                // Created once and reused, ticking every 100 ms while enabled.
                _timer.Interval = 100; //10fps
            }
            _timer.Enabled = true;
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each tick advances exactly one frame; the next multi-frame
            // draw enables it again.
            _timer.Enabled = false;
            if (!_bControlDestroyed)
            {
                //Advance to the next frame
                _FrameNumber++;
                // Wraps to the first frame, for example after the last frame of a five-frame file.
                if (_FrameNumber >= _FrameCount)
                {
                    _FrameNumber = 0; //reset the loop
                }
                ForceRepaint();
            }
        }
    }
}
