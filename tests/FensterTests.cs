/*
 * Checks the charts drawn from an hourly daten.xml without any controller, and the terminal,
 * Online button and port settings against a listener of the test's own. The chart tests pick days
 * with the two date pickers and read single chart points back. The terminal tests take the other
 * end of the connection that buttonO opens, and read the bytes the window sends from it.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AxMSChart20Lib;
using Xunit;

public class FensterTests : AquaTest
{
	/// <summary>
	/// daten.xml with hourly rows from 1.1.2026 on, for that many days.
	/// </summary>
	static string Stündlich(int tage)
	{
		Aqua1_2.DataSet1 daten = new Aqua1_2.DataSet1();
		for (int i = 0; i < 24 * tage; i++)
		{
			// Row i falls on day 1 + i / 24 at hour h; temperature and pH rise with i, and the
			// last four values are flags set only during fixed hour windows.
			int h = i % 24;
			daten.Aqua_Tabelle.Rows.Add(i + 1, 2026, 1, 1 + i / 24, h, 24 + i / 10.0, 6.5 + i / 100.0, 100.0,
				h >= 8 && h < 20 ? 1 : 0, h >= 10 && h < 18 ? 1 : 0, h >= 9 && h < 17 ? 1 : 0, h < 6 ? 1 : 0);
		}
		StringWriter xml = new StringWriter();
		daten.WriteXml(xml);
		return xml.ToString();
	}

	static void Tage(int von, int bis)
	{
		C<DateTimePicker>("dateTimePicker1").Value = new DateTime(2026, 1, von);
		C<DateTimePicker>("dateTimePicker2").Value = new DateTime(2026, 1, bis);
	}

	static string Punkt(string chart, int row, int column)
	{
		// Row and column are 1-based and select the point whose label and value are read.
		AxMSChart c = C<AxMSChart>(chart);
		c.Row = (short)row;
		c.Column = (short)column;
		return c.RowLabel + "|" + c.Data;
	}

	[Fact]
	public void EinTagDreiTageUndVieleTageImDiagramm()
	{
		Starten(Stündlich(25));
		Tage(1, 1);
		Assert.Equal(24, C<AxMSChart>("axMSChart1").RowCount);
		for (int h = 0; h < 24; h++)
		{
			string pH = (6.5 + h / 100.0).ToString(), temperatur = (24 + h / 10.0).ToString();
			Assert.Equal(h + "|" + pH, Punkt("axMSChart1", h + 1, 1));
			// A flag set during hours 9 to 17 shows as the constant 6,15; outside those hours the
			// cell is empty.
			Assert.Equal(h + "|" + (h >= 9 && h < 17 ? "6,15" : ""), Punkt("axMSChart1", h + 1, 2));
			Assert.Equal(h + "|" + temperatur, Punkt("axMSChart2", h + 1, 1));
			Assert.Equal(h + "|" + (h >= 10 && h < 18 ? "21" : ""), Punkt("axMSChart2", h + 1, 2));
			Assert.Equal(h + "|" + (h >= 8 && h < 20 ? "22" : ""), Punkt("axMSChart2", h + 1, 3));
			Assert.Equal(h + "|" + (h < 6 ? "27" : ""), Punkt("axMSChart2", h + 1, 4));
		}

		Tage(1, 3);
		// Three days give 120 rows, not 72: only rows 1 to 72 carry data, and only the first hour
		// of each day gets a label.
		Assert.Equal(120, C<AxMSChart>("axMSChart1").RowCount);
		Assert.Equal("1|6,5", Punkt("axMSChart1", 1, 1));
		Assert.Equal("|6,51", Punkt("axMSChart1", 2, 1));
		// Row 49 is i = 48, the first hour of day 3: 6.5 + 0.48 = 6.98.
		Assert.Equal("3|6,98", Punkt("axMSChart1", 49, 1));
		Assert.Equal("|", Punkt("axMSChart1", 73, 1));
		// Past the data, pH cells are empty while the fourth temperature-chart column holds 0.
		Assert.Equal("|0", Punkt("axMSChart2", 73, 4));
		Assert.Contains("möglich:  1.1.2026 bis  25.1.2026", C<Label>("label12").Text);

		// 600 rows, every third one a point: the last day is charted too.
		Tage(1, 25);
		// The point is i = 576, the first hour of day 25, and 576 / 3 + 1 = 193.
		Assert.Equal("25|" + (6.5 + 576 / 100.0), Punkt("axMSChart1", 193, 1));
	}

	[Fact]
	public void TagAusserhalbDesLoggersZeichnetNichts()
	{
		Starten(Stündlich(3));
		Tage(2, 2);
		// Hour 4 of day 2 is i = 28, temperature 24 + 2.8 = 26.8.
		string vorher = Punkt("axMSChart2", 5, 1);
		C<Button>("button5").PerformClick();
		Assert.EndsWith("Wert liegt außerhalb Logger\n", Meldungen);
		// The refused button5 click must leave the chart as it was.
		Assert.Equal(vorher, Punkt("axMSChart2", 5, 1));
		Assert.Equal("4|26,8", vorher);
	}

	/// <summary>
	/// A listener of the test's own on COMn, and the other side of the connection that buttonO opens there.
	/// </summary>
	TcpClient Online(int com)
	{
		TcpListener listener = new TcpListener(System.Net.IPAddress.Loopback, basis + com);
		// The listener must be up before the click, because the stub's Open fails when nothing
		// listens.
		listener.Start();
		C<Button>("buttonO").PerformClick();
		TcpClient seite = listener.AcceptTcpClient();
		listener.Stop();
		// The timeout makes a read fail if no byte ever arrives, instead of blocking the test.
		seite.ReceiveTimeout = 5000;
		return seite;
	}

	static void Tippen(string text)
	{
		// OnKeyPress is protected, so reflection calls it to feed textBoxS one character at a
		// time.
		MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
		foreach (char c in text)
			onKeyPress.Invoke(C<TextBox>("textBoxS"), new object[] { new KeyPressEventArgs(c) });
	}

	[Fact]
	public void OnlineUndOffline()
	{
		Starten();
		C<RichTextBox>("textBoxR").Clear();
		C<Button>("button4").PerformClick();
		Assert.Contains("...Sie sind nicht Online", Meldungen);
		C<CheckBox>("checkBox7").Checked = true;
		// Switching relay 7 while offline reaches the send without an open port and shows an
		// exception.
		Assert.Contains(">>>> EXCEPTION", Meldungen);

		TcpClient seite = Online(5);
		Assert.Contains(">>>> ONLINE", Meldungen);
		C<Button>("button4").PerformClick();
		// button4 sends a request that starts with byte 1.
		Assert.Equal(1, seite.GetStream().ReadByte());
		Assert.Equal("gehe Offline", C<Button>("buttonO").Text);
		Assert.False(C<Button>("buttonSet").Enabled);
		C<Button>("buttonO").PerformClick();
		Assert.EndsWith(">>>> OFFLINE\n", Meldungen);
		Assert.Equal(System.Drawing.Color.LightGray, C<RichTextBox>("textBoxR").BackColor);
		Assert.True(C<Button>("buttonSet").Enabled);
		// A read of zero bytes means the window closed its end when it went offline.
		Assert.Equal(0, seite.GetStream().Read(new byte[1], 0, 1));

		seite = Online(5);
		BaseTerm.frm.Close();
		// Closing the window closes the open port too.
		Assert.Equal(0, seite.GetStream().Read(new byte[1], 0, 1));
	}

	[Fact]
	public void TerminalzeileSendetSteuerzeichen()
	{
		Starten();
		TcpClient seite = Online(5);
		Tippen("<stx>");
		// The tag <stx> goes out as the single byte 2.
		Assert.Equal(2, seite.GetStream().ReadByte());
		Tippen("ab<NOPE>");
		// The unknown tag <NOPE> does not stay in the line, while the earlier text does.
		Assert.Equal("<stx>ab", C<TextBox>("textBoxS").Text);
		C<Button>("buttonClr").PerformClick();
		Assert.Equal("", C<TextBox>("textBoxS").Text + Meldungen);
	}

	[Fact]
	public void PortAusDenEinstellungenWirdGeoeffnet()
	{
		Starten();
		EventHandler dialog = null;
		// The settings dialog blocks inside the click, so an Idle handler fills it in while it is
		// open.
		dialog = (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.Modal)
				{
					// Unsubscribing first makes the handler act on just one dialog.
					Application.Idle -= dialog;
					f.Controls[0].Text = "COM2";
					((Button)f.Controls[1]).PerformClick();
					return;
				}
		};
		Application.Idle += dialog;
		C<Button>("buttonSet").PerformClick();
		Assert.Equal("COM2", BaseTerm.settings.port);
		// The port now comes from the settings, so the window opens COM2.
		Online(2);
		Assert.Contains(">>>> ONLINE", Meldungen);
	}
}
