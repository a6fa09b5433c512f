// Stand-in for the usage-counter endpoint that UpdateTracking posts to (/Bigupload.php), which
// can't be had: a small replacement on a loopback port. It takes the sixteen counters under the
// names UpdateTracking sends, adds them to running totals kept while it runs, and answers 200 with
// the totals, one "name=total" a line. Anything else gets an error status.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

public class TrackingServer {
	public static readonly string[] Counters = {
		"StartCareer", "StartQuickFight", "StartTournament", "WatchAndEarn", "QickFight", "Tournament", "Career", "Customization",
		"Tutorial", "Options", "Store", "Train", "Club", "BuyNow", "GYM", "Skilltree" };

	public readonly Dictionary<string, long> Totals = Counters.ToDictionary(name => name, name => 0L);
	readonly HttpListener listener = new HttpListener();

	public TrackingServer(int port) {
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
	}

	/// <summary>Answers requests until Stop.</summary>
	public void Serve() {
		try {
			while (true) Answer(listener.GetContext());
		} catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException) {
		}
	}

	public void Stop() => listener.Close();

	void Answer(HttpListenerContext context) {
		HttpListenerRequest request = context.Request;
		int status = 200;
		string answer;
		if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/Bigupload.php") {
			status = 404;
			answer = "not found";
		} else {
			var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
			var counts = new Dictionary<string, long>();
			foreach (string name in Counters) {
				if (long.TryParse(form[name], out long count)) counts[name] = count;
			}
			if (counts.Count < Counters.Length) {
				status = 400;
				answer = "expected the counters " + string.Join(", ", Counters);
			} else {
				lock (Totals) {
					foreach (string name in Counters) Totals[name] += counts[name];
					answer = string.Join("\n", Counters.Select(name => name + "=" + Totals[name]));
				}
			}
		}
		byte[] body = Encoding.UTF8.GetBytes(answer);
		context.Response.StatusCode = status;
		context.Response.OutputStream.Write(body, 0, body.Length);
		context.Response.Close();
	}

	static void Main(string[] args) {
		int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
		var server = new TrackingServer(port);
		Console.WriteLine("Tracking server on http://127.0.0.1:" + port + "/Bigupload.php");
		server.Serve();
	}
}
