/*
 * Holds the PC client's display, serial-scanner, language and file-location settings as public
 * fields with built-in defaults, and stores them as one flat XML file named by _ConfigFile in the
 * folder that CommonApplicationData resolves for _ConfigFolder. SaveSettings rewrites the whole
 * file from the current field values. LoadSettings walks the file and overwrites only the fields
 * whose elements it finds, so anything absent keeps its default. The element names written in
 * SaveSettings must match the case labels in LoadSettings exactly, or a saved value will not come
 * back. Both methods catch every exception, so a missing or unreadable file leaves the object
 * usable with its current values.
 */
using System;
using System.Xml;
using System.IO;

namespace SolriNex
{
	class PCClientSettings
	{
		private const string _ConfigFolder = "SolriNex";
		private const string _ConfigFile = "ITSNClnt.xml";

		/// <summary>
		/// These initial values are what a caller sees when no file exists or an element is
		/// missing, because LoadSettings only overwrites fields it finds.
		/// </summary>
		public string Alias = "PCClient";
		public string OMNIServerAddress = "";
		public bool Maximized = false;
		public bool UseProgramDefaultSize = true;
		public int ScreenWidth = 240;
		public int ScreenHeight = 320;
		public bool AllowResize = false;
		public bool FullscreenOnMaximized = false;
		public int ComPort = -1;
		public int ScannerType = 0;
		public int BaudRate = 9600;
		public int DataBits = 8;
		public string Parity = "N";
		public string UtilitiesPassword = "";
		public bool AlwaysPromptForITBX = false;
		public string ITBXDirectory = "";
		public int ClientLanguage = 0;

		public void SaveSettings()
		{
			try
			{
				CommonApplicationData cad = new CommonApplicationData(_ConfigFolder, true);
				string strDir = cad.SubFolderPath;
				string strConfigFile = Path.Combine(strDir, _ConfigFile);
				// A null encoding makes XmlTextWriter write UTF-8 with no encoding attribute; the
				// file is created or truncated on each save, and the using block closes it even if
				// a write throws.
				using (XmlTextWriter writer = new XmlTextWriter(strConfigFile, null))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("configuration");
					writer.WriteElementString("Alias", Alias);
					// The element is spelled "OmniServerAddress", not after the field, and
					// LoadSettings matches this exact spelling.
					writer.WriteElementString("OmniServerAddress", OMNIServerAddress);
					writer.WriteElementString("UtilitiesPassword", UtilitiesPassword);
					// Booleans are written through ToString, giving "True" or "False", which
					// LoadSettings later passes to SafeBool.
					writer.WriteElementString("UseProgramDefaultSize", UseProgramDefaultSize.ToString());
					writer.WriteElementString("Maximized", Maximized.ToString());
					writer.WriteElementString("ScreenWidth", ScreenWidth.ToString());
					writer.WriteElementString("ScreenHeight", ScreenHeight.ToString());
					writer.WriteElementString("AllowResize", AllowResize.ToString());
					writer.WriteElementString("FullscreenOnMaximized", FullscreenOnMaximized.ToString());
					writer.WriteElementString("ComPort", ComPort.ToString());
					writer.WriteElementString("ScannerType", ScannerType.ToString());
					writer.WriteElementString("BaudRate", BaudRate.ToString());
					writer.WriteElementString("DataBits", DataBits.ToString());
					writer.WriteElementString("Parity", Parity);
					writer.WriteElementString("AlwaysPromptForITBX", AlwaysPromptForITBX.ToString());
					writer.WriteElementString("ITBXDirectory", ITBXDirectory);
					writer.WriteElementString("ClientLanguage", ClientLanguage.ToString());

					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
			}
			catch (Exception exc)
			{
				// Any failure is caught here and only its message copied to a local, so the caller
				// gets no sign that the save did not happen.
				string strTemp = exc.Message;
			}
		}
		public void LoadSettings()
		{
			try
			{
				CommonApplicationData cad = new CommonApplicationData(_ConfigFolder, true);
				string strDir = cad.SubFolderPath;
				string strConfigFile = Path.Combine(strDir, _ConfigFile);
				using (XmlTextReader reader = new XmlTextReader(strConfigFile))
				{
					// With a null XmlResolver the reader fetches no external DTD or entity that
					// the file might reference.
					reader.XmlResolver = null;
					// Only Element nodes are examined; text, whitespace and end tags are simply
					// consumed by the loop.
					while (reader.Read())
					{
						XmlNodeType nType = reader.NodeType;
						if (nType == XmlNodeType.Element)
						{
							switch (reader.Name)
							{
								case "Alias":
									// A self-closing element such as <Alias/> has no child node,
									// so it is skipped and the field keeps its current value.
									if (!reader.IsEmptyElement)
									{
										// Read moves to the node after the start tag, expected to
										// be its text; for <Alias></Alias> that node is the end
										// tag, whose Value is "".
										reader.Read();
										Alias = reader.Value;
										// A blank or whitespace-only alias, such as <Alias>
										// </Alias>, becomes the machine name, whereas the
										// self-closed form skipped above keeps "PCClient".
										if (Alias.Trim() == "")
											Alias = System.Environment.MachineName;
									}
									break;
								case "OmniServerAddress":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										OMNIServerAddress = reader.Value;
									}
									break;
								case "UtilitiesPassword":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										UtilitiesPassword = reader.Value;
									}
									break;
								case "UseProgramDefaultSize":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										// SafeBool receives the "True" or "False" text that
										// SaveSettings wrote when the file came from a round trip.
										UseProgramDefaultSize = NorsaTec.GlobalHelpers.SafeBool(reader.Value);
									}
									break;
								case "Maximized":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										Maximized = NorsaTec.GlobalHelpers.SafeBool(reader.Value);
									}
									break;
								case "ScreenWidth":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										// Width and height go through SafeInt with no lower or
										// upper bound applied here.
										ScreenWidth = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "ScreenHeight":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										ScreenHeight = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "AllowResize":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										AllowResize = NorsaTec.GlobalHelpers.SafeBool(reader.Value);
									}
									break;
								case "FullscreenOnMaximized":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										FullscreenOnMaximized = NorsaTec.GlobalHelpers.SafeBool(reader.Value);
									}
									break;
								case "ComPort":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										ComPort = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "ScannerType":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										ScannerType = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "BaudRate":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										BaudRate = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "DataBits":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										DataBits = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
								case "Parity":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										// Parity is kept as raw text, in the same form as its "N"
										// default.
										Parity = reader.Value;
									}
									break;
								case "AlwaysPromptForITBX":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										AlwaysPromptForITBX = NorsaTec.GlobalHelpers.SafeBool(reader.Value);
									}
									break;
								case "ITBXDirectory":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										ITBXDirectory = reader.Value;
									}
									break;
								case "ClientLanguage":
									if (!reader.IsEmptyElement)
									{
										reader.Read();
										ClientLanguage = NorsaTec.GlobalHelpers.SafeInt(reader.Value);
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				// A missing file, malformed XML or any other error is discarded; fields read
				// before the failure keep their new values and the rest keep what they had.
				string strTemp = exc.Message;
			}
		}
	}
}
