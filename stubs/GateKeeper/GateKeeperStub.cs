/*
 * Stand-in for the GateKeeper ("ClientManager") server, the licence server that part 008's
 * GateKeeperConnection logs in to. It grants no licence: every login, which checks out a licence,
 * gets the refusal the client knows ("Could not check out license for user ..."), whatever the
 * settings or the date, and so does every later request on that link.
 * It speaks the client's protocol on plain TCP: a TLS hello is closed at once, so the client falls
 * back to plain TCP; the BOM-prefixed POST line, "Key: value" header blocks with Content-Length,
 * ping every 10 s, the login as base64(RSA PKCS#1 v1.5(gzip(JSON))).
 * Start: mono bin/GateKeeperStub.exe <port> <key file>
 * The key file holds the stand-in's own RSA key (4096 bits, made at the first start if the file is
 * missing). Its public half is printed as the decimal GateKeeperConfig values the client is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Stubs.GateKeeper{
	public static class GateKeeperStub{
		private const string Refusal = "Could not check out license for user ";
		private const int PingInterval = 10000;

		public static void Main(string[] args){
			var rsa = new RSACryptoServiceProvider(4096);
			if (File.Exists(args[1])) rsa.FromXmlString(File.ReadAllText(args[1]));
			else File.WriteAllText(args[1], rsa.ToXmlString(true));
			var key = rsa.ExportParameters(false);
			Console.WriteLine("publicKeyPublicExponent " + ToDecimal(key.Exponent));
			Console.WriteLine("publicKeyModulus " + ToDecimal(key.Modulus));

			var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("GateKeeper stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			while (true){
				var client = listener.AcceptTcpClient();
				new Thread(() => Serve(client, rsa)){IsBackground = true}.Start();
			}
		}

		private static string ToDecimal(byte[] bigEndian){
			return new BigInteger(bigEndian.Reverse().Concat(new byte[]{0}).ToArray()).ToString();
		}

		private static void Serve(TcpClient client, RSACryptoServiceProvider rsa){
			using (client){
				try{
					var first = new byte[1];
					// 0x16 opens a TLS hello; TLS is not offered, so the client reconnects in plain TCP.
					if (client.Client.Receive(first, 1, SocketFlags.Peek) != 1 || first[0] == 0x16) return;
					var stream = client.GetStream();
					var reader = new StreamReader(stream, Encoding.UTF8);
					var writer = new StreamWriter(stream, new UTF8Encoding(false)){AutoFlush = true};
					using (new Timer(_ => Write(writer, "ping\n"), null, PingInterval, PingInterval)){
						reader.ReadLine();
						string user = null;
						Dictionary<string, string> headers;
						while ((headers = ReadHeaders(reader)) != null){
							var body = ReadChars(reader, int.Parse(headers["Content-Length"]));
							headers.TryGetValue("Request", out var request);
							if (request == "auth.action") user = LoginUser(body, rsa);
							var refusal = Refusal + user;
							Write(writer, $"Request-Id: {headers["Request-Id"]}\nContent-Length: {refusal.Length}\n\n{refusal}");
						}
					}
				}catch (Exception e){
					Console.WriteLine("Link closed: " + e.Message);
				}
			}
		}

		private static Dictionary<string, string> ReadHeaders(StreamReader reader){
			var headers = new Dictionary<string, string>();
			string line;
			while ((line = reader.ReadLine()) != null){
				if (line.Length == 0 && headers.ContainsKey("Content-Length")) return headers;
				var delim = line.IndexOf(':');
				if (delim > 0) headers[line.Substring(0, delim)] = line.Substring(delim + 1).Trim();
			}
			return null;
		}

		private static string ReadChars(StreamReader reader, int length){
			var buffer = new char[length];
			var total = 0;
			int read;
			while (total < length && (read = reader.Read(buffer, total, length - total)) > 0) total += read;
			return new string(buffer, 0, total);
		}

		private static string LoginUser(string body, RSACryptoServiceProvider rsa){
			byte[] zipped;
			lock (rsa) zipped = rsa.Decrypt(Convert.FromBase64String(body), false);
			using (var reader = new StreamReader(new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress), Encoding.UTF8)){
				return JObject.Parse(reader.ReadToEnd())["auth"]?["username"]?.ToString();
			}
		}

		private static void Write(StreamWriter writer, string text){
			lock (writer){
				try{
					writer.Write(text);
				}catch (Exception e) when (e is IOException || e is ObjectDisposedException){
				}
			}
		}
	}
}
