/*
 * Keeps at most one TCP connection, used in an open, write, read and close cycle, and offers
 * separate ping helpers. OpenSocket always drops the current socket first, and WriteSocket and
 * ReadSocket act on whatever socket it leaves. Text goes both ways through the system's default
 * encoding. Failures are logged to file and reported as false, 0 or -1 rather than thrown.
 */
using System;
using System.Text;
using OpenNETCF.Net.NetworkInformation;

namespace NorsaTec.SocketClient
{
    internal class SocketClient
    {
        #region Variables

        private System.Net.Sockets.Socket _Socket = null;

        #endregion
       
        #region Public Methods

        public bool OpenSocket(string strIPAddress, int iPort)
        {
            bool bResults = false;

            // Any earlier connection is shut down first, so a failed open leaves no old connection
            // in place.
            CloseSocket();

            try
            {
                _Socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, 
                    System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);

                System.Net.IPAddress ipAddress = null;

                // A host name cannot be parsed as an address and leaves ipAddress null, which
                // sends control to the DNS lookup below.
                try
                {
                    ipAddress = System.Net.IPAddress.Parse(strIPAddress);
                }
                catch
                {
                }

                if (ipAddress == null)
                {
                    // A name that cannot be resolved makes GetHostEntry throw. The catch below
                    // logs it, and the method returns false.
                    System.Net.IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(strIPAddress);

                    if (ipHostEntry.AddressList.Length > 0)
                    {
                        // IPv4 addresses are preferred because the socket is created for
                        // InterNetwork. The first listed address is used only when none of them is
                        // IPv4.
                        foreach (System.Net.IPAddress parseAddress in ipHostEntry.AddressList)
                        {
                            if (parseAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                ipAddress = parseAddress;
                                break;
                            }
                        }

                        if (ipAddress == null)
                        {
                            ipAddress = ipHostEntry.AddressList[0];
                        }
                    }
                }

                if (ipAddress != null)
                {
                    System.Net.IPEndPoint ipEndPoint = new System.Net.IPEndPoint(ipAddress, iPort);

                    // Blocks until the connection is made or throws. On a throw, the result stays
                    // false.
                    _Socket.Connect(ipEndPoint);

                    bResults = true;
                }

            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResults;
        }

        public void CloseSocket()
        {
            try
            {
                if (_Socket != null)
                {
                    _Socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    _Socket.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            // Cleared even when Shutdown or Close threw, so the next OpenSocket starts from no
            // socket.
            _Socket = null;
        }

        public int WriteSocket(string strData)
        {
            int iResult = 0;

            try
            {
                if (_Socket != null)
                {
                    // Encoding.Default is the system's ANSI code page, so characters outside it
                    // are not sent as written.
                    byte[] baData = System.Text.Encoding.Default.GetBytes(strData);

                    iResult = _Socket.Send(baData);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iResult;
        }

        /// <summary>
        /// Does not wait for data and takes only what is already buffered. It returns the number of
        /// bytes received, 0 when nothing is waiting, and -1 when there is no socket or the receive
        /// fails.
        /// </summary>
        public int ReadSocket(out string strResult)
        {
            int iResult = 0;
            strResult = "";

            try
            {
                if (_Socket != null)
                {
                    int iAvailable = _Socket.Available;

                    if (iAvailable > 0)
                    {
                        // The buffer is sized to the pending amount. If 5 bytes are waiting, one
                        // Receive of 5 bytes is decoded to a string.
                        byte[] baData = new byte[iAvailable];

                        iResult = _Socket.Receive(baData, iAvailable, System.Net.Sockets.SocketFlags.None);
                        strResult = System.Text.Encoding.Default.GetString(baData, 0, baData.Length);
                    }
                }
                else
                {
                    iResult = -1;
                }

            }
            catch (Exception ex)
            {
                iResult = -1;
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iResult;
        }

        /// <summary>
        /// Returns true only when the reply status is Success. Any other status name goes into
        /// strErrorMessage; on an exception the message stays empty and the result is false.
        /// </summary>
        public bool Ping(string strComputerName, out string strErrorMessage)
        {
            bool bResults = false;
            Ping ping = null;

            strErrorMessage = "";

            try
            {
                ping = new Ping();

                PingReply reply = ping.Send(strComputerName);

                if (reply.Status == OpenNETCF.Net.NetworkInformation.IPStatus.Success)
                {
                    bResults = true;
                }
                else
                {
                    strErrorMessage = reply.Status.ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return bResults;
        }

        /// <summary>
        /// Returns the round-trip time of one ping, or -1 when the ping fails or throws.
        /// </summary>
        public int PingLatency(string strComputerName, out string strErrorMessage)
        {
            int iResult = -1;
            Ping ping = null;

            strErrorMessage = "";

            try
            {
                ping = new Ping();

                PingReply reply = ping.Send(strComputerName);

                if (reply.Status == OpenNETCF.Net.NetworkInformation.IPStatus.Success)
                {
                    //Latency
                    iResult = (int)reply.RoundTripTime;
                }
                else
                {
                    strErrorMessage = reply.Status.ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }

            return iResult;
        }

        #endregion
    }
}
