using System;
using System.IO;
using System.Text;
using NorsaTec;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// Supports random access read from an arbitrary location in a disk file using a buffered interface,
    /// i.e. ReadLine instead of byte reads.
    /// Intention is to use this vs. TextReader because TextReader wants to 'guess' an encoding as UTF-8,
    /// Unicode, ASCII, etc. and doesn't work well for file positioning.
    /// Right now this is a quick 'by inspection' implementation supporting lookup index file searches.
    /// </summary>
    class BufferedRandomAccessReader : IDisposable
    {
        /// <summary>
        /// Both the byte chunk read from disk and the char buffer use this size; UTF-8 never gives
        /// more chars than bytes, so a decoded chunk always fits.
        /// </summary>
        private const int _BufferSize = 1024;

        /// <summary>
        /// Stays null if the file is missing or fails to open; every read then acts as end of file.
        /// </summary>
        private System.IO.BinaryReader _binaryreader = null;

        /// <summary>
        /// Holds decoded chars, not bytes, so positions in this buffer are not always byte offsets.
        /// </summary>
        private char[] _caReadBuffer = new char[_BufferSize];

        /// <summary>
        /// -1 means no buffer has been read yet or a Seek has happened; GetNextChar then reads a
        /// new buffer.
        /// </summary>
        private int _iBufferReadPoint = -1;
        /// <summary>
        /// The number of valid chars in _caReadBuffer; it can be 0 at end of file.
        /// </summary>
        private int _iBufferFillPoint = -1;
        /// <summary>
        /// The byte offset in the file where the current buffer starts; it stays -1 until the first
        /// read.
        /// </summary>
        private long _lFilePosAtBufferStart = -1;

        /// <summary>
        /// Constructor - opens an exisiting file and prepares to read it.
        /// </summary>
        /// <param name="FileName">The file name, by convention the complete path.</param>
        public BufferedRandomAccessReader(string FileName)
        {
            // simply open the file
            if (System.IO.File.Exists(FileName))
            {
                // An open failure is swallowed, so callers find out only through ReadLine
                // returning null.
                try
                {
                    // The bytes are read raw and decoded by hand in ReadNextBuffer, which keeps
                    // the stream position a plain byte offset.
                    _binaryreader = new BinaryReader(File.OpenRead(FileName));
                }
                catch
                {
                    // do nothing, if this is an index file, let it only be unavailable... the big file will not be
                }
            }
        }

        /// <summary>
        /// Reads the entire next line from the file.
        /// </summary>
        /// <returns>String containing the line content or null at EOF.</returns>
        public string ReadLine()
        {
            // null marks end of file; an empty line comes back as "", never null.
            string strNextLine = null;

            // Because GetNextChar returns '\0' for both end of file and a real NUL, a line stops
            // at an embedded NUL char.
            try
            {
                // Left null until a char or line end is read, so a read at end of file can return
                // null instead of "".
                StringBuilder sbLine = null;
                // The '\0' value from GetNextChar doubles as the end-of-file signal.
                char cNextChar;
                // The loop ends at a line end or end of file.
                bool bLineDone = false;

                // A final line without a line end is still returned when end of file is reached.
                while (!bLineDone)
                {
                    // GetNextChar refills the buffer when it runs out, so a line can cross a
                    // buffer boundary.
                    cNextChar = GetNextChar();
                    switch (cNextChar)
                    {
                        // A final line without a terminator is returned; an empty read at end of
                        // file returns null.
                        case '\0':
                            // NUL also ends the line, so the next ReadLine starts after it.
                            bLineDone = true; // NULL char -> EOF
                            break;

                        // "a\r\nb" reads as "a" then "b", and "\n\n" reads as two empty lines.
                        case '\n':
                        // A lone CR also ends a line.
                        case '\r':
                            // lines may end with CR, LF or CR LF
                            if (cNextChar == '\r' && PeekNextChar() == '\n')
                                GetNextChar();
                            // A line end with no text still gives "", so a blank line is not
                            // mistaken for end of file.
                            if (sbLine == null) // an empty line still returns a string
                                sbLine = new StringBuilder(256);
                            // The terminator itself is never part of the returned string.
                            bLineDone = true;
                            break;
                        // Every other char, including tabs and spaces, is kept as it is.
                        default:
                            // The builder is created only when the line has content.
                            if (sbLine == null)
                                sbLine = new StringBuilder(256);

                            // No length limit applies; a long line keeps growing across buffers.
                            sbLine.Append(cNextChar);
                            break;
                    }
                } // while

                // The builder is still null only at end of file with no chars read.
                if (sbLine != null)
                    strNextLine = sbLine.ToString();
            }
            catch (Exception exc)
            {
                // An exception ends the line early: text gathered so far is lost and null is
                // returned.
                ErrorLogging.LogException(exc);
            }

            // After a Seek into the middle of a line, the first ReadLine returns only the tail of
            // that line.
            return strNextLine;
        }

        /// <summary>
        /// Returns '\0' at end of file or when no file is open, and moves on one char otherwise.
        /// </summary>
        private char GetNextChar()
        {
            // Default for end of file.
            char cChar = '\0';

            // A -1 fill point forces a read, after construction or after Seek.
            try
            {
                // if we're at the end of the buffer, read more data (no-op if at EOF)
                if (_iBufferReadPoint >= _iBufferFillPoint || _iBufferFillPoint < 0)
                {
                    // Reads from the stream's current position, which Seek may have moved.
                    ReadNextBuffer();
                }

                // If the refill found nothing, the read point is not moved and end of file is
                // reported.
                if (_iBufferReadPoint < _iBufferFillPoint)
                {
                    // Read the char before moving the read point.
                    cChar = _caReadBuffer[_iBufferReadPoint];
                    // GetFilePosition adds the byte length of these chars to the buffer's start offset.
                    _iBufferReadPoint++;
                }
            }
            catch (Exception exc)
            {
                // Errors are logged and end up looking like end of file.
                ErrorLogging.LogException(exc);
            }

            // '\0' is returned for both end of file and a real NUL.
            return cChar;
        }

        /// <summary>
        /// Same as GetNextChar but the read point is not moved; the CR LF check uses it.
        /// </summary>
        private char PeekNextChar()
        {
            // Default for end of file.
            char cChar = '\0';

            // Peeking at the end of a buffer loads the next one, so a CR LF split across buffers
            // is still recognised.
            try
            {
                // if we're at the end of the buffer, read more data (no-op if at EOF)
                if (_iBufferReadPoint >= _iBufferFillPoint || _iBufferFillPoint < 0)
                {
                    // Refilling keeps the read point at 0, so the next GetNextChar returns this
                    // same char.
                    ReadNextBuffer();
                }

                // Returns the char without consuming it.
                if (_iBufferReadPoint < _iBufferFillPoint)
                {
                    // The read point is not moved.
                    cChar = _caReadBuffer[_iBufferReadPoint];
                }
            }
            catch (Exception exc)
            {
                // An error here only means the CR is taken as a lone line end.
                ErrorLogging.LogException(exc);
            }

            // '\0' also means "no next char".
            return cChar;
        }
        /// <summary>
        /// Moves the next read position to the physical disk file position specified.
        /// </summary>
        /// <param name="FilePosition"></param>
        public void Seek(long FilePosition)
        {
            // Position is a byte offset from the start of the file.
            try
            {
                // With no open file, only the buffer state is reset.
                if (_binaryreader != null)
                {
                    // Data already in the buffer is dropped; the next read comes fresh from this
                    // position.
                    _binaryreader.BaseStream.Seek(FilePosition, SeekOrigin.Begin);
                }
                // Setting both points to -1 makes the next GetNextChar read a new buffer.
                _iBufferReadPoint = -1;
                // _lFilePosAtBufferStart is not reset here; it is updated on the next buffer read.
                _iBufferFillPoint = -1;
            }
            catch (Exception exc)
            {
                // A failed seek is logged, and the buffer may already have been dropped.
                ErrorLogging.LogException(exc);
            }
        }
        /// <summary>
        /// Retrieves the physical disk position of the next read from the file in the buffer.
        /// </summary>
        /// <returns>The location as a disk file position, i.e. 0-n.</returns>
        public long GetFilePosition()
        {
            // -1 is the default when the calculation fails.
            long lPos = -1;

            // Adds the UTF-8 byte length of the chars read so far to the buffer's byte offset.
            try
            {
                // Before any read this is -1 + -1 = -2; for example, a buffer starting at byte
                // 2048 with 10 single-byte chars read gives 2058.
                lPos = _lFilePosAtBufferStart + (_iBufferReadPoint > 0 ? Encoding.UTF8.GetByteCount(_caReadBuffer, 0, _iBufferReadPoint) : _iBufferReadPoint);
            }
            catch (Exception exc)
            {
                // Plain addition does not throw, so this catch is practically never reached.
                ErrorLogging.LogException(exc);
            }

            // Meant to be passed back to Seek to come back to this line.
            return lPos;
        }
        /// <summary>
        /// Reads another unit block from the disk into the local processing buffer.
        /// </summary>
        private void ReadNextBuffer ()
        {
            // Stays 0 when nothing is read.
            int iNumBytesUsed = 0;
            // 0 at end of file makes the fill point 0.
            int iNumCharsRead = 0;
            // Required by Convert's signature; it is never read.
            bool Done = false;

            // A null reader leaves the buffer state unchanged, so GetNextChar sees end of file.
            try
            {
                // Without a file nothing is read.
                if (_binaryreader != null)
                {
                    // read from whatever location file is already at
                    _lFilePosAtBufferStart = _binaryreader.BaseStream.Position;

                    // Returns fewer bytes near the end of the file and none at end of file.
                    byte[] bBytes = _binaryreader.ReadBytes(_BufferSize);
                    // An empty array means end of file, and the fill point becomes 0.
                    if (bBytes.GetLength(0) > 0) // can be EOF
                    {
                        // since we have our mount of data from the file in a buffer without encoding, decode it
                        // using a decoder
                        Decoder Dec = Encoding.UTF8.GetDecoder();
                        // A UTF-8 sequence split at the end of the block is left for the next
                        // buffer by stepping the stream back over its bytes.
                        int iNumBytes = bBytes.GetLength(0);
                        int iTail = IncompleteTailLength(bBytes, iNumBytes);
                        if (iTail > 0 && iTail < iNumBytes)
                        {
                            iNumBytes -= iTail;
                            _binaryreader.BaseStream.Seek(-iTail, SeekOrigin.Current);
                        }
                        Dec.Convert(bBytes, 0, iNumBytes, _caReadBuffer, 0, _BufferSize, false, out iNumBytesUsed, out iNumCharsRead, out Done);
                    }
                    // A new buffer is always read from its first char.
                    _iBufferReadPoint = 0; // reset to beginning
                    // 0 here makes GetNextChar return '\0', which means end of file.
                    _iBufferFillPoint = iNumCharsRead; // may be zero
                }
            }
            catch (Exception exc)
            {
                // A failed read is logged and leaves the buffer state as it was.
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Returns the number of trailing bytes that start a UTF-8 sequence not complete in the block.
        /// </summary>
        private static int IncompleteTailLength(byte[] bBytes, int iCount)
        {
            for (int i = iCount - 1; i >= 0 && i >= iCount - 3; i--)
            {
                byte b = bBytes[i];
                if ((b & 0xC0) == 0x80)
                    continue; // continuation byte
                int iNeed = (b & 0xE0) == 0xC0 ? 2 : (b & 0xF0) == 0xE0 ? 3 : (b & 0xF8) == 0xF0 ? 4 : 1;
                return (iCount - i < iNeed) ? iCount - i : 0;
            }
            return 0;
        }

        /// <summary>
        /// Closes the file; a second Dispose does nothing because the reader is then null.
        /// </summary>
        public void Dispose()
        {
            // Only the managed BinaryReader is released.
            Dispose(true);
            // Standard dispose pattern.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subclasses can override this to release their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // No finalizer is shown, so disposing is true whenever this runs.
            if (disposing)
            {
                // Null when the open failed or after a previous Dispose.
                if (_binaryreader != null)
                {
                    // Closing the BinaryReader also closes the underlying file stream.
                    _binaryreader.Close();
                    // Cleared so that later reads act as end of file.
                    _binaryreader = null;
                }
            }
        }
    }
}
