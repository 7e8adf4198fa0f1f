/*
 * Writes raw bytes to a newly created or overwritten file, with helpers for ASCII text and for
 * ESC-prefixed commands. The file is closed only by Dispose.
 */
using System;
using System.Text;
using System.IO;
using EvneNex.Archiver;

namespace EvneNex.Reports
{
    class PCLWriter : IDisposable
    {
        FileStream _fs;

        public PCLWriter(String strFileName)
        {
            _fs = new FileStream(strFileName, FileMode.Create);
        }

        public void Dispose()
        {
            _fs.Dispose();
        }

        public void EscapedWrite(String Command)
        {
            // 0x1b is ASCII ESC. No terminator is added after Command.
            _fs.WriteByte(0x1b);

            WriteString(Command);
        }

        public void WriteString(String Command)
        {
            // Characters outside ASCII are written as '?'.
            byte[] strArray = Encoding.ASCII.GetBytes(Command);

            _fs.Write(strArray, 0, strArray.Length);
        }

        public void WriteByte(byte b)
        {
            _fs.WriteByte(b);
        }
    }
}
