/*
 * Persists a handful of client settings held on ITHardwareBase.GlobalHardware to
 * ClientConfiguration.xml beside the executing assembly, and reads them back into the same
 * properties. SaveSettings writes one flat configuration element with a child per setting.
 * LoadSettings walks every node of that file and, for each recognised element name, copies its
 * text into the matching property. Both methods build the same path, so a file written by one is
 * found by the other. Both catch any exception, so the caller never sees a failure.
 */
using System;
using System.IO;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using System.Reflection;
using System.Xml;

namespace LandaTro
{
    class ConfigurationSettingsFile
    {
        public static void SaveSettings()
        {
            try
            {
                // The folder of the manifest module is used rather than the current directory, so
                // the file sits next to the program wherever it is installed.
                string settingsFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName), "ClientConfiguration.xml");
                // Opening the writer on the file name replaces any earlier file, so every save
                // writes the whole set of settings again.
                using (XmlTextWriter xwr = new XmlTextWriter(settingsFile, null))
                {
                    xwr.WriteStartDocument();

                    xwr.WriteStartElement("configuration");
                    xwr.WriteElementString("DeviceAlias", ITHardwareBase.GlobalHardware.DeviceAlias);
                    xwr.WriteElementString("Fullscreen", ITHardwareBase.GlobalHardware.Fullscreen.ToString());
                    // The language is stored as its numeric enum value, which LoadSettings casts
                    // back after SafeInt; for example, a language whose underlying number is 2 is
                    // written as "2".
                    int i = (int)ITHardwareBase.GlobalHardware.ClientLanguage;
                    xwr.WriteElementString("ClientLanguage", i.ToString());
                    xwr.WriteElementString("UtilitiesPassword", ITHardwareBase.GlobalHardware.UtilitiesPassword);
                    xwr.WriteElementString("OmniServerAddress", ITHardwareBase.GlobalHardware.OMNIServerAddress);
                    xwr.WriteElementString("RASConnection", ITHardwareBase.GlobalHardware.RASConnection);
                    
                    xwr.WriteEndElement();

                    xwr.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                string x = ex.Message;
            }
        }

        public static void LoadSettings()
        {
            try
            {
                string settingsFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName), "ClientConfiguration.xml");
                using (XmlTextReader xrd = new XmlTextReader(settingsFile))
                {
                    while (xrd.Read())
                    {
                        switch (xrd.NodeType)
                        {
                            case XmlNodeType.Element:
                                /// get the DeviceAlias
                                if (xrd.Name == "DeviceAlias")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        // Stepping once moves to the node after the start tag,
                                        // normally its text. For <DeviceAlias></DeviceAlias> it
                                        // lands on the end tag, whose Value is empty, so the check
                                        // below falls back to DeviceUniqueID. A self-closing
                                        // <DeviceAlias/> is skipped and leaves the alias
                                        // unchanged.
                                        xrd.Read();
                                        ITHardwareBase.GlobalHardware.DeviceAlias = xrd.Value;

                                        if (ITHardwareBase.GlobalHardware.DeviceAlias.Trim() == "")
                                        {
                                            ITHardwareBase.GlobalHardware.DeviceAlias = ITHardwareBase.GlobalHardware.DeviceUniqueID;
                                        }
                                    }
                                }
                                /// Fullscreen
                                if (xrd.Name == "Fullscreen")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        xrd.Read();
                                        // A saved bool is the text True or False, as written by
                                        // bool.ToString in SaveSettings.
                                        ITHardwareBase.GlobalHardware.Fullscreen = GlobalHelpers.SafeBool(xrd.Value);
                                    }
                                }
                                /// Client Language
                                if (xrd.Name == "ClientLanguage")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        xrd.Read();
                                        ITHardwareBase.GlobalHardware.ClientLanguage = (EvneNex.LanguageFile.Language)GlobalHelpers.SafeInt(xrd.Value);
                                    }
                                }
                                /// Password for Utilities and Adjustments
                                if (xrd.Name == "UtilitiesPassword")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        xrd.Read();
                                        ITHardwareBase.GlobalHardware.UtilitiesPassword = xrd.Value;
                                    }
                                }
                                if (xrd.Name == "OmniServerAddress")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        xrd.Read();
                                        ITHardwareBase.GlobalHardware.OMNIServerAddress = xrd.Value;
                                    }
                                }
                                if (xrd.Name == "RASConnection")
                                {
                                    if (xrd.IsEmptyElement == false)
                                    {
                                        xrd.Read();
                                        ITHardwareBase.GlobalHardware.RASConnection = xrd.Value;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string x = ex.Message;
            }
        }
    }
}
