/*
 * Serves client install files over a standalone HttpListener. StartClientDownloadListener reads
 * the address from ServerConfiguration, starts the listener and runs an accept loop on a
 * long-running task, which hands each request to a task of its own. HandleClientDownloadRequest
 * reads a numeric device type from the request path and streams the matching install file from the
 * device config list, or answers 404. A path without a positive number gets an HTML page that
 * links each device with an install file. The _Listener field is shared by the start method, the
 * accept loop and Shutdown, whose Stop makes the loop's IsListening check fail.
 */
using System;
using System.Text;
using System.Net;
using JalvoVan;
using NorsaTec;
using System.Threading.Tasks;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace SelleLio
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    class OmniClientDownload
    {
        /// <summary>
        /// Set by StartClientDownloadListener and read by the accept loop and by Shutdown; it stays
        /// null until Start is called.
        /// </summary>
        private HttpListener _Listener;

        public OmniClientDownload()
        {

        }

        /// <summary>
        /// Shutdown the listener
        /// </summary>
        public void Shutdown()
        {
            // The null and IsListening checks let Shutdown be called before Start or twice with no
            // effect, and any exception from Stop is discarded.
            try
            {
                if (_Listener != null && _Listener.IsListening == true)
                {
                    _Listener.Stop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Start listening with an async task for new connections
        /// If a new connection is received start the request in a different worker thread
        /// This allows us to immediately listen for new connections
        /// </summary>
        public void StartClientDownloadListener()
        {
            
            ServerConfiguration ServerConfiguration = new ServerConfiguration();
            string strAddress = "";

            try
            {

                // An empty configured address falls back to the local default on port 41201.
                strAddress = ServerConfiguration.ClientDownloadAddress;
                if (strAddress.Length == 0)
                {
                    strAddress = "http://localhost:41201/";
                }

                if (strAddress.EndsWith("/") == false)
                {
                    strAddress = strAddress + "/";
                }

                // replace for HttpListener
                strAddress = strAddress.Replace("localhost", "+");

                // If creating or starting the listener throws, the catch below logs it and no
                // accept loop is started.
                _Listener = new HttpListener();
                _Listener.Prefixes.Add(strAddress);
                _Listener.Start();

                // Next task, This is a separate thread handling incoming data
                Task.Factory.StartNew(() =>
                {
                    // Keep looping endlessly
                    while (_Listener.IsListening)
                    {
                        try
                        {
                            // GetContext blocks until a request arrives; once Stop is called it
                            // throws, the catch absorbs that, and the while condition then ends
                            // the loop.
                            if (_Listener.IsListening == true)
                            {
                                // Wait for the next incoming connection
                                HttpListenerContext ctx = _Listener.GetContext();

                                // Lets do the following in a task on a different thread
                                Task.Factory.StartNew((ctx2) => HandleClientDownloadRequest((HttpListenerContext)ctx2), ctx, TaskCreationOptions.LongRunning);
                            }
                        }
                        catch
                        {
                            // Just catch anything in the loop
                        }
                    }

                }, TaskCreationOptions.LongRunning);

            }
            catch (System.Exception ex)
            {
                // A DeviceAuthentication from JalvoVan, per the alias above, is passed only to
                // satisfy the logging call.
                LogActivity.LogEvent(new DeviceAuthentication(), ServerConfiguration, ex);
            }
        }

        /// <summary>
        /// Process a download request
        /// </summary>
        private void HandleClientDownloadRequest(HttpListenerContext ctx)
        {
            ServerConfiguration ServerConfiguration = new ServerConfiguration();

            try
            {
                // The leading slash is stripped from the raw path, so "/3" asks for device type 3;
                // anything that does not give a positive number is served the list page instead.
                int nClientType = GlobalHelpers.SafeInt(ctx.Request.RawUrl.TrimStart('/'));
                if (nClientType > 0)
                {
                    ITDeviceConfigList lstSettings = new ITDeviceConfigList();
                    // The device config list is reloaded on every request from the folder of the
                    // running assembly.
                    lstSettings.LoadDeviceConfigList(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                    bool bWritten = false;
                    foreach (ITDeviceConfig DeviceConfig in lstSettings)
                    {
                        if (DeviceConfig.DeviceType == nClientType)
                        {
                            // The file served is ClientFolder joined with InstallFile of each
                            // config whose DeviceType equals the requested number.
                            string strFileName = Path.Combine(DeviceConfig.ClientFolder, DeviceConfig.InstallFile);
                            // When nothing matches or the file is missing, a not found response
                            // is sent below.
                            if (File.Exists(strFileName))
                            {
                                WriteClientFile(ctx, strFileName);
                                bWritten = true;
                            }
                        }
                    }

                    // Reached with bWritten still false when no config has that device type or
                    // none of the matching files exists.
                    if (bWritten == false)
                    {
                        ctx.Response.StatusCode = (int)HttpStatusCode.NotFound; // 404
                        ctx.Response.Close();
                    }
                }
                else
                {
                    WriteDownloadPage(ctx);
                }
            }
            catch (System.Exception ex)
            {
                LogActivity.LogEvent(new DeviceAuthentication(), ServerConfiguration, ex);
                try
                {
                    // Abort drops the connection instead of sending a status, since part of a
                    // response may already have been written.
                    ctx.Response.Abort();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Write the list of client downloads
        /// </summary>
        private void WriteDownloadPage(HttpListenerContext ctx)
        {
            HttpListenerResponse oResponse = ctx.Response;
            // The status goes out with the headers, before the body.
            oResponse.StatusCode = (int)HttpStatusCode.OK; // 200
            oResponse.StatusDescription = "OK";

            string strOut = BuildClientDownloadListPage(ctx.Request.Url.ToString());
            byte[] oBuff = Encoding.UTF8.GetBytes(strOut);
            // The length is the UTF-8 byte count, not the string length, so non-ASCII titles or
            // names still give the correct Content-Length.
            oResponse.ContentLength64 = oBuff.Length;
            oResponse.OutputStream.Write(oBuff, 0, oBuff.Length);
            oResponse.OutputStream.Close();
        }

        /// <summary>
        /// Write a download file to the http stream
        /// </summary>
        private void WriteClientFile(HttpListenerContext ctx, string strFileName)
        {

            HttpListenerResponse oResponse = ctx.Response;
            // The status goes out with the headers, before the body.
            oResponse.StatusCode = (int)HttpStatusCode.OK; // 200
            oResponse.StatusDescription = "OK";

            // Open the input file
            using (FileStream fs = File.OpenRead(strFileName))
            {
                // The file length is sent as Content-Length with chunking off, so the client knows
                // the full size before the body arrives.
                oResponse.ContentLength64 = fs.Length;
                oResponse.SendChunked = false;
                // The extension is upper-cased so "client.apk" and "CLIENT.APK" both get the
                // Android package type; every other file is sent as generic binary.
                if (Path.GetExtension(strFileName).ToUpper() == ".APK")
                {
                    oResponse.ContentType = "application/vnd.android.package-archive";
                }
                else
                {
                    oResponse.ContentType = "application/octet-stream";
                }

                // add this header to the response
                oResponse.AddHeader("Content-disposition", "attachment; filename=" + Path.GetFileName(strFileName));
                // The response keeps the connection open with keep-alive.
                oResponse.KeepAlive = true;

                // Assume a 64K buffer
                byte[] oBuff = new byte[64 * 1024];
                int bytesRead;

                using (BinaryWriter bw = new BinaryWriter(oResponse.OutputStream))
                {
                    // While we can sensibly read from the file, copy it to the output stream
                    while ((bytesRead = fs.Read(oBuff, 0, oBuff.Length)) > 0)
                    {
                        // Only bytesRead bytes are written, so the last partial block is not
                        // padded, e.g. a 150 KB file goes out as 64, 64 and 22 KB writes.
                        bw.Write(oBuff, 0, bytesRead);
                        bw.Flush();
                    }
                    bw.Close();
                }

                oResponse.OutputStream.Close();
            }
        }

        /// <summary>
        /// Build a list of clients for download
        /// </summary>
        private string BuildClientDownloadListPage(string strBaseURL)
        {
            string strTitle = "";
            // Get the assembly information
            try
            {
                // The page title comes from the assembly's product attribute; it stays empty if
                // the attribute is missing, empty or cannot be read.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyProductAttribute titleAttribute = (AssemblyProductAttribute)attributes[0];
                    if (titleAttribute.Product != "")
                    {
                        strTitle = titleAttribute.Product;
                    }
                }
            }
            catch { }

            StringBuilder sb = new StringBuilder(128);

            // If anything below throws, the catch returns whatever HTML was built so far, which
            // may be an empty string.
            try
            {
                ITDeviceConfigList lstSettings = new ITDeviceConfigList();
                lstSettings.LoadDeviceConfigList(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                sb.Append("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//DE\" \"http://www.w3.org/TR/html4/loose.dtd\">");
                sb.Append("<HTML>\r\n");
                sb.Append("<head>\r\n");
                sb.Append("<title>" + strTitle + " Clients</title>\r\n");
                sb.Append("<style type=\"text/css\">\r\n");
                sb.Append("body\r\n");
                sb.Append(" {\r\n");
                sb.Append("  margin: 0 0 0 0;\r\n");
                sb.Append(" }\r\n");
                sb.Append("h1\r\n");
                sb.Append(" {\r\n");
                sb.Append("  font-family: Verdana;\r\n");
                sb.Append("  font-size: 14px;\r\n");
                sb.Append("  font-bold: true;\r\n");
                sb.Append(" }\r\n");
                sb.Append("td\r\n");
                sb.Append(" {\r\n");
                sb.Append("  font-family: Verdana;\r\n");
                sb.Append("  font-size: 10px;\r\n");
                sb.Append("  margin: 5px 0 0 0;\r\n");
                sb.Append(" }\r\n");
                sb.Append("</style>\r\n");
                sb.Append("</head>\r\n");
                sb.Append("<BODY>\r\n");
                sb.Append("<h1>" + strTitle + " Clients</h1>\r\n");
                sb.Append("\r\n");

                sb.Append("<table>\r\n");
                foreach (ITDeviceConfig DeviceConfig in lstSettings)
                {
                    // Configs with a blank InstallFile are left off the page.
                    if (string.IsNullOrWhiteSpace(DeviceConfig.InstallFile) == false)
                    {
                        sb.Append("<tr><td>");
                        // The link URL is HTML-encoded, and its last segment is the DeviceType
                        // number that HandleClientDownloadRequest parses back from the path.
                        sb.Append("<a href='" + WebUtility.HtmlEncode(strBaseURL + DeviceConfig.DeviceType.ToString()) + "'>" + DeviceConfig.DeviceName + "</a>");
                        sb.Append("</td></tr>\r\n");
                    }
                }
                sb.Append("</table>\r\n");
                sb.Append("\r\n");

                sb.Append("</BODY>\r\n");
                sb.Append("</HTML>\r\n");

            }
            catch { }

            return sb.ToString();
        }
    }
}
