using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using JH.CommBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as BaseTerm.Main joins it, in a folder of its own, with the controller
/// stand-in or a listener of the test's own on the COM ports of this test (COMPORT_BASE).
/// </summary>
public abstract class AquaTest : IDisposable
{
	protected const string Leer = "<DataSet1 />";
	protected readonly int basis;
	Process controller;

	protected AquaTest()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
		frei.Start();
		basis = ((IPEndPoint)frei.LocalEndpoint).Port - 1;
		frei.Stop();
		Environment.SetEnvironmentVariable("COMPORT_BASE", basis.ToString());
	}

	/// <summary>
	/// As Main: settings, term and the window, shown, which searches COM1..COM5 in Load.
	/// daten is written as daten.xml first, unless it is null.
	/// </summary>
	protected static TermForm Starten(string daten = Leer)
	{
		if (daten != null)
			File.WriteAllText("daten.xml", daten);
		BaseTerm.settings = new CommBaseSettings();
		BaseTerm.term = new BaseTerm();
		BaseTerm.frm = new TermForm();
		BaseTerm.frm.Show();
		return BaseTerm.frm;
	}

	/// <summary>
	/// The state file of the stand-in: readings, relays, percent, limits and logger records as raw bytes.
	/// </summary>
	protected static string Zustand(string relais = "0, 0, 0, 0, 0, 0, 0", string logger = "[55, 160, 100, 234, 1, 1, 0, 0, 0, 0, 0]")
	{
		return "{\"messwerte\": [55, 160, 123, 7], \"relais\": [" + relais + "], \"prozent\": 80, " +
			"\"grenzwerte\": [35, 65, 145, 170, 100, 180, 8, 20, 10, 18], \"logger\": [" + logger + "]}";
	}

	protected void Controller(int com, string zustand)
	{
		File.WriteAllText("zustand.json", zustand);
		ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" COM{1} zustand.json",
			Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aqua_controller.py"), com));
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.EnvironmentVariables["COMPORT_BASE"] = basis.ToString();
		controller = Process.Start(info);
		Assert.StartsWith("bereit", controller.StandardOutput.ReadLine());
	}

	/// <summary>
	/// The stand-in on COM1 with that state, then the start, which finds it and reads it out.
	/// </summary>
	protected void Verbunden(string zustand)
	{
		Controller(1, zustand);
		Starten();
		Abwarten();
	}

	protected static T C<T>(string name) where T : Control
	{
		return (T)BaseTerm.frm.Controls.Find(name, false)[0];
	}

	protected static string Meldungen
	{
		get { return C<RichTextBox>("textBoxR").Text.Replace("\r\n", "\n"); }
	}

	protected static void Warte(Func<bool> bedingung)
	{
		for (DateTime ende = DateTime.Now.AddSeconds(20); !bedingung() && DateTime.Now < ende; Thread.Sleep(20))
			Application.DoEvents();
		Assert.True(bedingung(), Meldungen);
	}

	/// <summary>
	/// Waits until the request has run through to the end of the logger download, which charts the pickers' day.
	/// </summary>
	protected static void Abwarten()
	{
		Warte(() => Meldungen.Contains("Wert liegt außerhalb Logger") || Meldungen.Contains("Länge Tabelle"));
	}

	/// <summary>
	/// button4 after clearing the boxes, so that what they show comes from the controller.
	/// </summary>
	protected static void Lesen(params string[] boxen)
	{
		foreach (string box in boxen)
			C<TextBox>(box).Text = "";
		C<RichTextBox>("textBoxR").Clear();
		C<Button>("button4").PerformClick();
		Abwarten();
	}

	public void Dispose()
	{
		if (BaseTerm.frm != null)
			BaseTerm.frm.Close();
		BaseTerm.frm = null;
		if (controller != null)
			controller.Kill();
		string ordner = Environment.CurrentDirectory;
		Environment.CurrentDirectory = Path.GetTempPath();
		Directory.Delete(ordner, true);
	}
}
