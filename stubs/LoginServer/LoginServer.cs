// Stand-in for the game's sign-in web service (the PHP pages LoginUtil posts to and reads; not available
// here): a plain HTTP/1.1 server on 127.0.0.1 (ephemeral port) that records each request and answers
// with what the run queued for its path, in order; a path with nothing queued gets 404. The web player's
// page host (WebLoader's downloads) is served the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class LoginServer : IDisposable
{
	public sealed class Request
	{
		public string Method;
		public string Path;
		public string Body;
		// The fields of a form post (application/x-www-form-urlencoded), decoded.
		public Dictionary<string, string> Form = new Dictionary<string, string>();
	}

	readonly TcpListener listener;
	readonly Dictionary<string, Queue<KeyValuePair<int, byte[]>>> answers = new Dictionary<string, Queue<KeyValuePair<int, byte[]>>>();
	readonly List<Request> requests = new List<Request>();

	public LoginServer()
	{
		listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(Serve) { IsBackground = true, Name = "LoginServer" }.Start();
	}

	public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

	// The base address, e.g. "http://127.0.0.1:40123" (append a path such as "/login.php").
	public string Url { get { return "http://127.0.0.1:" + Port; } }

	// Queues one answer for a path; each request to that path takes the next one.
	public void Answer(string path, int status, string body)
	{
		Answer(path, status, Encoding.UTF8.GetBytes(body));
	}

	public void Answer(string path, int status, byte[] body)
	{
		lock (answers)
		{
			Queue<KeyValuePair<int, byte[]>> q;
			if (!answers.TryGetValue(path, out q)) answers[path] = q = new Queue<KeyValuePair<int, byte[]>>();
			q.Enqueue(new KeyValuePair<int, byte[]>(status, body));
		}
	}

	// The requests received so far, in order (a copy).
	public List<Request> Requests(string path)
	{
		lock (requests) return requests.FindAll(r => path == null || r.Path == path);
	}

	void Serve()
	{
		while (true)
		{
			TcpClient client;
			try { client = listener.AcceptTcpClient(); }
			catch (Exception) { return; }
			ThreadPool.QueueUserWorkItem(_ => Handle(client));
		}
	}

	void Handle(TcpClient client)
	{
		using (client)
		{
			try
			{
				NetworkStream stream = client.GetStream();
				Request req = Read(stream);
				if (req == null) return;
				KeyValuePair<int, byte[]> answer = new KeyValuePair<int, byte[]>(404, Encoding.UTF8.GetBytes("no answer for " + req.Path));
				lock (answers)
				{
					Queue<KeyValuePair<int, byte[]>> q;
					if (answers.TryGetValue(req.Path, out q) && q.Count > 0) answer = q.Dequeue();
				}
				lock (requests) requests.Add(req);
				byte[] body = answer.Value;
				string head = "HTTP/1.1 " + answer.Key + " " + (answer.Key < 400 ? "OK" : answer.Key == 404 ? "Not Found" : "Error") +
					"\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
				byte[] h = Encoding.ASCII.GetBytes(head);
				stream.Write(h, 0, h.Length);
				stream.Write(body, 0, body.Length);
			}
			catch (IOException) { }
		}
	}

	static Request Read(Stream s)
	{
		string line = ReadLine(s);
		if (string.IsNullOrEmpty(line)) return null;
		string[] parts = line.Split(' ');
		Request req = new Request { Method = parts[0] };
		string target = parts.Length > 1 ? parts[1] : "/";
		int q = target.IndexOf('?');
		req.Path = q < 0 ? target : target.Substring(0, q);
		int length = 0;
		while (!string.IsNullOrEmpty(line = ReadLine(s)))
		{
			int colon = line.IndexOf(':');
			if (colon > 0 && line.Substring(0, colon).Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
				length = int.Parse(line.Substring(colon + 1).Trim());
		}
		byte[] body = new byte[length];
		for (int read = 0, n; read < length; read += n)
			if ((n = s.Read(body, read, length - read)) <= 0) break;
		req.Body = Encoding.UTF8.GetString(body);
		foreach (string pair in req.Body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
		{
			int eq = pair.IndexOf('=');
			string k = eq < 0 ? pair : pair.Substring(0, eq), v = eq < 0 ? "" : pair.Substring(eq + 1);
			req.Form[WebUtility.UrlDecode(k)] = WebUtility.UrlDecode(v);
		}
		return req;
	}

	static string ReadLine(Stream s)
	{
		StringBuilder sb = new StringBuilder();
		int b;
		while ((b = s.ReadByte()) >= 0 && b != '\n')
			if (b != '\r') sb.Append((char)b);
		return b < 0 && sb.Length == 0 ? null : sb.ToString();
	}

	public void Dispose()
	{
		listener.Stop();
	}
}
