// Stand-in for the game's statistics server: listens on this machine and keeps each form posted to it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public class StatisticsCollector
{
	private static StatisticsCollector instance;

	private readonly HttpListener listener = new HttpListener();
	private readonly List<Dictionary<string, string>> forms = new List<Dictionary<string, string>>();

	// Told of each form as it arrives, on the listener's thread.
	public event Action<Dictionary<string, string>> Received;

	public static StatisticsCollector Instance
	{
		get { return instance ?? (instance = new StatisticsCollector()); }
	}

	public string Url { get; private set; }

	private StatisticsCollector()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Url = "http://localhost:" + port + "/collect/";
		listener.Prefixes.Add(Url);
		listener.Start();
		Task.Run(Listen);
	}

	public Dictionary<string, string>[] Forms
	{
		get
		{
			lock (forms) {
				return forms.ToArray();
			}
		}
	}

	private async Task Listen()
	{
		while (listener.IsListening) {
			HttpListenerContext context = await listener.GetContextAsync();
			string body;
			using (StreamReader reader = new StreamReader(context.Request.InputStream)) {
				body = reader.ReadToEnd();
			}
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)) {
				string[] parts = pair.Split(new[] { '=' }, 2);
				form[WebUtility.UrlDecode(parts[0])] = parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : "";
			}
			lock (forms) {
				forms.Add(form);
			}
			context.Response.StatusCode = 200;
			context.Response.Close();
			Received?.Invoke(form);
		}
	}
}
