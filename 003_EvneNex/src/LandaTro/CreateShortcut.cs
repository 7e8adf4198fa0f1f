/*
 * Writes a one-line text file at shortCut holding a length-prefixed command of the form
 * "N#command". Before writing, it deletes any file of the same name in the shortcut's folder and
 * its direct subfolders. It returns false if any step outside the deletion throws, including a
 * null destination.
 */
using System;
using System.IO;

namespace LandaTro
{
    class CreateShortcut
    {
        // Create a shortcut for running XML links
        public static bool CreateLink(string destination, string shortCut, string parameters)
        {
            try
            {
                Boolean bHasSpaces = false;
                destination = destination.Trim();
                if (destination.IndexOf(' ') > -1)
                {
                    bHasSpaces = true;
                }
                String strCommand = destination;
                // The length counts the unquoted destination, the parameters and one separator, so
                // added quotes are not included. For example, "C:\a b.exe" (10 characters) with
                // parameters "x" gives 12, while the command is "\"C:\a b.exe\" x".
                Int32 iLength = destination.Length + (parameters != null ? parameters.Length : 0) + 1;
                if (bHasSpaces)
                {
                    // A path containing spaces is quoted so that it stays one token ahead of the
                    // parameters.
                    strCommand = "\"" + strCommand + "\"";
                }
                if (parameters != null && parameters.Length > 0)
                    strCommand = strCommand + " " + parameters;
                // try to delete the old shortcut
                try
                {
                    if (File.Exists(shortCut))
                    {
                        File.Delete(shortCut);
                    }
                    // also remove it from the subfolders of the shortcut's folder
                    String[] sasStartup = Directory.GetDirectories(Path.GetDirectoryName(shortCut));
                    foreach (String s in sasStartup)
                    {
                        String ssStartup = Path.Combine(s, Path.GetFileName(shortCut));
                        if (File.Exists(ssStartup) == true)
                        {
                            File.Delete(ssStartup);
                        }
                    }
                }
                catch
                {
                }
                using (FileStream stream = new FileStream(shortCut, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine(iLength.ToString() + "#" + strCommand);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
