/*
 * Names display capability codes for size, resolution and color depth, stored as 16-bit integers.
 */
using System;

namespace OpenNETCF.Desktop.Communication
{
    public enum DeviceCaps : Int16
    {
        HorizontalSize = 4,
        VerticalSize = 6,
        HorizontalResolution = 8,
        VerticalResolution = 10,
        BitsPerPixel = 12, // BITSPIXEL
    }
}
