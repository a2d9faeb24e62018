/*
 * Stand-in for the ZyGo presence server (the message bus), as 020's PresenceClient/
 * PresenceDataProvider and 047's MessageBus speak to it over TCP: text messages
 * "METHOD target ZYGO/0.x", "Key: value" headers, a blank line and Content-Length bytes of body.
 * NOTIFY type:id publishes the presence of target (an empty body clears it) and is passed on to
 * every connection subscribed to that target, or to its bare type; SUBSCRIBE with Duration 1
 * subscribes and answers the presence kept so far with NOTIFYs, Duration 0 answers it once and
 * ends the subscription; REGISTER (ZYGO/0.2) is acknowledged with MaxVersion 0.2. A TenantID
 * header (ZYGO/0.2) keeps tenants apart. Bodies and targets are passed on byte for byte.
 * Start: mono bin/ZyGoStub.exe <port>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.ZyGo{
	public static class ZyGoStub{
		private class Subscription{
			public Stream Link;
			public string Tenant, Target, Version;
		}

		private static readonly Encoding bytes = Encoding.GetEncoding(28591);
		private static readonly object sync = new object();
		private static readonly Dictionary<Tuple<string, string>, byte[]> presence = new Dictionary<Tuple<string, string>, byte[]>();
		private static readonly List<Subscription> subscriptions = new List<Subscription>();

		public static void Main(string[] args){
			var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("ZyGo presence stand-in listening on 127.0.0.1:" + args[0]);
			while (true){
				var client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)){IsBackground = true}.Start();
			}
		}

		private static void Serve(TcpClient client){
			var link = client.GetStream();
			try{
				string line;
				while ((line = ReadLine(link)) != null){
					var request = line.Split(' ');
					if (request.Length != 3) continue;
					var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (var header = ReadLine(link); !string.IsNullOrEmpty(header); header = ReadLine(link)){
						var colon = header.IndexOf(':');
						if (colon > 0) headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
					}
					headers.TryGetValue("Content-Length", out var length);
					var body = ReadBytes(link, string.IsNullOrEmpty(length) ? 0 : int.Parse(length));
					headers.TryGetValue("TenantID", out var tenant);
					lock (sync) Handle(link, request[0], request[1], request[2], tenant ?? "", headers, body);
				}
			}catch (Exception e){
				Console.WriteLine("Link closed: " + e.Message);
			}finally{
				lock (sync) subscriptions.RemoveAll(s => s.Link == link);
				client.Close();
			}
		}

		private static void Handle(Stream link, string method, string target, string version, string tenant, Dictionary<string, string> headers, byte[] body){
			switch (method){
				case "NOTIFY":
					var key = Tuple.Create(tenant, target);
					if (body.Length == 0) presence.Remove(key);
					else presence[key] = body;
					foreach (var s in subscriptions.Where(s => s.Tenant == tenant && Matches(s.Target, target)).ToList()) Notify(s, target, body);
					break;
				case "SUBSCRIBE":
					var subscription = new Subscription{Link = link, Tenant = tenant, Target = target, Version = version};
					subscriptions.RemoveAll(s => s.Link == link && s.Tenant == tenant && s.Target == target);
					if (!headers.TryGetValue("Duration", out var duration) || duration != "0") subscriptions.Add(subscription);
					foreach (var p in presence.Where(p => p.Key.Item1 == tenant && Matches(target, p.Key.Item2)).ToList()) Notify(subscription, p.Key.Item2, p.Value);
					break;
				case "REGISTER":
					Send(link, "ACK " + target + " " + version + "\nMaxVersion: 0.2\nMaxBodySize: 65536\n\n", new byte[0]);
					break;
				default:
					Send(link, "ERROR " + method + " " + version + "\nErrorCode: 400\nDescription: Unsupported method\n\n", new byte[0]);
					break;
			}
		}

		/// <summary>A subscription to a bare type takes the presence of every id of that type.</summary>
		private static bool Matches(string subscribed, string target){
			return subscribed == target || !subscribed.Contains(":") && target.StartsWith(subscribed + ":", StringComparison.Ordinal);
		}

		private static void Notify(Subscription s, string target, byte[] body){
			var tenant = s.Tenant != "" && s.Version != "ZYGO/0.1" ? "TenantID: " + s.Tenant + "\n" : "";
			try{
				Send(s.Link, "NOTIFY " + target + " " + s.Version + "\nContent-Length: " + body.Length + "\n" + tenant + "\n", body);
			}catch (Exception e){
				Console.WriteLine("NOTIFY not delivered: " + e.Message);
			}
		}

		private static void Send(Stream link, string head, byte[] body){
			var message = bytes.GetBytes(head).Concat(body).ToArray();
			link.Write(message, 0, message.Length);
		}

		/// <summary>One line without its "\n" (and "\r"), or null at the end of the stream.</summary>
		private static string ReadLine(Stream link){
			var line = new MemoryStream();
			int b;
			while ((b = link.ReadByte()) != '\n'){
				if (b < 0) return null;
				line.WriteByte((byte)b);
			}
			return bytes.GetString(line.ToArray()).TrimEnd('\r');
		}

		private static byte[] ReadBytes(Stream link, int count){
			var body = new byte[count];
			for (int read = 0, n; read < count; read += n){
				n = link.Read(body, read, count - read);
				if (n <= 0) throw new EndOfStreamException();
			}
			return body;
		}
	}
}
