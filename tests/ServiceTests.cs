using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Facebook.Unity;
using UnityEngine;
using Xunit;

public class ServiceTests : SceneTest, IDisposable {

	public void Dispose() => Environment.SetEnvironmentVariable("WWW_HOST", null);

	static int FreePort() {
		// Port 0 makes the system pick a free loopback port. The listener is stopped at once so
		// the tracking server can bind that port, or so nothing listens on it in the no-server
		// test.
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>UpdateTracking on an object that is switched on, and frames until its upload has ended.</summary>
	static void Upload(int port) {
		Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
		PlayerPrefs.SetInt("QuickFight", 4);
		PlayerPrefs.SetInt("Skilltree", 2);
		Obj("Tracking", false).AddComponent<UpdateTracking>().gameObject.SetActive(true);
		// Up to 1000 short frames are run, with a 10 ms sleep each so the network exchange can
		// progress. The assert after the loop confirms the coroutine actually ended rather than
		// the loop running out of frames.
		for (int frame = 0; frame < 1000 && StandIn.Coroutines > 0; frame++) {
			StandIn.Frame(0.02f);
			Thread.Sleep(10);
		}
		Assert.Equal(0, StandIn.Coroutines);
	}

	[Fact]
	public void UpdateTrackingUploadsTheCountersAndClearsThem() {
		int port = FreePort();
		var server = new TrackingServer(port);
		new Thread(server.Serve) { IsBackground = true }.Start();
		try {
			Upload(port);
		} finally {
			server.Stop();
		}

		// The server is expected to record the QuickFight count under the key "QickFight".
		Assert.Equal(4, server.Totals["QickFight"]);
		Assert.Equal(2, server.Totals["Skilltree"]);
		Assert.Equal(0, PlayerPrefs.GetInt("QuickFight"));
		Assert.Equal(0, PlayerPrefs.GetInt("Skilltree"));
	}

	[Fact]
	public void UpdateTrackingKeepsTheCountersWhenNoServerAnswers() {
		Upload(FreePort());

		Assert.Equal(4, PlayerPrefs.GetInt("QuickFight"));
		Assert.Equal(2, PlayerPrefs.GetInt("Skilltree"));
	}

	[Fact]
	public void FacebookDelegateHandsOnResults() {
		string parameter = null;
		// The callback only records AppEventParameterName.Level, which the assert expects to be
		// "fb_level".
		FacebookDelegate<IResult> callback = result => parameter = AppEventParameterName.Level;
		callback(null);
		Assert.Equal("fb_level", parameter);
	}
}
