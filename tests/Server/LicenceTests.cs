/*
 * Starts a server without licences and checks the cases it refuses: a second device during the
 * demo window, a tool whose authentication hash is wrong, and a remote-management call with the
 * wrong password. The first test uses simulated devices; the second calls the server's service
 * directly over basic HTTP.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using EvneNex;
using JalvoVan;
using NorsaTec.DRAVEVEXOmniClient;
using Xunit;

namespace Tests.Server
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication;

    // The licence rules every call passes: the demo window (no licences here: one device and one program for 30
    // minutes from the server's start), the device authentication, and the remote-management password.
    public class LicenceTests
    {
        [Fact]
        public void DemoWindowAdmitsTheFirstDeviceOnly()
        {
            using (var server = new OmniServerUnderTest(31560, new ITProgramCore()))
            {
                var list = new List<DRAVEVEXOmniClient.GetProgramEntry>();
                // The first device to load a program takes the demo's single device place.
                Assert.True(server.Device("Van 1", "DEV-1").OmniLoadProgram(null, "demo.itbx", true, null, null));
                var second = server.Device("Van 2", "DEV-2");
                // The second device is refused with DemoLimitReached, while the first is still let
                // in afterwards.
                Assert.False(second.GetProgramList(null, ref list));
                Assert.Equal(DRAVEVEXOmniClient.CommunicationsErrorCodes.DemoLimitReached, second.LastCommunicationErrorCode);
                Assert.True(server.Device("Van 1", "DEV-1").GetProgramList(null, ref list));
                Assert.Contains("Terminal not authorized - demo limit reached", server.Log);
            }
        }

        // The authentication a device or tool sends (the hash of alias, device and client version), here for a tool.
        static DeviceAuthentication Authentication(string alias, string deviceId, bool right)
        {
            // Authentication is Base64 of an MD5 hash over the UTF-16 bytes of alias, fixed words,
            // device id and client version. A wrong one puts "0" in place of the version, so the
            // hash no longer fits the fields that are sent.
            var auth = new DeviceAuthentication { Alias = alias, DeviceID = deviceId, ClientVersion = "4.20.2.0", CommunicationsVersion = "B" };
            auth.Authentication = Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(
                System.Text.Encoding.Unicode.GetBytes(alias + "DRAVEVEX" + deviceId + "Omni" + (right ? auth.ClientVersion : "0"))));
            return auth;
        }

        [Fact]
        public void WrongAuthenticationAndWrongRemoteManagementPasswordAreRefused()
        {
            // The server configuration stores the password's hash, made by the same class the
            // server uses.
            string password = new ServerConfiguration().CreateRemoteManagementPasswordHash("depot 7");
            using (var server = new OmniServerUnderTest(31562, new ITProgramCore(),
                "<EnableRemoteManagement>true</EnableRemoteManagement><RemoteManagementPassword>" + password + "</RemoteManagementPassword>"))
            {
                var client = new OmniServerClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:31562/"));
                DRAVEVEXGetProgramList.GetProgramListResponse programs;
                Assert.Equal(DRAVEVEXGetProgramList.GetProgramListReturnCodes.DeviceNotAuthenticated, client.GetProgramList(out programs, Authentication("Console", "PC1", false)));
                // Valid authentication with the wrong password gets the mismatch code.
                Assert.Equal(RemoteManagement.OmniServerRegisterSerialReturnCodes.RemoteManagementPasswordMismatch,
                    client.OmniServerRegisterSerial(Authentication("Console", "PC1", true), new RemoteManagement.OmniServerRegisterSerialRequest { Password = "guess" }));
                // Wrong authentication is refused even though the password is right.
                Assert.Equal(RemoteManagement.OmniServerRegisterSerialReturnCodes.DeviceNotAuthenticated,
                    client.OmniServerRegisterSerial(Authentication("Console", "PC1", false), new RemoteManagement.OmniServerRegisterSerialRequest { Password = password }));
                // Abort drops the channel without a graceful close.
                client.Abort();
            }
        }
    }
}
