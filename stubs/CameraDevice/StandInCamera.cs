// Stand-in for a network camera: a small HTTP server on a loopback port, used in place of a real
// camera by tries and tests. It is not a camera: it keeps a few values as state and answers the
// camera CGIs from that state and from the requests.
//
// What it speaks
//  * Authentication: when AuthType is "1", every request needs the user and password, by Basic
//    (AuthMethod "1") or Digest, MD5, qop=auth (AuthMethod "2"); otherwise 401 with the challenge.
//    AuthType "0" means no password protection.
//  * Replies of the settings pages are lines "key=value" (CRLF):
//      GET  /cgi-bin/setdata            auth_type, auth_method
//      GET  /cgi-bin/getinfo            name, ver, mac, mprid, fidkey, kmskey (key or "NotRegistered")
//    POST /cgi-bin/reg_user  (form; user=1|0 turns the service user on|off)
//      reply lines "user_auth: <AuthType>" and "auth_method: <AuthMethod>".
//  * Files (firmware images and application packages) begin with one ASCII header line ending
//    in LF: "FIRMWARE <version>" or "APPLICATION <funcId> <name>"; the rest is data.
//    POST /cgi-bin/upload (multipart: file part "pics", "initial" 0|1) keeps the file in
//      UploadFolder; a FIRMWARE file sets Version, an APPLICATION file installs the application;
//      initial=1 clears the registration keys. Then the camera is away (every request is
//      refused with 503) for RebootMs.
//    POST /cgi-bin/adam_install.cgi (multipart: "methodName"=installApplication, file part
//      "applicationPackage") installs an APPLICATION file, then is away for RebootMs.
//  * POST /cgi-bin/adam.cgi (form, methodName=...) answers JSON:
//      getCameraId                  {"cameraId":"<MprId>"}
//      getApplicationList           {"appCount":"n","appList":[{"installId":"i","funcId":"f","name":"x","state":"running"},...]}
//      getCameraInfo                {"model":"<Name>","firmwareVersion":"<Version>","capability":"<Capability>"}
//      getRegistrationKeyList       {"regKeyList":[{"funcId":"f","regInfo":{"key":"K","state":"1"}},...]}
//      addRegistrationKey&key=K     the key goes under the funcId of the last installed
//                                   application, or "-1" when none is installed
//      removeRegistrationKey&key=K, stopApplication&installId=i, uninstallApplication&installId=i
//    A refusal is HTTP 500 with {"faultCode":"n","faultString":"..."}: 1 bad key, 2 key already
//    registered, 3 key not registered, 4 no such application, 5 unknown method, 6 bad package.
//  * POST /cgi-bin/set_kmskey (func=1|2&key=K: Fid key | KMS key), /cgi-bin/del_kmskey (func=1|2).
//  * GET /cgi-bin/cam_evr?mode=re&... answers <script>var sData = "XXXX";</script>, "0000" when the
//    last upload was applied, "5AA5" when it held no valid header.
//  * GET /cgi-bin/initial?cmd=html counts InitialCount and is away for RebootMs.
//  * getinfo also answers serial=<Serial>. For the system set-up (text "key=value" lines, ch is an
//    encoder channel, 0 the common part):
//      GET  /cgi-bin/sdstatus            sd=<SdStatus>, account=1
//      GET  /cgi-bin/getsetting?ch=n     the settings text last stored for ch (empty at first)
//      POST /cgi-bin/setsetting?ch=n     stores the body as the settings text of ch; the user that
//                                        it registers (Values[6].UserName / .Password) is accepted
//                                        from then on besides UserName / Password
//      GET  /cgi-bin/snapshot?size=WxH   a W x H PNG image (160 x 120 when size is not WxH)
//  * Search and change of address: UDP, see SearchResponder.cs. The device listens on Address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Stubs.CameraDevice
{
	/// <summary>
	///     Stand-in camera: Start/Stop and the state it answers from.
	/// </summary>
	public class StandInCamera
	{
		/// <summary>An installed application.</summary>
		public class Application
		{
			public string InstallId;
			public string FuncId;
			public string Name;
			public bool Running = true;
		}

		private const string REALM = "camera";
		private HttpListener m_listener;
		private Thread m_thread;
		private DateTime m_awayUntil = DateTime.MinValue;
		private int m_nNextInstallId = 1;
		private readonly HashSet<string> m_nonces = new HashSet<string>();
		private readonly object m_lock = new object();

		public int Port { get; private set; }
		public string UserName { get; set; } = "admin";
		public string Password { get; set; } = "password";
		/// <summary>"1": password protection on, "0": off.</summary>
		public string AuthType { get; set; } = "1";
		/// <summary>"1": Basic, "2": Digest.</summary>
		public string AuthMethod { get; set; } = "1";
		public bool ServiceUser { get; set; }
		public string Name { get; set; } = "CAM-100";
		public string Version { get; set; } = "1.00";
		public string Mac { get; set; } = "00-80-45-00-00-01";
		public string Serial { get; set; } = "SN0001";
		public string SdStatus { get; set; } = "1";
		/// <summary>Loopback address it listens on; a change of address by MAC moves it.</summary>
		public string Address { get; set; } = "127.0.0.1";
		public string Mask { get; set; } = "255.0.0.0";
		public string Gateway { get; set; } = "0.0.0.0";
		/// <summary>Settings text per channel ("0" is the common part).</summary>
		public Dictionary<string, string> Settings { get; } = new Dictionary<string, string>();
		/// <summary>Kind answered to searches: "cam" or "rec".</summary>
		public virtual string Kind { get { return "cam"; } }
		public string MprId { get; set; } = "0123456789ABCDEF";
		public string FidKey { get; set; } = string.Empty;
		public string KmsKey { get; set; } = string.Empty;
		public string Capability { get; set; } = "kms";
		public int RebootMs { get; set; } = 3000;
		public string UploadFolder { get; set; } = Path.Combine(Path.GetTempPath(), "CameraDeviceUploads");
		public List<Application> Applications { get; } = new List<Application>();
		/// <summary>Registration keys as (funcId, key).</summary>
		public List<KeyValuePair<string, string>> RegKeys { get; } = new List<KeyValuePair<string, string>>();
		public string LastUploadFile { get; private set; }
		public bool LastUploadApplied { get; private set; } = true;
		public int InitialCount { get; private set; }
		public bool IsAway { get { return DateTime.Now < m_awayUntil; } }

		public StandInCamera(int nPort)
		{
			Port = nPort;
		}

		/// <summary>Starts answering on http://127.0.0.1:Port/.</summary>
		public void Start()
		{
			Listen();
			SearchResponder.Register(this);
		}

		public virtual void Stop()
		{
			SearchResponder.Unregister(this);
			m_listener.Close();
		}

		/// <summary>Listens on the addresses of Addresses().</summary>
		protected virtual void Listen()
		{
			HttpListener listener = new HttpListener();
			foreach (string address in Addresses())
				listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, Port));
			listener.Start();
			m_listener = listener;
			m_thread = new Thread(() => Serve(listener)) { IsBackground = true };
			m_thread.Start();
		}

		/// <summary>Addresses it answers on.</summary>
		public virtual IEnumerable<string> Addresses()
		{
			return new[] { Address };
		}

		/// <summary>Search reply lines (after "FOUND").</summary>
		public virtual string SearchReply()
		{
			return string.Format("kind={0}\nname={1}\nmac={2}\nip={3}\nmask={4}\ngw={5}\nport={6}\n", Kind, Name, Mac, Address, Mask, Gateway, Port);
		}

		/// <summary>Takes the address of a change request and listens there.</summary>
		public virtual void ChangeAddress(Dictionary<string, string> request)
		{
			Address = request["ip"];
			Mask = request["mask"];
			Gateway = request["gw"];
			Restart();
		}

		protected void Restart()
		{
			m_listener.Close();
			Listen();
		}

		private void Serve(HttpListener listener)
		{
			while (true)
			{
				HttpListenerContext ctx;
				try
				{
					ctx = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(ctx);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
					try { ctx.Response.Abort(); } catch (Exception) { }
				}
			}
		}

		private void Handle(HttpListenerContext ctx)
		{
			HttpListenerRequest req = ctx.Request;
			if (IsAway)
			{
				Reply(ctx, 503, "Service Unavailable");
				return;
			}
			byte[] body = ReadAll(req.InputStream);
			if ("1" == AuthType && !IsAuthorized(req))
			{
				ctx.Response.AddHeader("WWW-Authenticate", "2" == AuthMethod
					? string.Format("Digest realm=\"{0}\", nonce=\"{1}\", qop=\"auth\", algorithm=MD5", REALM, NewNonce())
					: string.Format("Basic realm=\"{0}\"", REALM));
				Reply(ctx, 401, "Unauthorized");
				return;
			}

			int nStatus = 200;
			string text;
			bool bReboot = false;
			lock (m_lock)
			{
				Dictionary<string, string> form = ParseForm(req.Url.Query.TrimStart('?'));
				if (req.ContentType != null && req.ContentType.StartsWith("application/x-www-form-urlencoded"))
				{
					foreach (KeyValuePair<string, string> kv in ParseForm(Encoding.UTF8.GetString(body)))
						form[kv.Key] = kv.Value;
				}
				switch (req.Url.AbsolutePath)
				{
					case "/cgi-bin/setdata":
						text = string.Format("auth_type={0}\r\nauth_method={1}\r\n", AuthType, AuthMethod);
						break;
					case "/cgi-bin/getinfo":
						text = string.Format("name={0}\r\nver={1}\r\nmac={2}\r\nmprid={3}\r\nfidkey={4}\r\nkmskey={5}\r\nserial={6}\r\n",
							Name, Version, Mac, MprId, KeyState(FidKey), KeyState(KmsKey), Serial);
						break;
					case "/cgi-bin/reg_user":
						if (form.ContainsKey("user"))
							ServiceUser = ("1" == form["user"]);
						text = string.Format("user_auth: {0}\r\nauth_method: {1}\r\n", AuthType, AuthMethod);
						break;
					case "/cgi-bin/upload":
						text = Upload(ParseMultipart(req.ContentType, body), ref nStatus);
						bReboot = (200 == nStatus);
						break;
					case "/cgi-bin/adam_install.cgi":
						text = Install(ParseMultipart(req.ContentType, body), ref nStatus);
						bReboot = (200 == nStatus);
						break;
					case "/cgi-bin/adam.cgi":
						text = Adam(form, ref nStatus);
						break;
					case "/cgi-bin/set_kmskey":
					case "/cgi-bin/del_kmskey":
						text = KmsKeyCgi(req.Url.AbsolutePath.Contains("set_"), form, ref nStatus);
						break;
					case "/cgi-bin/cam_evr":
						text = string.Format("<html><script>var sData = \"{0}\";</script></html>", LastUploadApplied ? "0000" : "5AA5");
						break;
					case "/cgi-bin/initial":
						InitialCount++;
						text = "OK";
						bReboot = true;
						break;
					case "/cgi-bin/sdstatus":
						text = string.Format("sd={0}\r\naccount=1\r\n", SdStatus);
						break;
					case "/cgi-bin/getsetting":
						text = Settings.TryGetValue(Channel(form), out text) ? text : string.Empty;
						break;
					case "/cgi-bin/setsetting":
						Settings[Channel(form)] = Encoding.UTF8.GetString(body);
						text = "OK";
						break;
					case "/cgi-bin/snapshot":
						ReplyBytes(ctx, Snapshot(form.ContainsKey("size") ? form["size"] : "160x120"), "image/png");
						return;
					default:
						text = HandleMore(req.Url.AbsolutePath, form, ref nStatus);
						break;
				}
			}
			Reply(ctx, nStatus, text);
			if (bReboot)
				m_awayUntil = DateTime.Now.AddMilliseconds(RebootMs);
		}

		/// <summary>CGIs of a derived device; 404 here.</summary>
		protected virtual string HandleMore(string path, Dictionary<string, string> form, ref int nStatus)
		{
			nStatus = 404;
			return "Not Found";
		}

		private static string Channel(Dictionary<string, string> form)
		{
			return form.ContainsKey("ch") ? form["ch"] : "0";
		}

		/// <summary>A plain grey W x H PNG.</summary>
		private static byte[] Snapshot(string size)
		{
			string[] wh = size.Split('x');
			int w, h;
			if (2 != wh.Length || !int.TryParse(wh[0], out w) || !int.TryParse(wh[1], out h))
			{
				w = 160;
				h = 120;
			}
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(w, h))
			using (MemoryStream ms = new MemoryStream())
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
					g.Clear(System.Drawing.Color.Gray);
				bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				return ms.ToArray();
			}
		}

		private static string KeyState(string key)
		{
			return string.IsNullOrEmpty(key) ? "NotRegistered" : key;
		}

		private static bool IsValidKey(string key)
		{
			return null != key && 16 == key.Length && key.All(char.IsLetterOrDigit);
		}

		private string KmsKeyCgi(bool bSet, Dictionary<string, string> form, ref int nStatus)
		{
			string func;
			string key = bSet && form.ContainsKey("key") ? form["key"] : string.Empty;
			if (!form.TryGetValue("func", out func) || ("1" != func && "2" != func) || (bSet && !IsValidKey(key)))
			{
				nStatus = 400;
				return "Bad Request";
			}
			if ("1" == func)
				FidKey = key;
			else
				KmsKey = key;
			return "OK";
		}

		private string Upload(Dictionary<string, Part> parts, ref int nStatus)
		{
			Part file;
			if (!parts.TryGetValue("pics", out file) || null == file.FileName)
			{
				nStatus = 400;
				return "Bad Request";
			}
			Directory.CreateDirectory(UploadFolder);
			LastUploadFile = Path.Combine(UploadFolder, Path.GetFileName(file.FileName));
			File.WriteAllBytes(LastUploadFile, file.Data);
			string[] head = Header(file.Data);
			LastUploadApplied = true;
			if (2 == head.Length && "FIRMWARE" == head[0])
				Version = head[1];
			else if (3 == head.Length && "APPLICATION" == head[0])
				AddApplication(head[1], head[2]);
			else
				LastUploadApplied = false;
			Part initial;
			if (parts.TryGetValue("initial", out initial) && "1" == initial.Text)
				RegKeys.Clear();
			return "OK";
		}

		private string Install(Dictionary<string, Part> parts, ref int nStatus)
		{
			Part file;
			Part method;
			if (!parts.TryGetValue("methodName", out method) || "installApplication" != method.Text)
				return Fault(5, "unknown method", ref nStatus);
			string[] head = parts.TryGetValue("applicationPackage", out file) ? Header(file.Data) : new string[0];
			if (3 != head.Length || "APPLICATION" != head[0])
				return Fault(6, "bad package", ref nStatus);
			return string.Format("{{\"installId\":\"{0}\"}}", AddApplication(head[1], head[2]).InstallId);
		}

		private Application AddApplication(string funcId, string name)
		{
			Applications.RemoveAll(a => a.FuncId == funcId);
			Application app = new Application { InstallId = (m_nNextInstallId++).ToString(), FuncId = funcId, Name = name };
			Applications.Add(app);
			return app;
		}

		private string Adam(Dictionary<string, string> form, ref int nStatus)
		{
			string method;
			form.TryGetValue("methodName", out method);
			string key = form.ContainsKey("key") ? form["key"] : null;
			Application app = Applications.FirstOrDefault(a => form.ContainsKey("installId") && a.InstallId == form["installId"]);
			switch (method)
			{
				case "getCameraId":
					return string.Format("{{\"cameraId\":\"{0}\"}}", MprId);
				case "getApplicationList":
					return string.Format("{{\"appCount\":\"{0}\",\"appList\":[{1}]}}", Applications.Count, string.Join(",",
						Applications.Select(a => string.Format("{{\"installId\":\"{0}\",\"funcId\":\"{1}\",\"name\":\"{2}\",\"state\":\"{3}\"}}",
							a.InstallId, a.FuncId, a.Name, a.Running ? "running" : "stopped"))));
				case "getCameraInfo":
					return string.Format("{{\"model\":\"{0}\",\"firmwareVersion\":\"{1}\",\"capability\":\"{2}\"}}", Name, Version, Capability);
				case "getRegistrationKeyList":
					return string.Format("{{\"regKeyList\":[{0}]}}", string.Join(",",
						RegKeys.Select(k => string.Format("{{\"funcId\":\"{0}\",\"regInfo\":{{\"key\":\"{1}\",\"state\":\"1\"}}}}", k.Key, k.Value))));
				case "addRegistrationKey":
					if (!IsValidKey(key))
						return Fault(1, "bad key", ref nStatus);
					if (RegKeys.Any(k => k.Value == key))
						return Fault(2, "key already registered", ref nStatus);
					RegKeys.Add(new KeyValuePair<string, string>(0 < Applications.Count ? Applications.Last().FuncId : "-1", key));
					return "{\"result\":\"ok\"}";
				case "removeRegistrationKey":
					if (0 == RegKeys.RemoveAll(k => k.Value == key))
						return Fault(3, "key not registered", ref nStatus);
					return "{\"result\":\"ok\"}";
				case "stopApplication":
				case "uninstallApplication":
					if (null == app)
						return Fault(4, "no such application", ref nStatus);
					if ("stopApplication" == method)
						app.Running = false;
					else
						Applications.Remove(app);
					return "{\"result\":\"ok\"}";
				default:
					return Fault(5, "unknown method", ref nStatus);
			}
		}

		private static string Fault(int nCode, string text, ref int nStatus)
		{
			nStatus = 500;
			return string.Format("{{\"faultCode\":\"{0}\",\"faultString\":\"{1}\"}}", nCode, text);
		}

		#region HTTP helpers
		private bool IsAuthorized(HttpListenerRequest req)
		{
			string auth = req.Headers["Authorization"];
			if (null == auth)
				return false;
			if ("1" == AuthMethod && auth.StartsWith("Basic "))
			{
				string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
				return Accounts().Any(a => pair == a.Key + ":" + a.Value);
			}
			if ("2" != AuthMethod || !auth.StartsWith("Digest "))
				return false;
			Dictionary<string, string> f = new Dictionary<string, string>();
			foreach (string item in auth.Substring(7).Split(','))
			{
				int eq = item.IndexOf('=');
				if (0 < eq)
					f[item.Substring(0, eq).Trim()] = item.Substring(eq + 1).Trim().Trim('"');
			}
			string nonce;
			lock (m_nonces)
			{
				if (!f.TryGetValue("nonce", out nonce) || !m_nonces.Contains(nonce) || !f.ContainsKey("uri") || !f.ContainsKey("response"))
					return false;
			}
			string ha2 = Md5(req.HttpMethod + ":" + f["uri"]);
			return f.ContainsKey("username") && Accounts().Any(a =>
			{
				string ha1 = Md5(a.Key + ":" + REALM + ":" + a.Value);
				string expect = f.ContainsKey("qop")
					? Md5(string.Join(":", ha1, nonce, f["nc"], f["cnonce"], f["qop"], ha2))
					: Md5(string.Join(":", ha1, nonce, ha2));
				return f["username"] == a.Key && expect == f["response"];
			});
		}

		/// <summary>The accounts it accepts: its own, and the user that a stored settings text registers
		///     on it (Values[6], the property model's RegistUserInformation).</summary>
		private IEnumerable<KeyValuePair<string, string>> Accounts()
		{
			yield return new KeyValuePair<string, string>(UserName, Password);
			foreach (string text in Settings.Values.ToArray())
			{
				Dictionary<string, string> values = SettingValues(text);
				string user;
				if (values.TryGetValue("Values[6].UserName", out user))
					yield return new KeyValuePair<string, string>(user, values.TryGetValue("Values[6].Password", out string password) ? password : string.Empty);
			}
		}

		/// <summary>The "name=value" lines of a settings text by name.</summary>
		protected static Dictionary<string, string> SettingValues(string text)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (string line in text.Split('\r', '\n').Where(l => 0 < l.IndexOf('=')))
				values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
			return values;
		}

		private string NewNonce()
		{
			string nonce = Guid.NewGuid().ToString("N");
			lock (m_nonces)
				m_nonces.Add(nonce);
			return nonce;
		}

		private static string Md5(string text)
		{
			using (MD5 md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
		}

		private static void Reply(HttpListenerContext ctx, int nStatus, string text)
		{
			ctx.Response.StatusCode = nStatus;
			ReplyBytes(ctx, Encoding.UTF8.GetBytes(text), "text/plain; charset=utf-8");
		}

		private static void ReplyBytes(HttpListenerContext ctx, byte[] data, string contentType)
		{
			ctx.Response.ContentType = contentType;
			ctx.Response.ContentLength64 = data.Length;
			ctx.Response.OutputStream.Write(data, 0, data.Length);
			ctx.Response.Close();
		}

		private static byte[] ReadAll(Stream stream)
		{
			MemoryStream ms = new MemoryStream();
			stream.CopyTo(ms);
			return ms.ToArray();
		}

		private static Dictionary<string, string> ParseForm(string text)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string item in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = item.IndexOf('=');
				string name = Uri.UnescapeDataString(0 <= eq ? item.Substring(0, eq) : item);
				form[name] = 0 <= eq ? Uri.UnescapeDataString(item.Substring(eq + 1).Replace('+', ' ')) : string.Empty;
			}
			return form;
		}

		/// <summary>Words of a file's first line, the header.</summary>
		private static string[] Header(byte[] data)
		{
			int end = Array.IndexOf(data, (byte)'\n');
			if (end < 0)
				return new string[0];
			return Encoding.ASCII.GetString(data, 0, end).Trim().Split(' ');
		}

		/// <summary>A part of a multipart/form-data body.</summary>
		private class Part
		{
			public string FileName;
			public byte[] Data;
			public string Text { get { return Encoding.UTF8.GetString(Data); } }
		}

		private static Dictionary<string, Part> ParseMultipart(string contentType, byte[] body)
		{
			Dictionary<string, Part> parts = new Dictionary<string, Part>();
			int b = (contentType ?? string.Empty).IndexOf("boundary=");
			if (b < 0)
				return parts;
			byte[] delim = Encoding.ASCII.GetBytes("--" + contentType.Substring(b + 9).Trim('"'));
			int pos = IndexOf(body, delim, 0);
			while (0 <= pos)
			{
				int start = pos + delim.Length + 2;
				int next = IndexOf(body, delim, start);
				if (next < 0 || body.Length < start)
					break;
				int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
				string head = Encoding.UTF8.GetString(body, start, headEnd - start);
				Part part = new Part { FileName = Field(head, "filename=\"") };
				int dataStart = headEnd + 4;
				part.Data = new byte[next - 2 - dataStart];
				Array.Copy(body, dataStart, part.Data, 0, part.Data.Length);
				parts[Field(head, "name=\"") ?? string.Empty] = part;
				pos = next;
			}
			return parts;
		}

		private static string Field(string head, string key)
		{
			int i = head.IndexOf("; " + key);
			if (i < 0)
				return null;
			i += key.Length + 2;
			return head.Substring(i, head.IndexOf('"', i) - i);
		}

		private static int IndexOf(byte[] data, byte[] pattern, int from)
		{
			for (int i = from; i <= data.Length - pattern.Length; i++)
			{
				int j = 0;
				while (j < pattern.Length && data[i + j] == pattern[j])
					j++;
				if (j == pattern.Length)
					return i;
			}
			return -1;
		}
		#endregion
	}
}
