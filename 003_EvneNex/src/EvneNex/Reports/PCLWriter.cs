/*
 * Writes raw bytes and ASCII text to a new file, with a helper that puts the escape byte before a
 * command; Dispose closes the file.
 */
using System;
using System.Text;
using System.IO;

namespace EvneNex.Reports
{
	class PCLWriter : IDisposable
	{
		#region Private Variables
		private FileStream _fs;
		#endregion

		#region Public Class Methods
		public PCLWriter(string strFileName)
		{
			// FileMode.Create replaces any existing file.
			_fs = new FileStream(strFileName, FileMode.Create);
		}

		public void Dispose()
		{
			_fs.Dispose();
		}

		public void EscapedWrite(string Command)
		{
			_fs.WriteByte(0x1B);
			WriteString(Command);
		}

		public void WriteString(string Command)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(Command);
			_fs.Write(bytes, 0, bytes.Length);
		}

		public void WriteByte(byte b)
		{
			_fs.WriteByte(b);
        }
		#endregion
	}
}
