/*
 * Keeps one persistent TCP link to the server named by a URI, switched to TLS unless TLS is
 * skipped or its handshake fails. Over it runs an HTTP-like framing of header lines, a blank line
 * and a body whose length is given in Content-Length, and received frames become events. Connect
 * opens the socket, writes a request line, starts two thread-pool workers, then sends a gzipped
 * login that is RSA-encrypted without TLS and plain base64 with it. Listen parses frames into a
 * shared ConcurrentQueue and pulses a lock; QueueReader drains the queue, decodes bodies and
 * passes the login reply to HandleLogin and all others to the Message or Error events. The token
 * from the login reply signs later requests, and lastMessage, refreshed by every received line,
 * lets QueueReader drop a link that has been silent for over 22 seconds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Security.Authentication;
using System.Web;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper{
	public class GateKeeperConnection{
		private const string logId = "GateKeeperConnection";
		
		/// <summary>
		/// Sent as the brivevanRelease field of every login.
		/// </summary>
		private const string Release = "6.0";

		public const string dateFormat = "yyyy MM dd HH mm ss";

		private Uri Uri {get; set;}
		private TcpClient connection;
		private StreamWriter connectionWriter;
		private StreamReader connectionReader;
		private readonly Crypto crypto;
		private readonly byte[] rsaPublicExponent;
		private readonly byte[] rsaModulus;
		private readonly string deviceId;
		/// <summary>
		/// Both locks are static, so all instances in the process share them: outbound writes of
		/// every connection are serialized together, and one listener's PulseAll wakes the
		/// QueueReader of every instance.
		/// </summary>
		private static readonly object MessageLock = new object();
		private static readonly object OutboundLock = new object();
		private const string SECRET = "<signing-secret>";
		
		private string username;
		private string clientApplication;
		private string clientVersion;
		private string language;
		private List<LicenseProfile> licenses;
		public int profileId;
		
		private string token;
		private ConcurrentQueue<Message> messageQueue;
		private DateTime lastMessage;
		/// <summary>
		/// Seconds; QueueReader disconnects once UtcNow minus lastMessage exceeds this, and server
		/// pings refresh lastMessage.
		/// </summary>
		private const int pingpongTimeout = 22;

		public delegate void JsonHandler(JObject json);
		public delegate void MessageHandler(long id, string message);

		public event JsonHandler LoggedIn;
		public event EventHandler ConnectionChanged;
		public event MessageHandler Message;
		public event MessageHandler Error;
		public DateTime LicenseExpiration { get; private set; }
		/// <summary>
		/// The chained constructor runs first and sets up the URI, device id and RSA key bytes;
		/// only the TLS options are added here.
		/// </summary>
		public GateKeeperConnection(string uri, string rsaPublicExponent, string rsaModulus, bool skipSsl, string issueOverWrite, HashSet<string> sslValidationSet) : this(uri, rsaPublicExponent, rsaModulus){
			_skipSsl = skipSsl;
			_issueOverWrite = issueOverWrite;
			_sslValidationSet = sslValidationSet;
		}

		#region SSL
		SslStream sslStream = null;
		public string ClientManagerVersion { get; private set; } = "0.0.0.0";
		bool _useSsl = false;
		bool _skipSsl = false;
		/// <summary>
		/// 0 or 1, changed only through Interlocked: 1 while a Connect call is in progress.
		/// Connected reports false and Disconnect refuses to act while it is 1.
		/// </summary>
		long _isConnecting = 0;
        string _issueOverWrite = null;
		private HashSet<string> _sslValidationSet = null;
		#endregion

		/// <summary>
		/// Scratch space for ReadChars; its length caps each Read call at 512 chars.
		/// </summary>
		private readonly char[] buffer = new char[512];

		public GateKeeperConnection(string uri, string rsaPublicExponent, string rsaModulus){
			Uri = new Uri(uri);
			// One device id per instance, so Reconnect on the same object keeps it; it goes into
			// the login, every signed request and the validation hash.
			deviceId = "zydesk-" + Guid.NewGuid().ToString();
			crypto = new Crypto();
			var pubEx = BigInteger.Parse(rsaPublicExponent);
			var mod = BigInteger.Parse(rsaModulus);
			
			// BigInteger.ToByteArray is little-endian, so reversing gives the big-endian order
			// RSAParameters expects; e.g. 65537 becomes 01 00 01.
			this.rsaPublicExponent = pubEx.ToByteArray().Reverse().ToArray();
			var tmpModulus = mod.ToByteArray().Reverse().ToArray();
			
			// Drops the first big-endian byte, which for a modulus with its top bit set is the
			// 0x00 sign byte BigInteger adds: a 2048-bit modulus gives 257 bytes and keeps 256.
			this.rsaModulus = new byte[tmpModulus.Length - 1];
			for(var i=0;i<this.rsaModulus.Length;i++){
				this.rsaModulus[i] = tmpModulus[i+1];
			}
		}

		public string Dn { get; private set; }

		public bool Connected{
			get{ return Interlocked.Read(ref _isConnecting) == 0 && ((connection != null) ? connection.Connected : false);}
		}

#region SSL
		/// <summary>
		/// Checked in this order: an issuer equal to _issueOverWrite is accepted at once; a
		/// certificate outside its validity window is rejected; a hash found in _sslValidationSet
		/// is accepted; otherwise acceptance needs no policy errors.
		/// </summary>
		private bool VerifyClientCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors){
			Log.LogOkMiddleLevel(logId, $"SSL certification expires at {certificate.GetEffectiveDateString()}");
			if (!string.IsNullOrEmpty(_issueOverWrite)){
				if (_issueOverWrite.Equals(certificate.Issuer)) return true;
			}

			var now = DateTime.Now;
			var expires = DateTime.Parse(certificate.GetExpirationDateString());
			var start = DateTime.Parse(certificate.GetEffectiveDateString());
			if (expires < now || start >= now){
				Log.LogErrorTopLevel(logId, $"SSL certification is expired at {certificate.GetEffectiveDateString()}!!");
				return false;
			}

			// The hash is SHA-256 over the UTF-8 of the base64 raw certificate plus a fixed
			// suffix, itself base64. A match is accepted before sslPolicyErrors is consulted.
			if (_sslValidationSet != null && _sslValidationSet.Any()){
				var shaTransformer = new SHA256Managed();
				var rawCertString = Convert.ToBase64String(certificate.GetRawCertData());
				rawCertString += "clientManagerSslHash";
				var certHash = Convert.ToBase64String(shaTransformer.ComputeHash(Encoding.UTF8.GetBytes(rawCertString)));
				if (_sslValidationSet.Contains(certHash)) return true;
			}

			if (sslPolicyErrors == SslPolicyErrors.None) return true;
			
			Log.LogErrorTopLevel(logId, "Failed to validate the SSL Certificate!!");
			return false;
        }
		#endregion

		/// <summary>
		/// Arguments are stored first so Reconnect can replay them. The result is true when the
		/// login frame was written, the socket was already connected, or another call is
		/// connecting. Server acceptance arrives later, on the QueueReader thread, through
		/// HandleLogin.
		/// </summary>
		public bool Connect(string username, string clientApplication, string clientVersion, string language, List<LicenseProfile> licenses, int profileId, out bool connecting){
			this.username = username;
			this.clientApplication = clientApplication;
			this.clientVersion = clientVersion;
			this.language = language;
			this.licenses = licenses;
			this.profileId = profileId;

			string host = Uri.Host;
			int port = Uri.Port;
			lastMessage = DateTime.UtcNow;
			connecting = false;
			var ret = false;
			try{
				// Acts as a try-lock: a concurrent caller finds 1, gets connecting = true and
				// returns true without touching the socket.
				if (Interlocked.Exchange(ref _isConnecting, 1) == 0){
					connecting = true;
					// An already connected socket is kept as is, with no new login.
					if (connection == null || (connection != null && !connection.Connected)){
						Log.LogOkMiddleLevel(logId, "Connecting to GateKeeper on " + host + ":" + port);
						connection = new TcpClient(host, port);

						if (connection.Connected){
							if (!_skipSsl){
								try{
									// Short 6-second timeouts cover the handshake and login. They
									// rise to 15 seconds once the login is sent and to 60 once
									// HandleLogin accepts it.
									sslStream = new SslStream(connection.GetStream(), true, VerifyClientCertificate, null, EncryptionPolicy.RequireEncryption);
									sslStream.WriteTimeout = 6000;
									sslStream.ReadTimeout = 6000;
									sslStream.AuthenticateAsClient(host);
									
									_useSsl = true;
									
									Log.LogOkMiddleLevel(logId, "SSL connection to GateKeeper established");
									connectionWriter = new StreamWriter(sslStream, Encoding.UTF8){AutoFlush = true};
									connectionReader = new StreamReader(sslStream, Encoding.UTF8);
								}catch (AuthenticationException e){
									// After a failed handshake the socket has already carried
									// handshake bytes, so it is closed and a fresh one opened for
									// plain traffic.
									if (!_useSsl){
										if (connection != null) connection.Close();
										connection = new TcpClient(host, port);
									}
									Log.LogExceptionLowLevel(logId, "SSL connection to the Client Manager authentiocaion failed! Message: " + (e.Message ?? ""), e);
								}catch (Exception e){
									if (!_useSsl){
										if (connection != null) connection.Close();
										connection = new TcpClient(host, port);
									}
									Log.LogExceptionLowLevel(logId, "SSL connection to the Client Manager failed! Message: " + (e.Message ?? ""), e);
								}
							}
							if (!_useSsl){
								// Stays set for the life of the object, so later reconnects skip
								// TLS too; QueueReader also uses this flag to decide whether
								// encrypted bodies get unzipped.
								_skipSsl = true;
						
								Log.LogOkMiddleLevel(logId, "Connection to GateKeeper established");
								connectionWriter = new StreamWriter(connection.GetStream(), Encoding.UTF8){AutoFlush = true};
								connectionReader = new StreamReader(connection.GetStream(), Encoding.UTF8);
							}

							// Only the request line; SendLogin writes the header block and body
							// that complete this first request.
							connectionWriter.WriteLine($"POST {Uri.PathAndQuery} HTTP/1.1");

							// Must exist before BeginListen, since both workers use it at once.
							messageQueue = new ConcurrentQueue<Message>();

							BeginListen();

							ret = Login(username, clientApplication, clientVersion, language, licenses);
							if (ret && _useSsl && sslStream != null){
								sslStream.WriteTimeout = 15000;
								sslStream.ReadTimeout = 15000;
							}
						}else{
							connecting = false;
							Log.LogWarningLowLevel(logId, "Not connected to GateKeeper for unknown reasons..");
						}
					}else{
						ret = true;
					}

					// Cleared on both normal paths. The exception path clears it before calling
					// Disconnect, which does nothing while the flag is 1.
					Interlocked.Exchange(ref _isConnecting, 0);
					connecting = false;
				}else connecting = true;
			}catch (Exception e){
				Interlocked.Exchange(ref _isConnecting, 0);
				Log.LogExceptionMiddleLevel(logId, "Could not connect to GateKeeper", e);
				// Raises ConnectionChanged only if the state differs from the last one broadcast.
				OnConnectionChanged();
				Disconnect();
				ret = false;
			}
			return ret || connecting;
		}

		/// <summary>
		/// Setting connection to null ends the QueueReader loop on its next check; Listen watches
		/// its captured socket and stops once that socket reports disconnected.
		/// </summary>
		public void Disconnect(){
			try{
				if (Interlocked.Read(ref _isConnecting) == 0){
					if (connection != null){
						connection.LingerState = new LingerOption(false, 0);
						connection.Close();
						connection = null;
					}
				} else{
					Log.LogWarningLowLevel(logId, "Cannot disconnect while connecting!");
				}
			} catch (Exception e){
				Log.LogExceptionMiddleLevel(logId, "Exception closing connection", e);
			}
		}

		public bool Reconnect(out bool connecting){
			return this.Connect(username, clientApplication, clientVersion, language, licenses, profileId, out connecting);
		}
		
		/// <summary>
		/// Produces url?device=..&amp;time=..&amp;user=..&amp;digest=.., where the digest is
		/// uppercase hex SHA-256 of SECRET, token and the millisecond timestamp. The same timestamp
		/// string is hashed and sent, so the receiver can recompute the digest. A null token, as
		/// before login, concatenates as empty.
		/// </summary>
		private static string SignRequest(string deviceID, string url, string token, string user){
			string result;
			try{
				var messageDigest = new SHA256Managed();

				var now = DateTime.Now.ToUniversalTime();

				var nowAsUnixTimestamp = now.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
				var nowAsUnixTimestampString = nowAsUnixTimestamp.ToString();

				var basePassword = SECRET + token + nowAsUnixTimestampString;

				var digest = ByteArrayToHex(messageDigest.ComputeHash(Encoding.UTF8.GetBytes(basePassword)));
				digest = HttpUtility.UrlEncode(digest, Encoding.UTF8);

				result = url + "?device=" + deviceID + "&time=" + nowAsUnixTimestampString + "&user=" + HttpUtility.UrlEncode(user, Encoding.UTF8) + "&digest=" + digest;
			}catch (Exception e){
				Log.LogExceptionMiddleLevel(logId, "Invalid algorithm chosen.", e);
				result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Uppercase hex, two chars per byte: for 0xAF the high nibble 10 gives 10 + 0x37 = 'A' and
		/// the low nibble 15 gives 'F'; nibbles 0-9 add 0x30 for '0'-'9'.
		/// </summary>
		static string ByteArrayToHex(byte[] barray) {
			var c = new char[barray.Length * 2];
			byte b;
			for (var i = 0; i < barray.Length; ++i) {
				b = ((byte)(barray[i] >> 4));
				c[i * 2] = (char)(b > 9 ? b + 0x37 : b + 0x30);
				b = ((byte)(barray[i] & 0xF));
				c[i * 2 + 1] = (char)(b > 9 ? b + 0x37 : b + 0x30);
			}
			return new string(c);
		}

		/// <summary>
		/// Without TLS the compressed login is RSA-encrypted with PKCS#1 v1.5 padding, which limits
		/// it to the modulus size minus 11 bytes (245 for a 2048-bit key). Larger input throws the
		/// CryptographicException logged below with its length.
		/// </summary>
		private bool Login(string username, string clientApplication, string clientVersion, string language, IEnumerable<LicenseProfile> licenses){
			var rsaParams = new RSAParameters{Exponent = rsaPublicExponent, Modulus = rsaModulus};

			var rsa = new RSACryptoServiceProvider();
			rsa.ImportParameters(rsaParams);

			var messageString = CreateLoginString(username, clientApplication, clientVersion, language, licenses);

			var messageBytes = crypto.Zip(messageString);
			try{
				string encryptedString;
				if (!_useSsl){
					var encryptedData = rsa.Encrypt(messageBytes, false);
					encryptedString = Convert.ToBase64String(encryptedData);
				}else{
					encryptedString = Convert.ToBase64String(messageBytes);
				}
				return SendLogin(encryptedString);
			}catch (CryptographicException e){
				Log.LogExceptionMiddleLevel(logId, $"Could not encrypt initial handshake ({messageBytes.Length} bytes):", e);
			}
			return false;
		}

		/// <summary>
		/// The header block uses \n line ends and a blank line. Request-Id -10 is the id
		/// QueueReader watches for in the login reply. The body is base64, so its char count and
		/// UTF-8 byte count are equal.
		/// </summary>
		public bool SendLogin(string login){
			if (connection == null || !connection.Connected){
				Log.LogWarningLowLevel(logId, "Trying to send login to GateKeeper, but not connected. :(");
				return false;
			}

			int encryptLenth;
			if (!_useSsl){
				encryptLenth = login.Length;
			} else{
				encryptLenth = Encoding.UTF8.GetByteCount(login);
			}
				
			var header = "Content-Type: application/json\n" +
						 "Content-Length: "     + encryptLenth + "\n" +
						 (!_useSsl ? "Content-Encrypted: true\n"    : "Content-Encrypted: false\n") +
						 (!_useSsl ? "Encrypted-Encoding: gzip\n"   : "") +
						 (_useSsl  ? "Content-Encoding: gzip\n"     : "") +
						 "User-Agent: ZyDesk/X (Windows; Unlike Gecko; )\n" +
						 "Host: "               + Uri.Host + ":" + Uri.Port + "\n" +
						 "Connection: Keep-Alive\n" +
						 "Protocol-Format: JSON\n" +
						 "Persistent: true\n" +
						 "Request-Id: -10\n" +
						 "Request: auth.action\n" +
						 "Protocol-Version: 2\n" +
						 "\n";
			try{
				connectionWriter.Write(header + login);
			}catch (Exception e){
				Log.LogExceptionMiddleLevel(logId, "Could not send login", e);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds {"auth":{...}}. The session key, IV and cipherMode go in only without TLS: they
		/// travel inside the RSA-encrypted login and set up crypto for later Encrypt and Decrypt
		/// calls.
		/// </summary>
		private string CreateLoginString(string username, string clientApplication, string clientVersion, string language, IEnumerable<LicenseProfile> licenses){
			var json = new JObject();

			var auth = new JObject();
			var key = Convert.ToBase64String(crypto.Key);
			var iv = Convert.ToBase64String(crypto.IV);
			auth.Add("username", username);
			auth.Add("device", deviceId);
			if (!_useSsl){
				auth.Add("initializationVector", iv);
				auth.Add("symmetricKey", key);
			}
			auth.Add("auth_token", "<auth-token>");
			auth.Add("clientSystem", clientApplication);
			auth.Add("clientProfiles", CreateLicenseString(licenses));
			auth.Add("language", language);
			auth.Add("clientVersion", clientVersion);
			auth.Add("profileId", profileId);
			string originalValidation = null;
			if (originalClient(deviceId, clientApplication, out originalValidation)){
				auth.Add("validation", originalValidation);
			}
			if (!_useSsl){
				auth.Add("cipherMode", "GCM");
			}
			auth.Add("brivevanRelease", Release);

			json.Add("auth", auth);

			return json.ToString();
		}

		/// <summary>
		/// Matches the client name case-insensitively against two names; each gives base64 SHA-256
		/// of a fixed prefix plus the lowercased deviceId. Any other name returns false and adds no
		/// validation field.
		/// </summary>
		private bool originalClient(string deviceId, string clientApplication, out string originalValidation){
			string originalString = null;
			originalValidation = null;
			var sha256 = new SHA256Managed();
			switch(clientApplication.ToLower()){
				case "zydesk":
					originalString = "brivevan_zydesk"+deviceId.ToLower();
					originalValidation = Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(originalString)));
					return true;
				case "web":
					originalString = "brivevan_web"+deviceId.ToLower();
					originalValidation = Convert.ToBase64String(sha256.ComputeHash(Encoding.UTF8.GetBytes(originalString)));
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Comma-joined ToString of each profile; an empty list gives an empty string.
		/// </summary>
		private static string CreateLicenseString(IEnumerable<LicenseProfile> licenseProfiles){
			var retVal = licenseProfiles.Select(license => license.ToString());
			return string.Join(",", retVal);
		}
		
		/// <summary>
		/// Drops the message with only a warning when there is no connected socket. The body is
		/// compressed, then either encrypted with the session key or base64-encoded, and the signed
		/// query string goes in the Request header.
		/// </summary>
		public void SendMessage(long id, string message){
			if (connection == null || !connection.Connected){
				Log.LogWarningLowLevel(logId, "Trying to send message, but not logged in");
				return;
			}

			var request = SignRequest(deviceId, "do.action", token, username);
			string encryptedString;
			var messageBytes = crypto.Zip(message);
			if (!_useSsl){
				encryptedString = crypto.Encrypt(messageBytes);
			}else{
				encryptedString = Convert.ToBase64String(messageBytes);
			}
			
			// Taken only around building and writing the frame, so a Pong written from the
			// listener thread cannot land inside it.
			Monitor.Enter(OutboundLock);
			
			var header = "Content-Length: "+ encryptedString.Length + "\n" +
			             "Request-Id: "+ id + "\n" +
			             "Request: "+ request + "\n" +
			             "\n";
			try{
				connectionWriter.Write(header + encryptedString);
			}catch (Exception e){
				Log.LogExceptionLowLevel(logId, "Exception happened while in SendMessage ", e);
				if (connection != null && !connection.Connected){
					OnConnectionChanged();
					Disconnect();
				}
			}

			Monitor.Exit(OutboundLock);
		}

		private void BeginListen(){
			ThreadPool.QueueUserWorkItem(state => Listen());
			ThreadPool.QueueUserWorkItem(state => QueueReader());
		}
		
		/// <summary>
		/// Works on the connection and reader captured at start, so a later Connect that replaces
		/// the fields leaves this loop on its old socket. Each frame is header lines up to an empty
		/// line, then Content-Length chars of body.
		/// </summary>
		private void Listen(){
			var conn = connection;
			var connReader = connectionReader;
			try{
				Thread.CurrentThread.Name = "GateKeeperConnectionListen";
				while (conn != null && conn.Connected){
					var response = new Dictionary<string, string>();
					string line;
					while (!String.IsNullOrEmpty(line = connReader?.ReadLine())){
						lastMessage = DateTime.UtcNow;
						if (pingDebugEnabled) Log.LogOkLowLevel(logId, $"LastMessage from CM at: {lastMessage} in UTC time. About: {line}");
						// Status lines are skipped and pings answered at once. Other lines split
						// at the first colon: "Content-Length: 42" gives key "Content-Length" and
						// value " 42", and int.Parse accepts the leading space.
						if (line.StartsWith("HTTP")){
						} else if (line.StartsWith("ping")){
							if (pingDebugEnabled) Log.LogOkLowLevel(logId, $"Received a ping from CM at: {lastMessage} in UTC time.");
							Pong();
						} else{
							var delim = line.IndexOf(':');
							if (delim > 0){
								var key = line.Substring(0, delim);
								var value = line.Substring(delim + 1, line.Length - delim - 1);
								response[key] = value;
							}
						}
					}

					// A blank line with no headers collected, or headers without Content-Length,
					// is read past and no message is queued.
					if (response.Count == 0) continue;
					if (!response.TryGetValue("Content-Length", out var lengthString)) continue;
					var length = int.Parse(lengthString);
					// Content-Length is counted in chars here; the body comes back shorter if the
					// stream ends first.
					var body = ReadChars(connReader, length);
					messageQueue.Enqueue(new Message(response, body));
					Monitor.Enter(MessageLock);
					// Wakes QueueReader early from its 500 ms wait.
					Monitor.PulseAll(MessageLock);
					Monitor.Exit(MessageLock);
				}
				if (pingDebugEnabled) Log.LogOkLowLevel(logId, $"We left inner while loop at : {DateTime.UtcNow} in UTC time.");
			}catch (Exception e){
				Log.LogExceptionLowLevel(logId, "Exception happen while in the listener", e);
				OnConnectionChanged();
				Disconnect();
			}
		}

		/// <summary>
		/// Reads in chunks of at most 512 chars and stops early when Read returns 0. A length of
		/// 1200 takes reads of 512, 512 and 176.
		/// </summary>
		private string ReadChars(StreamReader reader, int chars){
			var result = "";
			var total = 0;
			while (total < chars){
				var read = reader.Read(buffer, 0, Math.Min(buffer.Length, chars - total));
				if (read <= 0) break;
				total += read;
				result += new string(buffer, 0, read);
			}
			return result;
		}
		
		private void Pong(){
			Monitor.Enter(OutboundLock);
			try{
				connectionWriter.WriteLine("pong");
				if (pingDebugEnabled) Log.LogOkLowLevel(logId, $"Pong sent to CM at: {DateTime.UtcNow} in UTC time.");
			}catch (Exception e){
				Log.LogExceptionLowLevel(logId, "Exception happen while sending pong", e);
				if (connection != null && !connection.Connected){
					OnConnectionChanged();
					Disconnect();
				}
			}
			Monitor.Exit(OutboundLock);
		}

		// Opt-in debugging for the special case where the client software sits open,
		// but doesn't actually process anything, both sides.
		bool pingDebugEnabled = false;
		/// <summary>
		/// Runs while the connection field is non-null and the captured socket is connected. When
		/// the queue is empty it checks the silence timeout and then waits up to 500 ms or until
		/// Listen pulses.
		/// </summary>
		void QueueReader(){
			Thread.CurrentThread.Name = "GateKeeperConnectionQueueReader";
			var conn = connection;
			var crypt = crypto;
			while (connection != null && conn.Connected){
				if(messageQueue.TryDequeue(out var message)){ // This enqueue and dequeue pair is used for thread safe message handling.
					byte[] encryptedBytes = null;

					if (message.Encrypted){
						encryptedBytes = crypt.Decrypt(message.Body);
						// A body that fails to decrypt goes to the Error event as received, and
						// the message is dropped.
						if (encryptedBytes == null){
							OnError(message.RequestId, message.Body);
							continue;
						}
					}
					
					string body;
					// Encrypted bodies on a plain link are always unzipped, since both sides
					// compress before encrypting. An unencrypted gzip body is base64-decoded
					// first, and a failed unzip falls back to the raw body.
					if (message.Compressed || (message.Encrypted && _skipSsl)){
						try{
							if (encryptedBytes == null) encryptedBytes = Convert.FromBase64String(message.Body);
							body = crypt.Unzip(encryptedBytes);
						}catch (Exception e){
							Log.LogExceptionLowLevel(logId, "Excpetion caught while decompressing message; " + (encryptedBytes ?? null), e);
							body = message.Body;
						}
					}else{
						body = message.Body;
					}
					
					// Matches the Request-Id -10 written by SendLogin. The two known refusal texts
					// go to Error with the undecoded body. Any parse exception disconnects.
					if (message.RequestId == -10) //-10==Login message
					{
						try{
							if (body.StartsWith("Could not check out license for user") || body.StartsWith("Could not authorize user. Please use format: user@joe.com")){
								OnError(message.RequestId, message.Body);
								continue;
							}
							if (HandleLogin(body)){
								if (sslStream != null){
									sslStream.WriteTimeout = 60000;
									sslStream.ReadTimeout  = 60000;
								}
							}
						}catch (Exception e){
							Log.LogExceptionLowLevel(logId, "Excpetion caught while parson json. Message: " + (body ?? ""), e);
							OnConnectionChanged();
							Disconnect();
						}
					}else{
						try{
							OnMessage(message.RequestId, body);
						}catch (Exception e){
							Console.WriteLine(e);
							Log.LogExceptionLowLevel(logId, "Exception happen while in queue reader", e);
							if (!conn.Connected){
								OnConnectionChanged();
								Disconnect();
							}
						}
					}
				}else{
					if ((DateTime.UtcNow - lastMessage).TotalSeconds > pingpongTimeout){
						Log.LogWarningMiddleLevel(logId, $"No message in the past {pingpongTimeout} seconds, connection must be lost.");
						// Sets connection to null unless a Connect is running, which ends this
						// loop on its next check.
						Disconnect();
					}
					Monitor.Enter(MessageLock);
					Monitor.Wait(MessageLock, 500);
					Monitor.Exit(MessageLock);
				}
			}
		}

		/// <summary>
		/// Returns true only when authorization holds both token and uid. A missing token sets
		/// LicenseExpiration to MaxValue. The token is kept even if uid is missing. capabilities
		/// and config are passed to LoggedIn only if at least one is present.
		/// </summary>
		bool HandleLogin(string message){
			bool result = false;
			var json = JObject.Parse(message);
			JObject authorization = null;

			authorization = json["authorization"] as JObject;
			if (authorization != null){
				JToken temptoken;
				if (authorization.TryGetValue("token", out temptoken)){
					this.token = temptoken.ToString();
					if (authorization.TryGetValue("license_expiration", out var expirationDateToken)){
						//parse string input like 2018-06-01T00:59:59Z into DateTime object
						LicenseExpiration = expirationDateToken.ToObject<DateTime>();
					}
					if (authorization.TryGetValue("uid", out expirationDateToken)){
						Dn = authorization["uid"].ToString();
						if (authorization.TryGetValue("version", out var versionToken)){
							ClientManagerVersion = authorization["version"]?.ToString();
						}
						OnConnectionChanged();
					}
					else{
						return false;
					}

					// Handle server specific configs sent
					var serverConfigs = new JObject();
					if(authorization.TryGetValue("capabilities", out var serverCapabilities)){
						serverConfigs.Add("capabilities", serverCapabilities);
					}
					if (authorization.TryGetValue("config", out var serverConfig)){
						serverConfigs.Add("config", serverConfig);
					}
					if(serverConfigs.HasValues){
						OnLoggedIn(serverConfigs);
					}

					result = true;
				}
				else{
					LicenseExpiration = DateTime.MaxValue;
				}
			}
			return result;
		}

		private void connection_Closed(object sender, EventArgs e){
			OnConnectionChanged();
		}

		private bool lastBroadcastConnected = false;
		/// <summary>
		/// &amp;&amp; binds tighter than ||, so the event fires when a live connection's state
		/// differs from the last broadcast, or when connection became null after a broadcast of
		/// true. For example, with last false and a connected socket it fires once and records
		/// true, and an immediate repeat call does nothing.
		/// </summary>
		protected virtual void OnConnectionChanged(){
			if(connection != null && lastBroadcastConnected != connection.Connected || (lastBroadcastConnected && connection == null)){
				if(connection == null)
					lastBroadcastConnected = false;
				else
					lastBroadcastConnected = connection.Connected;
				ConnectionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The null-conditional call makes having no subscribers harmless; subclasses may override.
		/// </summary>
		protected virtual void OnMessage(long id, string message){
			Message?.Invoke(id, message);
		}

		protected virtual void OnError(long id, string message){
			Error?.Invoke(id, message);
		}

		protected virtual void OnLoggedIn(JObject json){
			LoggedIn?.Invoke(json);
		}
	}
}
