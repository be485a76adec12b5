using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

public class ControllerTests : AquaTest
{
	[Fact]
	public void ErsterStartOhneDatenUndControllerFindetNichts()
	{
		Starten(null);
		Assert.EndsWith("Aqua nicht gefunden, bitte starten Sie nochmal\n", Meldungen);
		// Even without data, button1 reports a value outside the logger rather than throwing.
		C<Button>("button1").PerformClick();
		Assert.EndsWith("Wert liegt außerhalb Logger\n", Meldungen);
	}

	[Fact]
	public void SucheFindetControllerHinterStummemPortUndFragtAn()
	{
		// COM1 opens but does not answer.
		TcpListener stumm = new TcpListener(IPAddress.Loopback, basis + 1);
		// COM1 is basis + 1, the same port arithmetic the stub uses, so the search connects here
		// first and gets no reply.
		stumm.Start();
		Controller(3, Zustand());
		Starten();
		stumm.Stop();
		// The search moves from the silent COM1 on to COM2, which will not open, then to COM3,
		// where it finds the controller and sends a request at once.
		Assert.Contains("Com2...\n>>>> OFFLINE\n>>>> PORT UNAVAILABLE\nCom3...\n>>>> ONLINE\nsende Anfrage...\nCOM3: Aqua gefunden\nsende Anfrage...", Meldungen);
		Warte(() => Meldungen.Contains("...Meßwerte erhalten"));
	}

	[Fact]
	public void AnfrageFuelltDieBoxen()
	{
		// The relay string maps in order onto checkBox1 to checkBox7, as the array below expects.
		Verbunden(Zustand("1, 0, 1, 0, 0, 1, 1"));
		// Clearing these boxes before the read shows that their contents come from this read and
		// not from an earlier one.
		Lesen("textBox1", "textBox6", "textBox18");
		// The date boxes are expected to hold today's date, with no leading zeros.
		string[] erwartet = { "25,5", "7", "123", "7", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString(),
			"23,5", "26,5", "6,7", "7,2", "100", "180", "8", "20", "10", "18", "80" };
		string[] boxen = { "textBox1", "textBox2", "textBox3", "textBox4", "textBox22", "textBox21", "textBox20",
			"textBox6", "textBox7", "textBox8", "textBox9", "textBox10", "textBox11", "textBox13", "textBox14", "textBox15", "textBox16", "textBox18" };
		for (int i = 0; i < boxen.Length; i++)
			Assert.Equal(erwartet[i], C<TextBox>(boxen[i]).Text);
		// textBox19 joins textBox12 and textBox5, with textBox5 padded to two digits; for 5 and
		// "6" this gives "5:06".
		Assert.Equal(C<TextBox>("textBox12").Text + ":" + C<TextBox>("textBox5").Text.PadLeft(2, '0'), C<TextBox>("textBox19").Text);
		bool[] relais = { true, false, true, false, false, true, true };
		for (int k = 1; k <= 7; k++)
			Assert.Equal(relais[k - 1], C<CheckBox>("checkBox" + k).Checked);
	}

	[Fact]
	public void DownloadHaengtAlleRecordsAnDatenXmlAn()
	{
		// 300 records: more than a byte counts.
		string[] records = new string[300];
		for (int i = 0; i < records.Length; i++)
			records[i] = string.Format("[{0}, {1}, 90, 234, 1, {2}, {3}, 1, 0, 1, 0]", i % 50, 100 + i % 100, 1 + i / 24, i % 24);
		Controller(1, Zustand(logger: string.Join(", ", records)));
		// One row already in daten.xml, so the download has to append after it.
		Starten("<DataSet1><Aqua_Tabelle><Nummer>1</Nummer><Jahr>2025</Jahr><Monat>12</Monat><Tag>31</Tag><Stunde>23</Stunde>" +
			"<Temperatur>25</Temperatur><pH>7</pH><Leitwert>90</Leitwert><Licht1>0</Licht1><Licht2>0</Licht2><CO2>0</CO2><Heizung>0</Heizung></Aqua_Tabelle></DataSet1>");
		Abwarten();
		Aqua1_2.DataSet1 daten = new Aqua1_2.DataSet1();
		daten.ReadXml("daten.xml");
		// 301 rows: the one already there plus the 300 downloaded.
		Assert.Equal(301, daten.Aqua_Tabelle.Rows.Count);
		// The last appended row gets the number 301 and keeps the record's four trailing flags, 1,
		// 0, 1, 0.
		Assert.Equal(new object[] { 301, 2026, 1, 13, 11, 24.9, 7.78, 90.0, 1, 0, 1, 0 }, daten.Aqua_Tabelle.Rows[300].ItemArray);

		Lesen();
		// A second read finds no logger data, so nothing must be appended again.
		Assert.Contains("keine Loggerdaten vorhanden", Meldungen);
		// Clear first, since ReadXml into a filled DataSet would not show the file's count alone.
		daten.Clear();
		daten.ReadXml("daten.xml");
		Assert.Equal(301, daten.Aqua_Tabelle.Rows.Count);
	}

	[Fact]
	public void GrenzwerteKommenVomControllerZurueck()
	{
		Verbunden(Zustand());
		C<TextBox>("textBox6").Text = "24";
		C<TextBox>("textBox9").Text = "7,4";
		C<TextBox>("textBox16").Text = "19";
		C<TextBox>("textBox18").Text = "60";
		// button3 sends the limits, and the read afterwards has to return the new values from the
		// controller.
		C<Button>("button3").PerformClick();
		Warte(() => Meldungen.Contains("...erfolgreich aktualisiert"));
		Lesen("textBox6", "textBox9", "textBox16", "textBox18");
		Assert.Equal(new[] { "24", "7,4", "19", "60" }, new[] { C<TextBox>("textBox6").Text, C<TextBox>("textBox9").Text, C<TextBox>("textBox16").Text, C<TextBox>("textBox18").Text });
	}

	[Fact]
	public void FalscheEingabeSendetNichts()
	{
		Verbunden(Zustand());
		C<TextBox>("textBox7").Text = "27";
		// Both an out-of-range number and text that is not a number must be rejected.
		foreach (string falsch in new[] { "50", "abc" })
		{
			C<TextBox>("textBox6").Text = falsch;
			C<Button>("button3").PerformClick();
			Assert.Contains("Falsche Eingabe !!!", Meldungen);
		}
		Assert.Contains("Falscher Wert !!!", Meldungen);
		Lesen("textBox6", "textBox7");
		Assert.Equal("23,5", C<TextBox>("textBox6").Text);
		Assert.Equal("26,5", C<TextBox>("textBox7").Text);
	}

	[Fact]
	public void Button6StelltDieUhr()
	{
		Verbunden(Zustand());
		C<DateTimePicker>("dateTimePicker1").Value = new DateTime(2025, 3, 4, 5, 6, 0);
		C<Button>("button6").PerformClick();
		Warte(() => Meldungen.Contains("...erfolgreich aktualisiert"));
		Lesen("textBox22", "textBox21", "textBox20", "textBox12", "textBox5");
		// Hour without padding and minute padded, as textBox19 builds them, so 5:06.
		Assert.Equal("2025 3 4 5:06", C<TextBox>("textBox22").Text + " " + C<TextBox>("textBox21").Text + " " + C<TextBox>("textBox20").Text + " " + C<TextBox>("textBox19").Text);
	}

	[Fact]
	public void RelaistestSchaltetRelais()
	{
		Verbunden(Zustand());
		// Relay test mode is on now: the button offers to switch it off.
		C<Button>("button7").PerformClick();
		Assert.Equal("Relaistest aus", C<Button>("button7").Text);
		C<CheckBox>("checkBox1").Checked = true;
		C<CheckBox>("checkBox6").Checked = true;
		C<CheckBox>("checkBox3").Checked = true;
		C<CheckBox>("checkBox3").Checked = false;
		// After the test ends, checkBox1 is disabled, so the changes below must not reach the
		// controller.
		C<Button>("button7").PerformClick();
		Assert.False(C<CheckBox>("checkBox1").Enabled);
		C<CheckBox>("checkBox1").Checked = false;
		C<CheckBox>("checkBox6").Checked = false;
		C<CheckBox>("checkBox3").Checked = true;
		Lesen();
		// Only relays 1 and 6, switched on during the test, stay on; checkBox3 went on and off
		// again.
		Assert.Equal(new[] { true, false, false, false, false, true, false }, Array.ConvertAll(new[] { 1, 2, 3, 4, 5, 6, 7 }, k => C<CheckBox>("checkBox" + k).Checked));
	}

	[Fact]
	public void CheckBox7SchaltetRelais7AusserhalbDesTests()
	{
		Verbunden(Zustand());
		C<CheckBox>("checkBox7").Checked = true;
		BaseTerm.frm.Close();
		Starten(null);
		Abwarten();
		Assert.True(C<CheckBox>("checkBox7").Checked);
	}
}
