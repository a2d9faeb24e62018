/*
 * Stand-in for the sign-in servers of the ZyDesk login: the identity provider
 * (ConfInterfaces.identityServerAddress) and the authentication server
 * (ConfInterfaces.AuthenticationServerAddress) that LoginData.LoginUser calls through
 * ZydeskUserIdentifier.AuthenticateLogin. A sign-in service is not rebuilt: it accepts a user
 * whose address is in ZYDB (zydesk_user joined to usr_workset on smtp_address, as LoginData reads
 * users) and refuses an empty or unknown name; the password is not checked. It answers the token
 * call of the tree's token-server client (049 Brivevan.Common.Utilities.Security.Authenticator):
 * POST <address>/token?grant_type=password&...&username=U&password=P (or the same as a form body)
 * gets 200 and a token result, or 401 and an error result.
 * Start: mono bin/IdentityStub.exe <port> "<connection string of ZYDB>"   (port 0 picks a free one)
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Stubs.Identity{
	public static class IdentityStub{
		public static void Main(string[] args){
			var port = int.Parse(args[0]);
			if (port == 0){
				var free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				port = ((IPEndPoint)free.LocalEndpoint).Port;
				free.Stop();
			}
			var listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			listener.Start();
			Console.WriteLine("Identity stand-in listening on 127.0.0.1:" + port);
			while (true){
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => {
					try{
						Answer(context, args[1]);
					}catch (Exception e){
						Console.WriteLine("Request dropped: " + e.Message);
					}
				});
			}
		}

		private static void Answer(HttpListenerContext context, string connectionString){
			var request = context.Request;
			var values = HttpUtility.ParseQueryString(request.Url.Query);
			if (request.HasEntityBody){
				using (var body = new StreamReader(request.InputStream)) values.Add(HttpUtility.ParseQueryString(body.ReadToEnd()));
			}
			JObject result;
			try{
				if (!request.Url.AbsolutePath.TrimEnd('/').EndsWith("token")){
					context.Response.StatusCode = 404;
					result = Error("not_found", request.Url.AbsolutePath);
				}else if (string.IsNullOrEmpty(values["username"]) || !Exists(connectionString, values["username"])){
					context.Response.StatusCode = 401;
					result = Error("invalid_grant", "Unknown user: " + values["username"]);
				}else{
					result = Token(values);
				}
			}catch (Exception e){
				context.Response.StatusCode = 500;
				result = Error("server_error", e.Message);
			}
			var bytes = Encoding.UTF8.GetBytes(result.ToString());
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static bool Exists(string connectionString, string smtpAddress){
			using (var connection = new SqlConnection(connectionString))
			using (var command = new SqlCommand("SELECT COUNT(*) FROM zydesk_user z INNER JOIN usr_workset u ON z.usr_dn = u.dn WHERE u.smtp_address = @smtp", connection)){
				command.Parameters.AddWithValue("@smtp", smtpAddress);
				connection.Open();
				return Convert.ToInt32(command.ExecuteScalar()) > 0;
			}
		}

		private static JObject Token(NameValueCollection values){
			var token = new JObject{
				{"token_type", "bearer"},
				{"access_token", Guid.NewGuid().ToString("N")},
				{"refresh_token", Guid.NewGuid().ToString("N")},
				{"email", values["username"]},
				{"expires_in", 3600},
				{"tenantID", 0}
			};
			if (values["scope"] != null) token.Add("scope", values["scope"]);
			return token;
		}

		private static JObject Error(string error, string description){
			return new JObject{{"error", error}, {"error_description", description}};
		}
	}
}
