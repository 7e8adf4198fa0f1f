using System;
using System.IO;
using Ionic.Zip;

namespace JalvoVan
{
    /// <summary>
    /// Keeps a copy of an upload token folder before it is processed. With ArchiveDownloadedData
    /// set, the folder is zipped into the archive path as "yyyyMMddHHmmss_token.zip"; the leading
    /// date is what LogCleanUp reads when it removes archives older than KeepArchiveDataFor days.
    /// </summary>
    public static class ArchiveFiles
    {
        public static void ArchiveTokenDirectory(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, string strTokenFolder, string strRequestToken)
        {
            if (!ServerConfig.ArchiveDownloadedData)
                return;

            // A failed archive is logged only, so the upload is still processed.
            try
            {
                string strArchiveFolder = ServerConfig.GetTempArchivePath();
                Directory.CreateDirectory(strArchiveFolder);

                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(strTokenFolder);
                    zip.Save(Path.Combine(strArchiveFolder, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + strRequestToken + ".zip"));
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(Authentication, ServerConfig, ex);
            }
        }
    }
}
