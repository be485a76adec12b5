using System;
using System.Drawing;
using System.Windows.Forms;
using JH.CommBase;

/// <summary>
/// The program's start and its terminal: the port in settings, whose bytes go to the form.
/// </summary>
public class BaseTerm : CommBase
{
	public static TermForm frm;
	public static BaseTerm term;
	public static CommBaseSettings settings;
	bool probe;

	static readonly string[] ASCII = {"NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI",
		"DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US"};

	[STAThread]
	static void Main()
	{
		settings = new CommBaseSettings();
		term = new BaseTerm();
		frm = new TermForm();
		Application.Run(frm);
	}

	protected override CommBaseSettings CommSettings()
	{
		return settings;
	}

	/// <summary>
	/// The answer to the probe (84) goes to ShowChar on the receiving thread: SucheAqua busy-waits on
	/// the UI thread and must see it meanwhile. Every other byte is queued to the UI thread, in order,
	/// as Windows serializes a change of text from another thread: Mono's controls are not safe across threads.
	/// </summary>
	protected override void OnRxChar(byte c)
	{
		if (probe)
		{
			probe = false;
			frm.ShowChar(c, false);
		}
		else
			frm.BeginInvoke((MethodInvoker)delegate { frm.ShowChar(c, false); });
	}

	protected override void AfterOpen()
	{
		frm.OnOpen();
	}

	protected override void BeforeClose()
	{
		if (frm.InvokeRequired)
			frm.BeginInvoke((MethodInvoker)BeforeClose);
		else
		{
			frm.OnClose();
			frm.ShowMsg(">>>> OFFLINE");
		}
	}

	public void SendChar(byte c)
	{
		probe = c == 84;
		try
		{
			Send(c);
		}
		catch (CommPortException e)
		{
			frm.ShowException(e);
		}
	}

	/// <summary>
	/// Sends the ASCII control character of that name (NUL to US, DEL); false for an unknown name.
	/// </summary>
	public bool SendCtrl(string name)
	{
		name = name.ToUpperInvariant();
		int c = name == "DEL" ? 127 : Array.IndexOf(ASCII, name);
		if (c < 0)
			return false;
		SendChar((byte)c);
		return true;
	}

	/// <summary>
	/// Lets the user change the port; applied on OK.
	/// </summary>
	public void Settings()
	{
		Form dialog = new Form();
		TextBox port = new TextBox();
		Button ok = new Button();
		dialog.Text = "Einstellungen";
		dialog.ClientSize = new Size(200, 70);
		dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
		port.Location = new Point(10, 10);
		port.Text = settings.port;
		ok.Location = new Point(10, 38);
		ok.Text = "OK";
		ok.DialogResult = DialogResult.OK;
		dialog.AcceptButton = ok;
		dialog.Controls.Add(port);
		dialog.Controls.Add(ok);
		if (dialog.ShowDialog(frm) == DialogResult.OK)
			settings.port = port.Text;
		dialog.Dispose();
	}
}
