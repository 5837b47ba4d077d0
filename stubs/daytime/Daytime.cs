// Stand-in for a NIST daytime server (RFC 867, port 13), such as the ones SystemTime asks for the time:
// "daytime [PORT]" listens on this machine's loopback (port 13 by default) and answers each connection
// with one line in NIST format, "JJJJJ YY-MM-DD HH:MM:SS TT L H msADV UTC(NIST) *", taken from this
// machine's clock in UTC, then closes the connection.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DaytimeStandIn
{
	static class Daytime
	{
		static int Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 13;
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("daytime stand-in listening on 127.0.0.1:" + port);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					byte[] answer = Encoding.ASCII.GetBytes(Answer(DateTime.UtcNow));
					client.GetStream().Write(answer, 0, answer.Length);
				}
			}
		}

		/// <summary>The NIST line for a UTC time: Modified Julian Day, date, time, standard time, no leap second, healthy, no advance.</summary>
		static string Answer(DateTime utc)
		{
			int mjd = (int)(utc.Date - new DateTime(1858, 11, 17)).TotalDays;
			return "\n" + mjd.ToString("00000", CultureInfo.InvariantCulture) + " "
				+ utc.ToString("yy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " 00 0 0   0.0 UTC(NIST) * \n";
		}
	}
}
