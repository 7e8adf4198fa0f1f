/*
 * Saves a fixed set of client settings from the shared ITHardwareBase.GlobalHardware object to
 * ClientConfiguration.xml, next to the executing assembly, and loads them back. SaveSettings
 * writes each value as a child element of one configuration root, with enums written as their
 * integer values. LoadSettings walks the file and assigns the text of each element it recognises.
 * After loading, a blank device alias falls back to the device unique ID, and the _Config copies
 * are set from the loaded values. Both methods catch every exception, so the caller gets no signal
 * when one fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using NorsaTec;
using NorsaTec.ITHardwareBase;

namespace LandaTro
{
    class ConfigurationSettingsFile
    {
        /// <summary>
        /// Builds the whole file from the current GlobalHardware values, replacing any earlier file
        /// at that path.
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                // Always save to the assembly location
                String Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName), "ClientConfiguration.xml");
                // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding attribute
                // out of the declaration.
                using (XmlTextWriter writer = new XmlTextWriter(Path, null))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("configuration");
                    writer.WriteElementString("DeviceAlias", ITHardwareBase.GlobalHardware.DeviceAlias);
                    writer.WriteElementString("Fullscreen", ITHardwareBase.GlobalHardware.Fullscreen.ToString());
                    // The language enum is written as its integer value so that LoadSettings can
                    // read it back with SafeInt and a cast.
                    writer.WriteElementString("ClientLanguage", ((Int32)ITHardwareBase.GlobalHardware.ClientLanguage).ToString());
                    writer.WriteElementString("UtilitiesPassword", ITHardwareBase.GlobalHardware.UtilitiesPassword);
                    writer.WriteElementString("OmniServerAddress", ITHardwareBase.GlobalHardware.OMNIServerAddress);
                    // The _Config copy of the server address is updated while saving, before the
                    // remaining elements are written, so it reflects the value just written to the
                    // file.
                    ITHardwareBase.GlobalHardware.OMNIServerAddress_Config = ITHardwareBase.GlobalHardware.OMNIServerAddress;
                    writer.WriteElementString("ClientType", ((Int32)ITHardwareBase.GlobalHardware.OmniClientType).ToString());
                    writer.WriteElementString("RASConnection", ITHardwareBase.GlobalHardware.RASConnection);
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the save here, and the method returns normally with no
                // failure result.
                String Message = ex.Message;
            }
        }

        // Load settings from the XML file to the application.
        public static void LoadSettings()
        {
            try
            {
                // These two are cleared before reading, so a missing file or element leaves them
                // empty and sends the alias to the fallback below. The other settings keep
                // whatever values they held before.
                ITHardwareBase.GlobalHardware.DeviceAlias = "";
                ITHardwareBase.GlobalHardware.OMNIServerAddress = "";
                // Always load from the assembly location
                String Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName), "ClientConfiguration.xml");
                // A missing file goes on to the alias fallback below (its first Read would throw past it)
                if (System.IO.File.Exists(Path))
                using (XmlTextReader textReader = new XmlTextReader(Path))
                {
                    // With no resolver, the reader does not fetch external resources such as DTDs
                    // that the file references.
                    textReader.XmlResolver = null;
                    while (textReader.Read())
                    {
                        // If the node type is an element.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // Elements are matched by name at any depth. The configuration root
                            // and unknown names fall through, and if a name appears twice the
                            // later value wins.
                            switch (textReader.Name)
                            {
                                case "DeviceAlias":
                                    // A self-closing element such as <DeviceAlias/> has no text
                                    // child, so the setting keeps its current value.
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        // Read moves onto the element's text node, whose Value is
                                        // the setting. For an element written as open and close
                                        // tags with nothing between, it lands on the end tag,
                                        // whose Value is empty.
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.DeviceAlias = textReader.Value;
                                    }
                                    break;
                                case "Fullscreen":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.Fullscreen = GlobalHelpers.SafeBool(textReader.Value);
                                    }
                                    break;
                                case "ClientLanguage":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        // This reverses the integer form written by SaveSettings.
                                        ITHardwareBase.GlobalHardware.ClientLanguage = (EvneNex.LanguageFile.Language)GlobalHelpers.SafeInt(textReader.Value);
                                    }
                                    break;
                                case "UtilitiesPassword":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.UtilitiesPassword = textReader.Value;
                                    }
                                    break;
                                case "OmniServerAddress":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.OMNIServerAddress = textReader.Value;
                                    }
                                    break;
                                case "ClientType":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.OmniClientType = (ITHardwareBase.OmniClientEnum)GlobalHelpers.SafeInt(textReader.Value);
                                    }
                                    break;
                                case "RASConnection":
                                    if (textReader.IsEmptyElement == false)
                                    {
                                        textReader.Read();
                                        ITHardwareBase.GlobalHardware.RASConnection = textReader.Value;
                                    }
                                    break;
                            }
                        }
                    }
                }
                // An alias that is empty or only spaces, such as "  ", is replaced by
                // DeviceUniqueID, so the device always gets an alias even when the file has none.
                if (ITHardwareBase.GlobalHardware.DeviceAlias.Trim() == "")
                {
                    ITHardwareBase.GlobalHardware.DeviceAlias = ITHardwareBase.GlobalHardware.DeviceUniqueID;
                }
                // The _Config copies record the values as loaded. They are reached only if nothing
                // above has thrown.
                ITHardwareBase.GlobalHardware.DeviceAlias_Config = ITHardwareBase.GlobalHardware.DeviceAlias;
                ITHardwareBase.GlobalHardware.OMNIServerAddress_Config = ITHardwareBase.GlobalHardware.OMNIServerAddress;
            }
            catch (Exception ex)
            {
                // After an exception, the settings assigned before the failure stay in place, and
                // the alias fallback and _Config copies are skipped.
                String Message = ex.Message;
            }
        }
    }
}
