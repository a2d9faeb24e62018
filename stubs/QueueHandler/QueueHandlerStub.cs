/*
 * Stand-in for the mail and social queue handlers, the maker's HTTP services that hold the mails
 * and social-media posts of the contact-centre queues: it answers 025's MailTransporter
 * (POST /brivevan/reademailthreadedhandler/ and /brivevan/reademailhandler/ fetch, POST
 * /brivevan/sendemailhandler/ send; XmlSerializer SwitchMailMessage documents with the MIME
 * message as base64) and 022's SocialTransporter (POST /GetFeed and /ReplyFeed; DataContract
 * SocialMediaEntity documents). It reads no mailbox or social network: the queues are folders of
 * a spool directory that whoever stands for the outside world fills,
 *   SPOOL/mail/<queue>/<uid>.eml          a mail of the queue, fetched by queue and uid
 *   SPOOL/social/<queue>/<zytag>.xml      a post of the queue (a SocialMediaEntity document)
 * and what the agents send is kept beside them, in SPOOL/mail/<queue>/sent/<messageId>-<n>.eml and
 * SPOOL/social/<queue>/sent/<zytag>-<n>.xml. Unknown queues, mails and posts get 404.
 * Start: mono bin/QueueHandlerStub.exe <port> <spool directory>   (one instance serves both)
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.QueueHandler{
	public static class QueueHandlerStub{
		private class Refusal : Exception{
			public readonly HttpStatusCode Status;
			public Refusal(HttpStatusCode status, string message) : base(message){ Status = status; }
		}

		private static readonly object sync = new object();
		private static string spool;

		public static void Main(string[] args){
			spool = Path.GetFullPath(args[1]);
			Directory.CreateDirectory(Path.Combine(spool, "mail"));
			Directory.CreateDirectory(Path.Combine(spool, "social"));
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			Console.WriteLine("Queue handler stand-in listening on 127.0.0.1:" + args[0] + ", spool " + spool);
			while (true){
				var context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Answer(context));
			}
		}

		private static void Answer(HttpListenerContext context){
			var status = HttpStatusCode.OK;
			string text;
			try{
				XElement request;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) request = XElement.Parse(reader.ReadToEnd());
				lock (sync) text = Handle(context.Request.Url.AbsolutePath, request);
			}catch (Refusal e){
				status = e.Status;
				text = e.Message;
			}catch (Exception e){
				status = HttpStatusCode.BadRequest;
				text = e.Message;
			}
			Console.WriteLine("{0} {1}", context.Request.Url.AbsolutePath, (int)status);
			var bytes = new UTF8Encoding(false).GetBytes(text);
			context.Response.StatusCode = (int)status;
			context.Response.ContentType = "application/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		private static string Handle(string path, XElement request){
			switch (path){
				case "/brivevan/reademailthreadedhandler/":
				case "/brivevan/reademailhandler/":
					var mail = Existing(Path.Combine(Queue("mail", Value(request, "Queue")), Name(Value(request, "Uid")) + ".eml"));
					return new XElement("SwitchMailMessage",
						new XElement("MessageId", Value(request, "MessageId")),
						new XElement("Uid", Value(request, "Uid")),
						new XElement("MimeMessage", Convert.ToBase64String(File.ReadAllBytes(mail))),
						new XElement("Queue", Value(request, "Queue"))).ToString();
				case "/brivevan/sendemailhandler/":
					var mime = Convert.FromBase64String(Value(request, "MimeMessage") ?? throw new Refusal(HttpStatusCode.BadRequest, "No MimeMessage"));
					File.WriteAllBytes(Sent(Queue("mail", Value(request, "Queue")), Value(request, "MessageId"), ".eml"), mime);
					return "OK";
				case "/GetFeed":
					return File.ReadAllText(Existing(Post(request)));
				case "/ReplyFeed":
					if (string.IsNullOrEmpty(Value(request, "Message"))) throw new Refusal(HttpStatusCode.BadRequest, "No Message");
					Existing(Post(request));
					var reply = request.ToString();
					File.WriteAllText(Sent(Queue("social", Value(request, "Queuename")), Value(request, "Zytag"), ".xml"), reply);
					return reply;
			}
			throw new Refusal(HttpStatusCode.NotFound, "Not served: " + path);
		}

		private static string Value(XElement request, string name){
			return request.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
		}

		/// <summary>A name from a request may only name a file of its own folder.</summary>
		private static string Name(string name){
			if (string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name == "." || name == "..")
				throw new Refusal(HttpStatusCode.BadRequest, "Bad name: " + name);
			return name;
		}

		private static string Queue(string kind, string queue){
			return Existing(Path.Combine(spool, kind, Name(queue)));
		}

		private static string Existing(string path){
			if (!File.Exists(path) && !Directory.Exists(path)) throw new Refusal(HttpStatusCode.NotFound, "Not found: " + path.Substring(spool.Length));
			return path;
		}

		private static string Post(XElement request){
			return Path.Combine(Queue("social", Value(request, "Queuename")), Name(Value(request, "Zytag")) + ".xml");
		}

		private static string Sent(string queue, string id, string extension){
			var folder = Directory.CreateDirectory(Path.Combine(queue, "sent")).FullName;
			var n = 1;
			while (File.Exists(Path.Combine(folder, Name(id) + "-" + n + extension))) n++;
			return Path.Combine(folder, id + "-" + n + extension);
		}
	}
}
