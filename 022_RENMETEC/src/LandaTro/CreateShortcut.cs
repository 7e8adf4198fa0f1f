/*
 * Writes a small text shortcut file whose single line is a length, a '#' and the command to run,
 * after removing older copies with the same file name.
 */
using System;
using System.IO;

namespace LandaTro
{
    class CreateShortcut
    {
        public static bool CreateLink(string destination, string shortCut, string parameters)
        {
            try
            {
                bool foundSpace = false;
                destination = destination.Trim();
                if (destination.IndexOf(' ') > -1)
                    foundSpace = true;

                string command = destination;
                // Counts the destination, the parameters and one separating space. For
                // "\Windows\app.exe" (16 characters) with "-x" this gives 19, the length of
                // "\Windows\app.exe -x".
                int commandLength = destination.Length + (parameters == null ? 0 : parameters.Length) + 1; // Add one to length for the additional space at the start of the parameters string
                if (foundSpace)
                    command = "\"" + command + "\"";
                if (parameters != null && parameters.Length > 0)
                    command = command + " " + parameters;

                // delete any shortcut with the same name
                try
                {
                    if (File.Exists(shortCut))
                    {
                        File.Delete(shortCut);
                    }

                    // Same-named files in each immediate subfolder of the shortcut's folder are
                    // deleted too. Errors in this cleanup are ignored, so the new file is still
                    // written.
                    string[] dirArray = Directory.GetDirectories(Path.GetDirectoryName(shortCut));
                    foreach (string dir in dirArray)
                    {
                        string fName = Path.Combine(dir, Path.GetFileName(shortCut));
                        if (File.Exists(fName))
                        {
                            File.Delete(fName);
                        }
                    }
                }
                catch
                {
                }

                // write the shortcut file
                using (FileStream fs = new FileStream(shortCut, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        sw.WriteLine(commandLength.ToString() + "#" + command);
                    }
                }

                return true;
            }
            catch
            {
                // Any other failure, such as a null argument or an unwritable path, is reported as
                // false.
                return false;
            }
        }
    }
}
