// Stand-in for the NLog Elasticsearch target (package NLog.Targets.ElasticSearch, not served):
// the members 033 Brivevan.Common.NLogConfiguration sets. It writes each log event as one
// document through Elasticsearch's bulk API at Uri (first node of a comma-separated list).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using NLog.Config;
using NLog.Layouts;

namespace NLog.Targets.ElasticSearch
{
    [Target("ElasticSearch")]
    public class ElasticSearchTarget : TargetWithLayout
    {
        public string Uri { get; set; } = "http://localhost:9200";
        /// <summary>
        /// In this stub, ConnectionStringName, DisablePing and ElasticsearchSerializer are accepted
        /// but never read.
        /// </summary>
        public string ConnectionStringName { get; set; }
        public bool DisableAutomaticProxyDetection { get; set; }
        public bool DisablePing { get; set; }
        public Layout DocumentType { get; set; }
        public object ElasticsearchSerializer { get; set; }
        public bool EnableHttpCompression { get; set; }
        public string ExcludedProperties { get; set; }
        [ArrayParameter(typeof(Field), "field")]
        public IList<Field> Fields { get; set; } = new List<Field>();
        public bool IncludeAllProperties { get; set; }
        public Layout Index { get; set; } = "logstash-${date:format=yyyy.MM.dd}";
        public string Password { get; set; }
        public Layout Pipeline { get; set; }
        public bool RequireAuth { get; set; }
        public string Username { get; set; }

        /// <summary>
        /// Each event is sent at once in its own bulk request, while the library's target gathers
        /// events into batches.
        /// </summary>
        protected override void Write(LogEventInfo logEvent)
        {
            var document = new Dictionary<string, object>
            {
                ["@timestamp"] = logEvent.TimeStamp.ToUniversalTime(),
                ["level"] = logEvent.Level.Name,
                ["message"] = RenderLogEvent(Layout, logEvent),
            };
            if (logEvent.Exception != null)
                document["exception"] = logEvent.Exception.ToString();
            foreach (Field field in Fields)
                document[field.Name] = Convert.ChangeType(RenderLogEvent(field.Layout, logEvent), field.LayoutType ?? typeof(string));
            if (IncludeAllProperties && logEvent.HasProperties)
            {
                var excluded = (ExcludedProperties ?? "").Split(',').Select(p => p.Trim());
                foreach (var property in logEvent.Properties)
                    if (!excluded.Contains(property.Key.ToString()) && !document.ContainsKey(property.Key.ToString()))
                        document[property.Key.ToString()] = property.Value;
            }

            var action = new Dictionary<string, object> { ["_index"] = RenderLogEvent(Index, logEvent).ToLowerInvariant() };
            if (DocumentType != null) action["_type"] = RenderLogEvent(DocumentType, logEvent);
            if (Pipeline != null) action["pipeline"] = RenderLogEvent(Pipeline, logEvent);
            string body = JsonConvert.SerializeObject(new { index = action }) + "\n" + JsonConvert.SerializeObject(document) + "\n";

            // Only the first node in Uri is ever contacted, while the library spreads requests
            // over all the nodes listed.
            var request = (HttpWebRequest)WebRequest.Create(Uri.Split(',')[0].Trim().TrimEnd('/') + "/_bulk");
            request.Method = "POST";
            request.ContentType = "application/x-ndjson";
            if (DisableAutomaticProxyDetection) request.Proxy = null;
            if (EnableHttpCompression) request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (RequireAuth)
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (Stream stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            using (request.GetResponse()) { }
        }
    }

    [NLogConfigurationItem]
    public class Field
    {
        [RequiredParameter]
        public string Name { get; set; }
        [RequiredParameter]
        public Layout Layout { get; set; }
        public Type LayoutType { get; set; } = typeof(string);
    }
}
