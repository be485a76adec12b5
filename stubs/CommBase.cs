// Stand-in for JH.CommBase, the Windows-only serial port library, which this machine lacks.
// A port "COMn:" (or "COMn") is TCP 127.0.0.1 at port COMPORT_BASE + n, COMPORT_BASE being an
// environment variable (default 47000). Nothing listening there: the port is unavailable.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace JH.CommBase
{
	public class CommPortException : ApplicationException
	{
		public CommPortException(string message) : base(message) { }
		public CommPortException(string message, Exception inner) : base(message, inner) { }
	}

	public class CommBaseSettings
	{
		public string port = "COM1:";
	}

	/// <summary>
	/// One port: open, close, send a byte; hooks for each received byte, after open and before close.
	/// </summary>
	public abstract class CommBase
	{
		private TcpClient client;

		protected abstract CommBaseSettings CommSettings();
		protected virtual void OnRxChar(byte c) { }
		protected virtual void AfterOpen() { }
		protected virtual void BeforeClose() { }

		public bool Online
		{
			get { return client != null; }
		}

		/// <summary>
		/// True when the port opened; false when it is unknown or nothing listens on it.
		/// </summary>
		public bool Open()
		{
			string name = CommSettings().port.Trim().TrimEnd(':').ToUpperInvariant();
			int n;
			if (client != null || !name.StartsWith("COM") || !int.TryParse(name.Substring(3), out n))
				return false;
			string basis = Environment.GetEnvironmentVariable("COMPORT_BASE");
			TcpClient c = new TcpClient();
			try
			{
				c.Connect("127.0.0.1", (string.IsNullOrEmpty(basis) ? 47000 : int.Parse(basis)) + n);
			}
			catch (SocketException)
			{
				c.Close();
				return false;
			}
			c.NoDelay = true;
			client = c;
			AfterOpen();
			Thread rx = new Thread(() => Receive(c));
			rx.IsBackground = true;
			rx.Start();
			return true;
		}

		public void Close()
		{
			Shut(client);
		}

		protected void Send(byte c)
		{
			TcpClient open = client;
			if (open == null)
				throw new CommPortException("Port not open");
			try
			{
				open.GetStream().WriteByte(c);
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
			{
				throw new CommPortException("Send failed", e);
			}
		}

		private void Shut(TcpClient c)
		{
			if (c == null || Interlocked.CompareExchange(ref client, null, c) != c)
				return;
			BeforeClose();
			c.Close();
		}

		/// <summary>
		/// Hands on each byte; when the other side closes, the port closes. A read that a signal
		/// interrupts (Mono gives no restart) is read again.
		/// </summary>
		private void Receive(TcpClient c)
		{
			try
			{
				Stream s = c.GetStream();
				for (int b = 0; b >= 0; )
				{
					try
					{
						b = s.ReadByte();
					}
					catch (IOException e) when (e.InnerException is SocketException && ((SocketException)e.InnerException).SocketErrorCode == SocketError.Interrupted)
					{
						continue;
					}
					if (b >= 0)
						OnRxChar((byte)b);
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
			{
			}
			Shut(c);
		}
	}
}
