using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Xunit;

namespace Apro4Wm.Tests
{
	public class AdaptorsInfoTests
	{
		// This machine's interfaces that are up and not loopback (IFF_UP 1, IFF_LOOPBACK 8), in index order.
		static string[] Interfaces()
		{
			return Directory.GetDirectories("/sys/class/net").Select(Path.GetFileName)
				.Where(n => (Convert.ToInt32(File.ReadAllText("/sys/class/net/" + n + "/flags").Trim(), 16) & 9) == 1)
				.OrderBy(n => int.Parse(File.ReadAllText("/sys/class/net/" + n + "/ifindex"))).ToArray();
		}

		[Fact]
		public void CountsThisMachinesAdapters()
		{
			Assert.Equal(Interfaces().Length, new AdaptorsInfoDevice.Adaptors().AdaptorCount());
		}

		[Fact]
		public void EachRecordHoldsTheMacAndIpAddressThisMachineReports()
		{
			var adaptors = new AdaptorsInfoDevice.Adaptors();
			var bc = new BytesConverter.BytesConverter();
			var names = Interfaces();
			for (int i = 0; i < names.Length; i++)
			{
				var rec = adaptors.AdaptorAt(i);
				Assert.Equal(640, rec.Length);
				var mac = File.ReadAllText("/sys/class/net/" + names[i] + "/address").Trim().ToUpperInvariant().Replace(':', '-');
				Assert.Equal(mac, bc.HexFromBytes(rec, 404, rec[400]));
				var ip = NetworkInterface.GetAllNetworkInterfaces().Single(n => n.Name == names[i]).GetIPProperties()
					.UnicastAddresses.Select(a => a.Address).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
				Assert.Equal(ip == null ? "0.0.0.0" : ip.ToString(), bc.StringFromChars(rec, 432));
			}
		}
	}
}
