namespace LandaTro {
    
    /// <summary>
    /// Pixel colour components in bgr order
    /// </summary>
    public struct PixelData {

        /// <summary>
        /// Blue component of pixel
        /// </summary>
        public byte blue;

        /// <summary>
        /// Green component of pixel
        /// </summary>
        public byte green;

        /// <summary>
        /// Red component of pixel
        /// </summary>
        public byte red;
    }
}
