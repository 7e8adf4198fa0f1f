/*
 * Produces a validation data file for the program, either by copying a pregenerated master or by
 * importing from a flat file, a data source or an assembly method. It also reads and writes the
 * encrypted or Base64 forms of connection strings. CreateValidationRemote builds a match list from
 * parallel field and value arrays, looks up the validation file definition by name, and lets
 * override INI entries replace its settings. It then hands off to an SQLite importer and returns
 * the generated file's path and record count. Connection strings go through
 * DecryptDecodeConnectionString before use, and EncryptConnectionString produces the prefixed form
 * that method recognizes.
 */
using System;
using System.IO;
using System.Data;
using System.Text;

using EvneNex;
using EvneNex.ValidationFiles;

using NorsaTec;
using NorsaTec.SQLiteImport;

using H = NorsaTec.GlobalHelpers;

using FenreDor;

namespace ZalnoLor {
	public class ValidationFiles {
		/// <summary>
		/// Marks an encrypted string, and decryption strips it before decrypting.
		/// </summary>
		public const string EncryptionSignalPrefix = "[!]";

		/// <summary>
		/// Goes in front of OverrideINIPassword to form the passphrase, for both encryption and
		/// decryption.
		/// </summary>
		private const string PassPrefix = "INI#";

		public static string CreateValidationRemote(ITProgramCore Program, string strFileName, string[] saFields, string[] saValues, string strGenerateFolder, bool bCalledFromCreateValidationRemote, out int iNumRecords) {
			string strRetFileName = "";

			iNumRecords = 0;

			ITValidationMatchList listMatch = null;

			// Only the first min(fields, values) pairs are used, so 3 fields and 2 values give 2
			// entries. Null or empty arrays leave listMatch null.
			if ((saFields != null) && (saValues != null)) {
				int iNumFields = Math.Min(saFields.GetLength(0), saValues.GetLength(0));
				if (iNumFields > 0) {
					listMatch = new ITValidationMatchList();
					for (int i = 0; i < iNumFields; i++) {
						listMatch.Add(new ITValidationMatchParam(saFields[i], saValues[i]));
					}
				}
			}

			string directory = "";
			string fileName = "";
			// The text before the last '/' is kept as directory, so "conn/Items" gives directory
			// "conn" and file "Items". DataSource imports use it as the default connection, and
			// AssemblyCall imports pass it as a DSN$ match parameter.
			int lastSlashIndex = strFileName.LastIndexOf('/');
			if (lastSlashIndex >= 0) {
				directory = strFileName.Substring(0, lastSlashIndex);
				fileName = strFileName.Substring(lastSlashIndex + 1);
			} else {
				fileName = strFileName;
			}

			ITValidationFile itValidationFile = Program.listValFiles.GetValidationFileByName(Path.GetFileName(fileName));
			if (itValidationFile != null) {
				// The master .dbval next to the program is copied only when the caller passes the
				// CreateValidationRemote flag, and iNumRecords then stays 0.
				if (itValidationFile.ManualGeneration.DesignValue && bCalledFromCreateValidationRemote) {
					string strMasterBareName = Path.GetFileName(itValidationFile.FileName.DesignValue) + ".dbval";
					string strMasterPath = Path.Combine(Path.GetDirectoryName(Program.sProgramFullPath), strMasterBareName);
					strRetFileName = Path.Combine(strGenerateFolder, strMasterBareName);
					File.Copy(strMasterPath, strRetFileName, true);
				} else {
					ITValidationFile.ValFileTypes FileType = itValidationFile.FileType.DesignValue;
					// The override INI may give the file type as an integer. The designed type is
					// the default, so a missing entry keeps it.
					string strOverrideFileType = OverrideINI.GetOverrideINIParameter(Path.GetFileName(itValidationFile.FileName.DesignValue), "FileType", ((int)itValidationFile.FileType.DesignValue).ToString(), Program.sProgramFullPath);
					try {
						FileType = (ITValidationFile.ValFileTypes)H.SafeInt(strOverrideFileType);
					} catch {
					}

					switch (FileType) {
						case ITValidationFile.ValFileTypes.FixedWidth:
						case ITValidationFile.ValFileTypes.Delimited:
							SQLiteImportFlat ImportFlat = new SQLiteImportFlat();
							string sFilePath = OverrideINI.GetOverrideINIParameter(Path.GetFileName(itValidationFile.FileName.DesignValue), "FilePath", "", Program.sProgramFullPath);
							strRetFileName = ImportFlat.ImportFromCSV(Program, itValidationFile, strGenerateFolder, listMatch, sFilePath, out iNumRecords);
							break;
						case ITValidationFile.ValFileTypes.DataSource:
							SQLiteImportOleDB ImportOleDB = new SQLiteImportOleDB();
							if (directory == "") {
								directory = itValidationFile.ConnectionString.DesignValue;
							}
							// The connection comes from the file's DataSource override, else the
							// MasterConnection override, else directory or the designed
							// ConnectionString. It is decrypted or decoded before INI variables
							// are translated.
							string strDataban = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", directory, Program.sProgramFullPath);
							strDataban = OverrideINI.GetOverrideINIParameter(itValidationFile.FileName.DesignValue, "DataSource", strDataban, Program.sProgramFullPath);
							strDataban = DecryptDecodeConnectionString(Program, strDataban);
							strDataban = OverrideINI.TranslateOverrideINIVariable(strDataban);
							strRetFileName = ImportOleDB.ImportFromOleDB(Program, itValidationFile, strGenerateFolder, strDataban, listMatch, false, out iNumRecords);
							break;
						case ITValidationFile.ValFileTypes.AssemblyCall: {
								SQLiteImportAssembly ImportAssembly = new SQLiteImportAssembly();
								// The assembly path comes from the AssemblyFile override, else the
								// Path override for the assembly's file name, else the designed
								// AssemblyFile.
								string strAssemblyFile = OverrideINI.GetOverrideINIParameter(itValidationFile.FileName.DesignValue, "AssemblyFile", "", Program.sProgramFullPath);
								if (strAssemblyFile == "") {
									strAssemblyFile = OverrideINI.GetOverrideINIParameter(Path.GetFileName(itValidationFile.AssemblyFile.DesignValue), "Path", "", Program.sProgramFullPath);
								}
								if (strAssemblyFile == "") {
									strAssemblyFile = itValidationFile.AssemblyFile.DesignValue;
								}
								string strAssemblyMethod = OverrideINI.GetOverrideINIParameter(itValidationFile.FileName.DesignValue, "AssemblyMethod", itValidationFile.AssemblyMethod.DesignValue, Program.sProgramFullPath);
								if (!string.IsNullOrWhiteSpace(directory)) {
									if (listMatch == null) {
										listMatch = new ITValidationMatchList();
									}
									listMatch.Add(new ITValidationMatchParam("DSN$", directory));
								}
								strRetFileName = ImportAssembly.ImportFromAssembly(Program, itValidationFile, strGenerateFolder, strAssemblyFile, strAssemblyMethod, listMatch, true, out iNumRecords);
							}
							break;
					}
				}

				// The hardware is notified whenever a definition was found, even if no import case
				// matched.
				if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware != null) {
					NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ValidationFileUpdated(itValidationFile.FileName.DesignValue);
				}
			}

			return strRetFileName;
		}

		/// <summary>
		/// A string with the prefix is decrypted with the passphrase. A string with no space,
		/// backslash, semicolon or dot is read as Base64 of ASCII text. Any exception, such as
		/// invalid Base64 or a null Program, is swallowed, and the string comes back unchanged.
		/// </summary>
		public static string DecryptDecodeConnectionString(ITProgramCore Program, string strConnection) {
			try {
				if (!string.IsNullOrWhiteSpace(strConnection)) {
					// If the string was encrypted by the StringCipher class, decrypt it here.
					if (strConnection.StartsWith(EncryptionSignalPrefix)) {
						strConnection = StringCipher.Decrypt(strConnection.Substring(EncryptionSignalPrefix.Length), PassPrefix + Program.OverrideINIPassword.DesignValue);
					} else if (strConnection.IndexOfAny(new Char[] { ' ', '\\', ';', '.' }) == -1) {
						// If the connection string was encoded using Convert.ToBase64String, decrypt it here.
						byte[] bTemp = Convert.FromBase64String(strConnection);
						strConnection = Encoding.ASCII.GetString(bTemp);
					}
				}
			} catch {
			}
			return strConnection;
		}

		/// <summary>
		/// The program file is loaded only for prefixed strings whose file exists. With Program
		/// left null, a prefixed string comes back unchanged, while Base64 decoding still runs.
		/// </summary>
		public static string DecryptDecodeConnectionString(string strITBXFullPath, string strConnection) {
			ITProgramCore Program = null;
			try {
				if (!string.IsNullOrWhiteSpace(strConnection)) {
					if (strConnection.StartsWith(EncryptionSignalPrefix) && File.Exists(strITBXFullPath)) {
						Program = new ITProgramCore();
						Program.Load(strITBXFullPath, false);
					}

					strConnection = DecryptDecodeConnectionString(Program, strConnection);
				}
			} catch {
			}
			return strConnection;
		}

		/// <summary>
		/// With a blank OverrideINIPassword the string is returned as plain text. Otherwise the
		/// result is the prefix followed by the ciphertext.
		/// </summary>
		public static string EncryptConnectionString(ITProgramCore Program, string strConnection) {
			if (!string.IsNullOrWhiteSpace(Program.OverrideINIPassword.DesignValue)) {
				string strHeader = EncryptionSignalPrefix + StringCipher.Encrypt(strConnection, PassPrefix + Program.OverrideINIPassword.DesignValue);
				strConnection = strHeader;
			}
			return strConnection;
		}
	}
}
