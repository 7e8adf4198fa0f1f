// Stand-in for OpenNETCF.Net.NetworkInformation (Smart Device Framework): ICMP ping, handed on to
// System.Net.NetworkInformation.
namespace OpenNETCF.Net.NetworkInformation
{
    public static class IPStatus
    {
        public const System.Net.NetworkInformation.IPStatus Success = System.Net.NetworkInformation.IPStatus.Success;
    }

    public class PingReply
    {
        public System.Net.NetworkInformation.IPStatus Status;
        public long RoundTripTime;
    }

    public class Ping
    {
        public PingReply Send(string hostNameOrAddress)
        {
            using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
            {
                System.Net.NetworkInformation.PingReply reply = ping.Send(hostNameOrAddress);
                return new PingReply { Status = reply.Status, RoundTripTime = reply.RoundtripTime };
            }
        }
    }
}
