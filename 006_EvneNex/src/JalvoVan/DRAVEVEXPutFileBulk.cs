/*
 * Takes a batch of file blocks from a device and appends each block to a target file. The target's
 * path is built from a download token folder under the temp upload path, or from the named
 * program's folder. Each path must lie inside its allowed folder before anything is deleted or
 * written. A begin flag of "Y" first deletes the old file, and a compressed flag of "Y" gunzips
 * the block. Failed entries set an error code while later entries still run.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using ZalnoLor;

namespace JalvoVan
{
	public class DRAVEVEXPutFileBulk
	{
		public enum PutFileBulkReturnCodes
		{
			UnknownError = 0,
			Success = 1,
			ErrorWritingFiles = 10,
			DeviceNotAuthenticated = 20,
			DeviceNotLicensed = 21,
			DemoLimitReached = 22,
			CommunicationsVersion = 23
		}

		public class PutFileBulkRequestEntry
		{
			public String FileName;
			public String ProgramName;
			public String DownloadToken;
			public Byte[] FileBlock;
			public String FileBegin;
			public String FileCompressed;
		}

		public class PutFileBulkRequest
		{
			public PutFileBulkRequestEntry[] Files;
		}

		private ServerConfiguration _ServerConfig;

		/// <summary>
		/// Set in the constructor from the temp upload path; each download token names a subfolder
		/// beneath it.
		/// </summary>
		private string _TokenRootDirectory = "";

		public DRAVEVEXPutFileBulk(ServerConfiguration ServerConfig)
		{
			_ServerConfig = ServerConfig;
			_TokenRootDirectory = _ServerConfig.GetTempUploadPath();
		}

		public PutFileBulkReturnCodes PutFileBulk(DeviceAuthentication Authentication, PutFileBulkRequest Request)
		{
			// Stays UnknownError if Files is empty, because the loop never runs.
			PutFileBulkReturnCodes ReturnCode = PutFileBulkReturnCodes.UnknownError;

			try
			{
				LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.PutFileBulkRequestDetails, "File Count: " + Request.Files.Length.ToString() );

				for (int i = 0; i < Request.Files.Length; i++)
				{
					PutFileBulkRequestEntry Entry = Request.Files[i];

					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.PutFileBulkRequestDetails, "Download Token: " + Entry.DownloadToken + "; File Name: " + Entry.FileName + "; Block Size: " + Entry.FileBlock.GetLength(0).ToString() + "; Compressed: " + Entry.FileCompressed.ToString());

					String strFileName = "";

					// With no token, a FileName holding a directory separator is used as given;
					// otherwise it is joined to the directory of the program's path. With a token,
					// the path becomes root/token/FileName.
					if (String.IsNullOrWhiteSpace(Entry.DownloadToken))
					{
						if ( Entry.FileName.Contains(Path.DirectorySeparatorChar) )
							strFileName = Entry.FileName;
						else
							strFileName = Path.Combine(Path.GetDirectoryName(_ServerConfig.GetProgramPathFromName(Entry.ProgramName)), Entry.FileName);
					}
					else
						strFileName = Path.Combine(Path.Combine(_TokenRootDirectory, Entry.DownloadToken), Entry.FileName);

					LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.PutFileBulkFileName, "Full File Name: " + strFileName);

					//A file outside the program folder, or outside its token's folder in the temp upload path, is neither deleted nor written
					String strTokenFolder = Path.Combine(_TokenRootDirectory, Entry.DownloadToken ?? "");
					// With a token, both checks must pass: the token folder must sit inside the
					// root, and the file must sit inside the token folder.
					bool bInFolder = String.IsNullOrWhiteSpace(Entry.DownloadToken) ? DRAVEVEXCollectedData.IsPathInsideFolder(Path.GetDirectoryName(_ServerConfig.GetProgramPathFromName(Entry.ProgramName)), strFileName)
						: DRAVEVEXCollectedData.IsPathInsideFolder(_TokenRootDirectory, strTokenFolder) && DRAVEVEXCollectedData.IsPathInsideFolder(strTokenFolder, strFileName);
					if (!bInFolder)
					{
						ReturnCode = PutFileBulkReturnCodes.ErrorWritingFiles;
						// The rejected entry records ErrorWritingFiles, and the loop moves on to
						// the next entry.
						continue;
					}

					if (Entry.FileBegin == "Y")
					{
						try
						{
							if (System.IO.File.Exists(strFileName))
								System.IO.File.Delete(strFileName);
						}
						catch (Exception ex)
						{
							LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.PutFileBulkUnableToDeleteFile, "Unable to delete file: " + ex.Message);
						}
					}

					// Once ErrorWritingFiles is set it sticks, so a failed entry followed by a
					// good one still returns ErrorWritingFiles.
					if (ReturnCode != PutFileBulkReturnCodes.ErrorWritingFiles)
						ReturnCode = PutFileBulkReturnCodes.Success;

					try
					{
						// Append mode creates a missing file or adds to the end of an existing
						// one. Blocks for one file therefore build it up in the order they arrive,
						// starting from the entry flagged "Y" for begin.
						using (FileStream fsOut = new FileStream(strFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write))
						{
							byte[] baBlock = null;

							// Any value other than "Y" writes the block unchanged.
							if (Entry.FileCompressed == "Y")
								baBlock = DecompressBlock(Entry.FileBlock);
							else
								baBlock = Entry.FileBlock;

							fsOut.Write(baBlock, 0, baBlock.Length);
							LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.PutFileBulkBlockWritten, "Block Written, Length: " + baBlock.Length.ToString());
						}
					}
					catch (Exception ex)
					{
						LogActivity.LogEvent(Authentication, _ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.PutFileBulkUnableToOpenFile, "Unable to open file: " + ex.Message);
						ReturnCode = PutFileBulkReturnCodes.ErrorWritingFiles;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception outside the inner guards, such as a null Files array or FileBlock,
				// stops the loop and returns UnknownError even after earlier writes.
				LogActivity.LogEvent(Authentication, _ServerConfig, ex);
				ReturnCode = PutFileBulkReturnCodes.UnknownError;
			}

			return ReturnCode;
		}

		/// <summary>
		/// Gunzips the whole block into memory, reading 4096-byte chunks until Read returns 0.
		/// </summary>
		private byte[] DecompressBlock(byte[] baInput)
		{
			byte[] baReturn = null;
			using (MemoryStream ISRdr = new MemoryStream(baInput))
			{
				using (GZipStream InStream = new GZipStream(ISRdr, CompressionMode.Decompress))
				{
					using (MemoryStream ms = new MemoryStream())
					{
						byte[] buffer = new byte[4096];
						int read;

						do
						{
							read = InStream.Read(buffer, 0, buffer.Length);
							if (read > 0)
								ms.Write(buffer, 0, read);

						} while (read > 0);

						baReturn = ms.ToArray();
					}
				}
			}

			return baReturn;
		}
	}
}
