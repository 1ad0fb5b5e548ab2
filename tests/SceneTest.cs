using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scene with a new persistent folder and reads what the game logs
public abstract class SceneTest {
	readonly StringWriter log = new StringWriter();
	
	protected SceneTest () {
		// A new folder per test, so PlayerPrefs start empty, with no coins or first-time flag
		// saved.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		Console.SetOut(log);
	}
	
	protected static void Load () {
		Example.BuildScene();
		Scene.Load();
	}
	
	protected string Log => log.ToString();
	protected int LogCount (string text) => Regex.Matches(Log, Regex.Escape(text)).Count;
	protected static MyScreensLoader Screens => GameObject.Find("GameManager").GetComponent<MyScreensLoader>();
	protected static T InScene<T> () => GameObject.Find("UI Root").GetComponentInChildren<T>();
	/// <summary>
	/// OnClick goes to the button and its active descendants, where a UIEventListener forwards it
	/// to onClick.
	/// </summary>
	protected static void Click (GameObject button) => button.BroadcastMessage("OnClick");
}

// The ad server stand-in, started on a free 127.0.0.1 port for the tests that need it
public sealed class AdServer : IDisposable {
	readonly Process process;
	readonly int port = FreePort();
	public string Url => "http://127.0.0.1:" + port;
	
	public AdServer () {
		string folder = AppContext.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine("stubs", "AdServer", "bin"));
		ProcessStartInfo start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(folder, "AdServer.dll")}\" --urls {Url}");
		start.Environment["Logging__LogLevel__Default"] = "Warning";
		process = Process.Start(start);
		// Waits up to 300 tries, 100 ms apart, for the port to accept a connection.
		for (int i = 0; i < 300; i++) {
			try { using TcpClient client = new TcpClient(); client.Connect(IPAddress.Loopback, port); return; }
			catch (SocketException) { Thread.Sleep(100); }
		}
	}
	
	public static int FreePort () {
		// Port 0 lets the system pick a free port, which is read and then released.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}
	
	public void Dispose () => process.Kill(true);
}
