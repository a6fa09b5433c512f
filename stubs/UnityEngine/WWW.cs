// Stand-in for Unity's WWW and WWWForm: a real HTTP POST of the form. The host and port come from
// the WWW_HOST setting (an environment variable, "host:port"); unset, the loopback address. The
// host named in a URL is never contacted.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

    public class WWWForm {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
        public void AddField(string fieldName, int value) => AddField(fieldName, value.ToString());
    }

    public class WWW {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task request;

        public WWW(string url, WWWForm form) {
            var target = new UriBuilder(url) { Host = "127.0.0.1" };
            string setting = Environment.GetEnvironmentVariable("WWW_HOST");
            if (!string.IsNullOrEmpty(setting)) {
                var host = new Uri("http://" + setting);
                target.Host = host.Host;
                target.Port = host.Port;
            }
            request = Post(target.Uri, new FormUrlEncodedContent(form.fields));
        }

        public bool isDone => request.IsCompleted;
        public string error { get; private set; }
        public string text { get; private set; } = "";

        async Task Post(Uri target, HttpContent content) {
            try {
                using HttpResponseMessage response = await client.PostAsync(target, content);
                text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            } catch (Exception e) {
                error = e.Message;
            }
        }
    }
}
