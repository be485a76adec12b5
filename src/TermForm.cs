/*
 * Windows Forms terminal for a device on a serial port. It finds the port, asks for measurements,
 * relay states, limits and a stored logger dump, and shows them in text boxes. It keeps the dump
 * in a DataSet saved to daten.xml and charts a chosen date range on two MSChart controls. Outgoing
 * bytes pass through AnfrageSenden, which sends only while the port is online and LoggerAn is
 * false. Bytes handed to ShowChar go to the parser chosen by auswahl, and AnzahlWorte gives each
 * byte's position in the reply. The startup request chains the parsers by switching auswahl from
 * 11 to 12, 13 and then 1, and limits typed by the user go back to the device through
 * pruefeEingaben and konfigUebertragen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using AxMSChart20Lib;


public partial class TermForm : System.Windows.Forms.Form
{

	/// <summary>
	/// Staging buffer for logger records. The first index picks the field (0 record number, 1 year
	/// byte, 2 month, 3 day, 4 hour, 5 temperature, 6 pH, 7 Leitwert, 8 Licht1, 9 Licht2, 10 CO2,
	/// 11 Heizung) and the second picks the record, so 6000 records fit.
	/// </summary>
	byte[,] myArray = new byte[12, 6000]; 
	/// <summary>
	/// Date of dateTimePicker1 when the form loaded; button8 uses it to move both pickers back to
	/// that day.
	/// </summary>
	int heuteJahr = 0;
	int heuteMonat = 0;
	int heuteTag = 0;
	/// <summary>
	/// Counts timer ticks while LoggerAn is set. LoggerAuswerten zeroes it at the end of a dump, so
	/// the table is filled 20 ticks after the end marker.
	/// </summary>
	int sekunde = 0;
	/// <summary>
	/// Set when the end-of-dump marker arrives and consumed once by timer1_Tick.
	/// </summary>
	bool tabladen = false;

	#region Interface
	/// <summary>
	/// State of the &lt;...&gt; entry in textBoxS. esc collects the characters between the
	/// brackets, and mark keeps the box text from before '&lt;' so it can be restored when SendCtrl
	/// rejects the sequence.
	/// </summary>
	bool inEscape = false;
	string esc;
	string mark;

	/// <summary>
	/// Shared by two parsers: RelaisAuswerten sets it to 1 after byte 203 or 204, and ShowChar in
	/// mode 21 sets it to 10 after a first 255. Each path sets it back to 0 when it finishes.
	/// </summary>
	byte zahler = 0; 
	/// <summary>
	/// One-based position of the current byte in a reply. ShowChar increments it before
	/// dispatching, and AnfrageSenden and the parsers set it to 0 so the next byte counts as 1.
	/// </summary>
	public int AnzahlWorte = 0;

	/// <summary>
	/// Limits held as raw device bytes, not display values. KonfigurationAuswerten fills them from
	/// a reply, pruefeEingaben fills them from the text boxes, and konfigUebertragen sends them.
	/// </summary>
	byte tempMin = 0;
	byte tempMax = 0;
	byte phMin = 0;
	byte phMax = 0;
	byte leitMin = 0;
	byte leitMax = 0;
	byte hMin1 = 0;
	byte hMax1 = 0;
	byte hMin2 = 0;
	byte hMax2 = 0;
	/// <summary>
	/// Only pruefeEingaben sets these, from textBox5 and textBox18.
	/// </summary>
	byte minute = 0;
	byte prozent = 0;



	/// <summary>
	/// Next free record slot in myArray, and so also the number of records staged; ArrayinTabelle
	/// resets it after copying.
	/// </summary>
	int bnummer = 0;
	/// <summary>
	/// Fields of the logger record being received, held until its 255 terminator arrives.
	/// </summary>
	byte btemp = 0;
	byte bph = 0;
	byte bleit = 0;
	byte bjahr = 0;
	byte bmonat = 0;
	byte btag = 0;
	byte bstunde = 0;
	byte blicht1 = 0;
	byte blicht2 = 0;
	byte bco2 = 0;
	byte bheizung = 0;

	/// <summary>
	/// True while relay test mode is on. The checkBox1 to checkBox6 handlers send only while it is
	/// set, and konfigUebertragen does nothing while it is set.
	/// </summary>
	bool Relaistest = false;
	/// <summary>
	/// Set by pruefeEingaben on the first bad field; konfigUebertragen clears it before each check.
	/// </summary>
	bool fehlerEingabe = false;

	/// <summary>
	/// Values of the last row built by AddaRow. jahr to stunde are also written by pruefeEingaben
	/// and sent by konfigUebertragen, so both paths share these fields.
	/// </summary>
	double ph = 0;
	double leitwert = 0;
	double temperatur = 0;
	int jahr = 0;
	int monat = 0;
	int tag = 0;
	int stunde = 0;
	int licht1 = 0;
	int licht2 = 0;
	int co2 = 0;
	int heizung = 0;
	/// <summary>
	/// Busy flag: while it is true, AnfrageSenden sends nothing and timer1 blinks label5. Most
	/// callers clear it right before AnfrageSenden to force the byte out.
	/// </summary>
	bool LoggerAn = false;
	/// <summary>
	/// Tells ShowChar what to do with each byte: 2 port search, 3 or 11 measurements, 7 or 12 relay
	/// states, 4 or 13 limits, 1 logger records, 21 configuration acknowledge.
	/// </summary>
	byte auswahl = 0;

	#endregion


	#region Term Init
	private System.Windows.Forms.TextBox textBoxS;
	private System.Windows.Forms.Button buttonO;
	private System.Windows.Forms.Button buttonSet;
	private System.Windows.Forms.RichTextBox textBoxR;
	private System.Windows.Forms.Button buttonClr;
	private System.Windows.Forms.ToolTip toolTip;
	private System.Windows.Forms.TextBox textBox1;
	private System.Windows.Forms.TextBox textBox2;
	private System.Windows.Forms.TextBox textBox3;
	private System.Windows.Forms.TextBox textBox4;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.Label TempMin;
	private System.Windows.Forms.Label pHMin;
	private System.Windows.Forms.Label TempMax;
	private System.Windows.Forms.Label pHMax;
	private System.Windows.Forms.Label LeitMin;
	private System.Windows.Forms.Label LeitMax;
	private System.Windows.Forms.TextBox textBox16;
	private System.Windows.Forms.TextBox textBox15;
	private System.Windows.Forms.TextBox textBox14;
	private System.Windows.Forms.TextBox textBox13;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label8;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	private System.Windows.Forms.TextBox textBox10;
	private System.Windows.Forms.TextBox textBox8;
	private System.Windows.Forms.TextBox textBox6;
	private System.Windows.Forms.TextBox textBox11;
	private System.Windows.Forms.TextBox textBox9;
	private System.Windows.Forms.TextBox textBox7;
	private System.Windows.Forms.TextBox textBox18;
	private System.Windows.Forms.Label Prozent;
	private System.Windows.Forms.CheckBox checkBox5;
	private System.Windows.Forms.CheckBox checkBox4;
	private System.Windows.Forms.CheckBox checkBox3;
	private System.Windows.Forms.CheckBox checkBox2;
	private System.Windows.Forms.CheckBox checkBox1;
	private System.Windows.Forms.Label CO2;
	private System.Windows.Forms.Label Licht2;
	private System.Windows.Forms.Label Licht1;
	private System.Windows.Forms.Label Pumpe;
	private System.Windows.Forms.Label Heizung;
	private System.Windows.Forms.Label label11;
	private System.Windows.Forms.TextBox textBox19;
	private System.Windows.Forms.Button button3;
	private System.Windows.Forms.TextBox textBox5;
	private System.Windows.Forms.TextBox textBox12;
	private System.Windows.Forms.Label label15;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.TextBox textBox20;
	private System.Windows.Forms.TextBox textBox21;
	private System.Windows.Forms.TextBox textBox22;
	private System.Windows.Forms.Label label17;
	private System.Windows.Forms.Label label19;
	private System.Windows.Forms.Label label20;
	private System.Windows.Forms.Button button7;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.Label label5;
	private Aqua1_2.DataSet1 dataSet11;
	private System.Windows.Forms.Button button4;
	private System.Windows.Forms.Button button8;
	private System.Windows.Forms.DateTimePicker dateTimePicker1;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label label6;
	private System.Windows.Forms.Label label12;
	private System.Windows.Forms.Label label13;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Button button9;
	private System.Windows.Forms.DateTimePicker dateTimePicker2;
	private System.Windows.Forms.Label label14;
	private System.Windows.Forms.Label label18;
	private System.Windows.Forms.CheckBox checkBox6;
	private System.Windows.Forms.CheckBox checkBox7;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.Button button5;
	private AxMSChart20Lib.AxMSChart axMSChart2;
	private AxMSChart20Lib.AxMSChart axMSChart1;
	private System.Windows.Forms.Button button6;
	private System.ComponentModel.IContainer components;

	#endregion

	#region Init
	protected override void Dispose(bool disposing)
	{
		// Closes the port through BaseTerm.term before the components are released; this happens
		// only on explicit disposal.
		if (disposing) 
		{
			BaseTerm.term.Close();
			if (components != null)	
				components.Dispose();

		}
		base.Dispose(disposing);
	}

	public TermForm()
	{
		InitializeComponent();
		// Fills dataSet11 from daten.xml so rows logged earlier can be charted before any new
		// dump.
		DatenvonXML();


		
	}

	private void TermForm_Load(object sender, System.EventArgs e)
	{
		// The port search runs to completion before the dates below are stored, because pause
		// keeps the thread busy.
		SucheAqua();
		heuteTag = dateTimePicker1.Value.Day;
		heuteMonat = dateTimePicker1.Value.Month;
		heuteJahr = dateTimePicker1.Value.Year;
		

	}

	#endregion

	#region Buttons
	/// <summary>
	/// Tries COM1 to COM5 in turn and sends byte 84 on each port that opens. ShowChar in mode 2
	/// turns textBoxS gray on byte 87, and that color is the only found flag, so every later try is
	/// skipped once it is gray. Each try closes the previous port before changing the port name.
	/// </summary>
	public void SucheAqua()
	{
		ShowMsg("Suche Aqua...");
		ShowMsg("Com1...");
		auswahl = 2;
		// White means not found yet; the box is set back to white at the end so it looks normal
		// again.
		textBoxS.BackColor = Color.White;
		BaseTerm.settings.port = "COM1:";
		OnOffLine();
		if (BaseTerm.term.Online)
			AnfrageSenden(84, true);
		// Waits before the color is checked; pause counts in a loop, so how long it lasts depends
		// on the machine.
		pause(100);
		// AnfrageSenden set LoggerAn when it sent 84, so it is cleared here or the next try would
		// be refused.
		LoggerAn = false;
		
		if (textBoxS.BackColor != Color.Gray)
		{
			ShowMsg("Com2...");
			// Closes the port left open by the previous try before switching the name.
			if (BaseTerm.term.Online)
				OnOffLine();
			BaseTerm.settings.port = "COM2:";
			OnOffLine();
			if (BaseTerm.term.Online)
				AnfrageSenden(84, true);
			pause(100);
			LoggerAn = false;
		}
		if (textBoxS.BackColor != Color.Gray)
		{
			ShowMsg("Com3...");
			if (BaseTerm.term.Online)
				OnOffLine();
			BaseTerm.settings.port = "COM3:";
			OnOffLine();
			if (BaseTerm.term.Online)
				AnfrageSenden(84, true);
			pause(100);
			LoggerAn = false;
		}
		if (textBoxS.BackColor != Color.Gray)
		{
			ShowMsg("Com4...");
			if (BaseTerm.term.Online)
				OnOffLine();
			BaseTerm.settings.port = "COM4:";
			OnOffLine();
			if (BaseTerm.term.Online)
				AnfrageSenden(84, true);
			pause(100);
			LoggerAn = false;
		}
		if (textBoxS.BackColor != Color.Gray)
		{
			ShowMsg("Com5...");
			if (BaseTerm.term.Online)
				OnOffLine();
			BaseTerm.settings.port = "COM5:";
			OnOffLine();
			if (BaseTerm.term.Online)
				AnfrageSenden(84, true);
			pause(100);
			LoggerAn = false;
		}



		// Any color other than white means the device answered on the port still held in the
		// settings.
		if (textBoxS.BackColor != Color.White)
			ShowMsg(BaseTerm.settings.port + " Aqua gefunden");
		if (textBoxS.BackColor == Color.White)
			ShowMsg("Aqua nicht gefunden, bitte starten Sie nochmal");
		else 
		{
			// Starts the chained read: measurements, relay states, limits, then logger records
			// (auswahl 11, 12, 13, 1).
			auswahl = 11;
			AnfrageSenden(01, true);
			// AnfrageSenden already sets this when the byte goes out; setting it here covers the
			// case where nothing was sent, for example when offline.
			LoggerAn = true;
		}
		textBoxS.BackColor = Color.White;

	}

	private void buttonO_Click(object sender, System.EventArgs e)
	{
		OnOffLine();
		
	}




	#endregion

	#region Anzeigeroutinen

	public void ShowChar(byte s, bool nl)
	{
		// The count goes up before the parsers run, so the first byte of a reply is seen as
		// position 1.
		AnzahlWorte++;
		// Mode 2 only watches for byte 87 during the port search.
		if (auswahl == 2 && s == 87)
			textBoxS.BackColor = Color.Gray;
		if (auswahl == 1)
		{
			LoggerAn = true;
			LoggerAuswerten(s);
			
		}

		// The checks run one after another on the same byte. When MeßwerteAuswerten switches to 12
		// on its last byte, the check for 12 below also passes that byte to RelaisAuswerten.
		if (auswahl == 3 || auswahl == 11)
		{
			MeßwerteAuswerten(s.ToString());

		}

		if (auswahl == 4 || auswahl == 13)
		{
			KonfigurationAuswerten(s);
		}

		if (auswahl == 7 || auswahl == 12)
		{
			RelaisAuswerten(s.ToString());
		}
		// Acknowledge after konfigUebertragen: the first 255 sets zahler to 10, and the second 255
		// clears LoggerAn and reports success, whatever bytes come between them.
		if (auswahl == 21 && LoggerAn == true)
		{
			if (s == 255 && zahler == 10)
			{
				LoggerAn = false;
				ShowMsg("...erfolgreich aktualisiert");
				zahler = 0;
			} 
			else if (s == 255)
				zahler = 10;
		}

	}
	/// <summary>
	/// Appends a green line to textBoxR and restores the selection color afterwards, so later
	/// appends keep their own color.
	/// </summary>
	public void ShowMsg(string s)
	{
		Color saved = textBoxR.SelectionColor;
		textBoxR.SelectionColor = Color.Green;
		textBoxR.AppendText(s+"\r\n");
		textBoxR.SelectionColor = saved;
	}
	/// <summary>
	/// Writes the port error and any inner error in red, between start and end markers.
	/// </summary>
	public void ShowException(JH.CommBase.CommPortException e)
	{
		Color saved = textBoxR.SelectionColor;
		textBoxR.SelectionColor = Color.Red;
		textBoxR.AppendText(">>>> EXCEPTION\r\n");
		textBoxR.SelectionColor = Color.Red;
		textBoxR.AppendText(e.Message);
		if (e.InnerException != null)
		{
			textBoxR.AppendText("\r\n");
			textBoxR.SelectionColor = Color.Red;
			textBoxR.AppendText(e.InnerException.Message);
		}
		textBoxR.SelectionColor = Color.Red;
		textBoxR.AppendText("\r\n>>>> END EXCEPTION\r\n");
		textBoxR.SelectionColor = saved;
	}

	public void OnClose()
	{
		// Tag "0" and "1" is the online flag that OnOffLine and AnfrageSenden test, so these two
		// methods must keep it in step with the port.
		textBoxR.BackColor = Color.LightGray;
		buttonSet.Enabled = true;
		buttonO.Tag = "0";
		buttonO.Text = "gehe Online";
	}
	public void OnOpen()
	{
		buttonO.Tag = "1";
		buttonO.Text = "gehe Offline";
		buttonSet.Enabled = false;
		textBoxR.BackColor = Color.White;
	}


	private void buttonSet_Click(object sender, System.EventArgs e)
	{
		// The settings button is usable only while offline, because OnOpen disables it.
		BaseTerm.term.Settings();
		textBoxS.Focus();
		
	}

	#endregion




	private void buttonClr_Click(object sender, System.EventArgs e)
	{
		textBoxS.Text = "";
		textBoxR.Text = "";
		// Also leaves escape mode, so a half-typed <...> sequence is dropped.
		inEscape = false;
		esc = "";
		mark = "";
		textBoxS.BackColor = Color.White;
		textBoxS.Focus();
	}
	private void textBoxS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		// Builds control sequences typed as <name>: '<' starts collecting, and '>' hands the
		// collected text to SendCtrl. Keys outside printable ASCII return early without Handled,
		// so the TextBox processes them itself.
		byte c = ((byte)e.KeyChar);
		if ((c < 32) || (c > 126))
			return;

		if (inEscape)
		{
			if (c == '>')
			{
				// If SendCtrl rejects the name, the box text goes back to what it was before '<',
				// and c = 0 keeps the '>' from being appended.
				if (!BaseTerm.term.SendCtrl(esc))
				{
					textBoxS.Text = mark;
					c = 0;
				}
				inEscape = false;
				textBoxS.BackColor = Color.White;
			}
			else
				esc += ((char)c).ToString();
		}
		else
		{
			if (c == '<')
			{
				inEscape = true;
				esc = "";
				mark = textBoxS.Text;
				textBoxS.BackColor = Color.Yellow;
			}
		}
		// Echoes the key by hand, brackets included; Handled = true stops the TextBox from
		// inserting it a second time.
		if (c >= 32 )
			textBoxS.AppendText(e.KeyChar.ToString());
		e.Handled = true;
	}


	#region Funktionen
	/// <summary>
	/// Verbindung oeffnen-/schliessen
	/// </summary>
	private void OnOffLine()
	{
		// Tag "1" means online, so this toggles: it closes the port when online and otherwise
		// tries to open it. LoggerAn is cleared in both cases so a new request can go out.
		if (buttonO.Tag.ToString() == "1")
		{
			BaseTerm.term.Close();
			buttonO.Tag = "0";
			LoggerAn = false;
			buttonO.Text = "gehe Online";
		}
		else
		{
			try
			{
				// If Open returns false, Tag stays "0" and the form stays offline.
				if (BaseTerm.term.Open())
				{
					ShowMsg(">>>> ONLINE");
					buttonO.Tag = "1";
					LoggerAn = false;
					buttonO.Text = "gehe Offline";
				}
				else
				{
					ShowMsg(">>>> PORT UNAVAILABLE");
					
				}
			}
			catch (JH.CommBase.CommPortException exc)
			{
				// A port error is shown in red, and the state stays offline.
				LoggerAn = false;
				ShowException(exc);
				
			}
		}
		textBoxS.Focus();
	}

	/// <summary>
	/// Sends one byte only when the port is open and no transfer is flagged. Callers clear LoggerAn
	/// first to force the send. It resets AnzahlWorte before sending, so the reply is counted from 1.
	/// </summary>
	private void AnfrageSenden(byte asci, bool melden)
	{
		if (melden == true)
			ShowMsg("sende Anfrage...");
		if (buttonO.Tag.ToString() == "1")
		{
			AnzahlWorte = 0;
				if (!LoggerAn)
				{
				LoggerAn = true;
				BaseTerm.term.SendChar(asci);
			}
			else
				ShowMsg("Übertragung noch aktiv!\r\nFehler !!!");
		}
		else
		{
			// Reached whenever Tag is not "1"; nothing is sent and LoggerAn keeps its value.
			ShowMsg("Verbindung zu AQ fehlgeschlagen!");
			ShowMsg("Fehler !!!");
			ShowMsg("  ...Sie sind nicht Online");
		}
	}
	private void MeßwerteAuswerten(string wert)
	{
		// Fills the measurement boxes from a nine-byte reply, one byte per position: temperature,
		// pH, Leitwert, a fourth value shown raw, year, month, day, hour and minute.
		int vollesJahr = 0; 
		if (AnzahlWorte == 1)
		{ 
			textBox1.Text =	UmTempIntString(wert);
		}
		if (AnzahlWorte == 2)
		{
			textBox2.Text = UmPhIntString(wert);
		}
		if (AnzahlWorte == 3)
		{
			textBox3.Text = UmLeitIntString(wert); 
			}
		if (AnzahlWorte == 4)
			textBox4.Text = wert;
		if (AnzahlWorte == 5)
		{
			// The year arrives as an offset: byte 232 gives 232 + 1792 = 2024.
			vollesJahr = int.Parse(wert);
			vollesJahr += 1792;
			textBox22.Text = vollesJahr.ToString();
		}
		if (AnzahlWorte == 6)
			textBox21.Text = wert;
		if (AnzahlWorte == 7)
			textBox20.Text = wert;
		if (AnzahlWorte == 8)
			textBox19.Text = wert;
		if (AnzahlWorte == 9)
		{
			// The ninth byte is the minute. The hour in textBox19 is copied to textBox12 and the
			// minute to textBox5, the boxes pruefeEingaben reads back, and textBox19 is then
			// rewritten as hour:minute.
			string str = textBox19.Text;
			textBox12.Text = textBox19.Text;
			textBox5.Text = wert;
			if (int.Parse(wert) < 10)
				wert = "0" + wert;
			// Both arguments are strings, and strings ignore the D2 format, so only the zero added
			// by hand pads anything: hour 7 and minute 5 give "7:05".
			textBox19.Text = string.Format("{0:D2}:{1:D2}", str, wert);
			ShowMsg("...Meßwerte erhalten");
			// Ends this reply and switches to relay parsing.
			LoggerAn = false;
			AnzahlWorte = 0;
			auswahl = 12;
		}

	}
	private void RelaisAuswerten(string wert)
	{
		// Relay states arrive as one code per relay, 191 to 204. The odd code checks and the even
		// code unchecks checkBox1 to checkBox7 in turn. The byte after the checkBox7 code is read
		// as the percent value for textBox18, and parsing then moves on to the limits.
		if (zahler == 1)
		{
			textBox18.Text = wert;
			ShowMsg("...Relaisstatus erhalten");
			LoggerAn = false;
			auswahl = 13;
			AnzahlWorte = 0;
			zahler = 0;
		}
		else
		{
			// Setting Checked raises that box's CheckedChanged handler when the state changes.
			// Those handlers send relay codes only while Relaistest is set, except checkBox7's,
			// which sends only while it is not set.
			if (int.Parse(wert) == 191)
				checkBox1.Checked = true;

			if (int.Parse(wert) == 192)
				checkBox1.Checked = false;

			if (int.Parse(wert) == 193)
				checkBox2.Checked = true;

			if (int.Parse(wert) == 194)
			checkBox2.Checked = false;

			if (int.Parse(wert) == 195)
				checkBox3.Checked = true;

			if (int.Parse(wert) == 196)
				checkBox3.Checked = false;

			if (int.Parse(wert) == 197)
				checkBox4.Checked = true;

			if (int.Parse(wert) == 198)
				checkBox4.Checked = false;

			if (int.Parse(wert) == 199)
				checkBox5.Checked = true;

			if (int.Parse(wert) == 200)
				checkBox5.Checked = false;

			if (int.Parse(wert) == 201)
				checkBox6.Checked = true;

			if (int.Parse(wert) == 202)
				checkBox6.Checked = false;

			if (int.Parse(wert) == 203)
				checkBox7.Checked = true;

			if (int.Parse(wert) == 204)
				checkBox7.Checked = false;

			// 203 or 204 sets zahler to 1, so the next byte takes the branch above.
			if ((int.Parse(wert) == 203) || (int.Parse(wert) == 204))
				zahler = 1;
		}
	}

	private void KonfigurationAuswerten(byte wert)
	{
		// Keeps each raw limit byte and shows it converted. Temperature and pH use the same
		// formulas as the measurements, and the two hour pairs are shown raw.
		if (AnzahlWorte == 1)
		{
			tempMin = wert;
			textBox6.Text = UmTempIntString(wert.ToString());
		}
		if (AnzahlWorte == 2)
		{
			tempMax = wert;
			textBox7.Text = UmTempIntString(wert.ToString());
		}
		if (AnzahlWorte == 3)
		{
			phMin = wert;
			textBox8.Text = UmPhIntString(wert.ToString());
		}
		if (AnzahlWorte == 4)
		{
			phMax = wert; 
			textBox9.Text = UmPhIntString(wert.ToString());
		}
		if (AnzahlWorte == 5)
		{
			leitMin = wert;
			textBox10.Text  = UmLeitIntString(wert.ToString());
		}
		if (AnzahlWorte == 6)
		{
			leitMax = wert;
			textBox11.Text = UmLeitIntString(wert.ToString());
		}
		if (AnzahlWorte == 7)
		{
			hMin1 = wert;
			textBox13.Text =wert.ToString();
		}
		if (AnzahlWorte == 8)
		{
			hMax1 = wert;
			textBox14.Text = wert.ToString();
		}
		if (AnzahlWorte == 9)
		{
			hMin2 = wert;
			textBox15.Text = wert.ToString();
		}
		if (AnzahlWorte == 10)
		{
			hMax2 = wert;
			textBox16.Text = wert.ToString();
		}
		// After the tenth byte the reply is complete. In the startup chain (13) parsing moves on
		// to logger records, while mode 4 stays as it is.
		if (AnzahlWorte == 10)
		{
			ShowMsg("...Konfiguration erhalten");
			LoggerAn = false;
			if (auswahl == 13)
				auswahl = 1;
			AnzahlWorte = 0;
		}

	}

	private void LoggerAuswerten(byte wert)
	{  
		// Parses the dump byte by byte. 254 sets the position back, so the next byte is field 1. A
		// 255 as the first byte of a record ends the dump. Otherwise bytes 1 to 11 fill btemp to
		// bheizung, and a 255 closes the record.
		if (wert == 254)
			AnzahlWorte = 0;
		else if ((AnzahlWorte == 1) && (wert == 255))
		{ 
			// Marks the dump as finished. LoggerAn stays true so timer1_Tick keeps counting and
			// copies the data after 20 ticks.
			LoggerAn = true;
			sekunde = 0;
			tabladen = true;
		} 
		else
		{ 
			if (AnzahlWorte == 1)
				btemp = wert;
			if (AnzahlWorte == 2)
				bph = wert;
			if (AnzahlWorte == 3)
				bleit = wert;
			if (AnzahlWorte == 4)
				bjahr = wert;
			if (AnzahlWorte == 5)
				bmonat = wert;
			if (AnzahlWorte == 6)
				btag = wert;
			if (AnzahlWorte == 7)
				bstunde = wert;
			if (AnzahlWorte == 8)
				blicht1 = wert;
			if (AnzahlWorte == 9)
				blicht2 = wert;
			if (AnzahlWorte == 10)
				bco2 = wert;
			if (AnzahlWorte == 11)
				bheizung = wert;
			// The terminator is accepted at any position; a field not resent in this record keeps
			// the value the previous record left.
			if (wert == 255)
			{
				AnzahlWorte = 0;
				// The cast stores the record number modulo 256.
				myArray[0,bnummer] = (byte)bnummer;
				myArray[1,bnummer] = bjahr;
				myArray[2,bnummer] = bmonat;
				myArray[3,bnummer] = btag;
				myArray[4,bnummer] = bstunde;
				myArray[5,bnummer] = btemp;
				myArray[6,bnummer] = bph;
				myArray[7,bnummer] = bleit;
				myArray[8,bnummer] = blicht1;
				myArray[9,bnummer] = blicht2;
				myArray[10,bnummer] = bco2;
				myArray[11,bnummer] = bheizung;
				bnummer ++;

			}


		}

	}

	private string UmTempIntString(string zahl)
	{
		// Turns a raw temperature byte into its display value with (raw + 200) / 10, so 55 gives
		// 25.5; pruefeEingaben applies the inverse.
		float erg = 0;
		int erg2 = 0;
		erg2 = int.Parse(zahl);
		erg2 += 200;
		erg = erg2;
		erg /= 10;
		return erg.ToString();

	}
	private string UmPhIntString(string zahl)
	{
		// (raw * 2 + 380) / 100, so 160 gives 7, and one raw step is 0.02.
		float erg = 0;
		int erg2 = 0;
		erg2 = int.Parse(zahl);
		erg2 = (erg2 * 2) + 380;
		erg = erg2;
		erg /= 100;
		return erg.ToString();

	}
	private string UmLeitIntString(string zahl)
	{
		// Leitwert is shown as the raw byte; passing it through a float leaves the number
		// unchanged.
		float erg = 0;
		int erg2 = 0;
		erg2 = int.Parse(zahl);
		erg = erg2;
		return erg.ToString();

	}




	#endregion

	private void button2_Click(object sender, System.EventArgs e)
	{
		// Saves the current table to daten.xml.
		DateninXML();
	}


	private void button3_Click(object sender, System.EventArgs e)
	{
		konfigUebertragen();
	}
	private void pruefeEingaben()
	{
		// Turns the text boxes back into raw bytes with the inverse formulas and checks each
		// result. It stops at the first field out of range, so the fields after it keep their old
		// values. Temperature 25.5 gives 25.5 * 10 - 200 = 55, and pH 7 gives (700 - 380) / 2 =
		// 160.
		int wert = 0;
		double wert2 = 0;
		try
		{
			wert2 = System.Convert.ToDouble(textBox6.Text);
			wert2 *= 10; 
			wert2 -= 200;
			// ToInt16 rounds to the nearest whole number, with halves going to even, and throws
			// OverflowException outside its range.
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			tempMin = System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox7.Text);
			wert2 *= 10; 
			wert2 -= 200;
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			tempMax = System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox8.Text);
			wert2 *= 100; 
			wert2 -= 380;
			wert2 /= 2;
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			phMin = System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox9.Text);
			wert2 *= 100; 
			wert2 -= 380;
			wert2 /= 2;
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			phMax= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox10.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			leitMin= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox11.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			leitMax= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox13.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			hMin1= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox14.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			hMax1= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox15.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			hMin2= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox16.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			hMax2= System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox22.Text);
			wert = System.Convert.ToInt16(wert2);
			// The year is checked as an offset from 1792, so the years 1792 to 2047 are accepted.
			wert -= 1792;
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			jahr= wert;

			wert2 = System.Convert.ToDouble(textBox21.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			monat = wert;

			wert2 = System.Convert.ToDouble(textBox20.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 255) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			tag = wert;

			wert2 = System.Convert.ToDouble(textBox12.Text);
			wert = System.Convert.ToInt16(wert2);
			// Hour, minute and percent have tighter ranges (0–23, 0–59, 0–100); month and day are
			// only checked against 0–255.
			if ((wert > 23) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			stunde = wert;

			wert2 = System.Convert.ToDouble(textBox5.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 59) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			minute = System.Convert.ToByte(wert);

			wert2 = System.Convert.ToDouble(textBox18.Text);
			wert = System.Convert.ToInt16(wert2);
			if ((wert > 100) || (wert < 0))
			{
				fehlerEingabe = true;
				return;
			}
			prozent = System.Convert.ToByte(wert);


		}
		catch (Exception)
		{
			fehlerEingabe = true;
			ShowMsg("Falscher Wert !!!");
			ShowMsg("kann nicht umgewandelt werden");
		}



	}
	private void pause(int x)
	{
		// Waits by counting: x + 1 outer rounds of about ten million steps each. The time depends
		// on CPU speed, and the UI thread is held for the whole wait.
		for (int j = 0; j <= x; j++)
			for (int i = 0; i <= 10000000; i++);
	}


	private void button7_Click(object sender, System.EventArgs e)
	{
		// Toggles relay test mode. Turning it on sends 9 and enables checkBox1 to checkBox6, and
		// turning it off sends 20 and disables them. LoggerAn is cleared after the send so the
		// checkbox handlers can send at once.
		if (Relaistest == true) 
		{
			LoggerAn = false;
			Relaistest = false;
			AnfrageSenden(20, false);
			button7.Text = "Relaistest an";
			LoggerAn = false;
			checkBox1.Enabled = false;
			checkBox2.Enabled = false;
			checkBox3.Enabled = false;
			checkBox4.Enabled = false;
			checkBox5.Enabled = false;
			checkBox6.Enabled = false;
		}
		else
		{
			Relaistest = true;
			AnfrageSenden(9, true);
			LoggerAn = false;
			button7.Text = "Relaistest aus";
			checkBox1.Enabled = true;
			checkBox2.Enabled = true;
			checkBox3.Enabled = true;
			checkBox4.Enabled = true;
			checkBox5.Enabled = true;
			checkBox6.Enabled = true;


		}
	}

	private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
	{
		// In relay test mode this sends 15 when checked and 25 when unchecked. LoggerAn is cleared
		// first so AnfrageSenden does not refuse.
		LoggerAn = false;
		if (Relaistest == true && checkBox1.Checked == true)
			AnfrageSenden(15, false);

		if (Relaistest == true && checkBox1.Checked == false)
			AnfrageSenden(25, false);
	}

	private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same pattern as checkBox1, with codes 35 and 45.
		LoggerAn = false;
		if (Relaistest == true && checkBox2.Checked == true)
			AnfrageSenden(35, false);

		if (Relaistest == true && checkBox2.Checked == false)
			AnfrageSenden(45, false);
	}




	private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same pattern, with codes 55 and 65.
		LoggerAn = false;
		if (Relaistest == true && checkBox3.Checked == true)
			AnfrageSenden(55, false);

		if (Relaistest == true && checkBox3.Checked == false)
			AnfrageSenden(65, false);
	}

	private void checkBox4_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same pattern, with codes 75 and 85.
		LoggerAn = false;
		if (Relaistest == true && checkBox4.Checked == true)
			AnfrageSenden(75, false);

		if (Relaistest == true && checkBox4.Checked == false)
			AnfrageSenden(85, false);
	}

	private void checkBox5_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same pattern, with codes 115 and 125.
		LoggerAn = false;
		if (Relaistest == true && checkBox5.Checked == true)
			AnfrageSenden(115, false);

		if (Relaistest == true && checkBox5.Checked == false)
			AnfrageSenden(125, false);
	}

	private void timer1_Tick(object sender, System.EventArgs e)
	{

		// While LoggerAn is set, label5 blinks each tick and sekunde counts up. On every 20th tick
		// a finished dump is copied into the table and LoggerAn is cleared. While LoggerAn is
		// false the label is hidden and sekunde keeps its value.
		if (LoggerAn == false)
			label5.Visible = false;
		else
		{
			if (label5.Visible == true)
				label5.Visible = false;
			else
				label5.Visible = true;
			sekunde ++;
			if (sekunde == 20)
			{
				sekunde = 0;
				if (tabladen)
				{
					tabladen = false;
					ArrayinTabelle();
					LoggerAn = false;
				}
			}
		}
	}

	private void AddaRow(int g)
	{
		int a = 0; 
		// Builds one Aqua_Tabelle row from record g of myArray, converting the raw bytes the same
		// way as the text display.
		DataTable tableLogger = dataSet11.Tables["Aqua_Tabelle"];
		DataRow tLrow = tableLogger.NewRow();
		// Nummer continues from the rows already in the table, so a new dump is added after the
		// data loaded from daten.xml.
		tLrow["Nummer"] = tableLogger.Rows.Count + 1;
		jahr = myArray[1,g];
		jahr += 1792;
		tLrow["Jahr"] = jahr;
		monat = myArray[2,g];
		tLrow["Monat"] = monat;
		tag = myArray[3,g];
		tLrow["Tag"] = tag;
		stunde = myArray[4,g];
		tLrow["Stunde"] = stunde;
		temperatur = myArray[5,g];
		// For example, raw 55 gives (55 + 200) / 10 = 25.5.
		temperatur = (temperatur + 200) / 10;
		tLrow["Temperatur"] = temperatur;
		ph = myArray[6,g];
		// For example, raw 160 gives 160 * 2 + 380 = 700, then 7.00.
		ph = ph * 2 + 380;
		a = System.Convert.ToInt16(ph);
		ph = a;
		ph /= 100;
		tLrow["pH"] = ph;
		leitwert = myArray[7,g];
		tLrow["Leitwert"] = leitwert;
		licht1 = myArray[8,g];
		tLrow["Licht1"] = licht1;
		licht2 = myArray[9,g];
		tLrow["Licht2"] = licht2;
		co2 = myArray[10,g];
		tLrow["CO2"] = co2;
		heizung = myArray[11,g];
		tLrow["Heizung"] = heizung;
		tableLogger.Rows.Add(tLrow);


	}




	private void ArrayinTabelle()
	{
		// With no records staged this only reports that and redraws the chart. Otherwise it copies
		// records 0 to bnummer - 1 in order, saves daten.xml, empties the buffer and redraws.
		if (bnummer == 0)
		{ 
			ShowMsg("keine Loggerdaten vorhanden");
			Auswahlprüfen();
		}
		else
		{	
			for (int i = 1; i <= bnummer; i++)
				AddaRow(i-1);

			DateninXML();
		
			bnummer = 0;
			Auswahlprüfen();
		}
	}

	private void button2_Click_1(object sender, System.EventArgs e)
	{
		// When the date changes, setting Value raises ValueChanged, which already calls
		// Auswahlprüfen, so the chart is drawn twice.
		dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-9);
		Auswahlprüfen();
	}

	private void button9_Click(object sender, System.EventArgs e)
	{
		dateTimePicker1.Value = dateTimePicker1.Value.AddDays(9);
		Auswahlprüfen();
	}

	private void button4_Click(object sender, System.EventArgs e)
	{
		// Rereads measurements, relays, limits and logger data through the same chain as the port
		// search.
		auswahl = 11;
		AnfrageSenden(01, true);
		LoggerAn = true;
	}

	private void button8_Click(object sender, System.EventArgs e)
	{
		// Moves both pickers to the date stored at form load.
		dateTimePicker1.Value = new DateTime (heuteJahr, heuteMonat, heuteTag);
		dateTimePicker2.Value = new DateTime (heuteJahr, heuteMonat, heuteTag);
		Auswahlprüfen();
	}

	private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
	{

		Auswahlprüfen();
	}

	private void dateTimePicker2_ValueChanged(object sender, System.EventArgs e)
	{

		Auswahlprüfen();
	}

	/// <summary>
	/// Maps the two picker dates to Nummer values of logged rows and charts that range. An empty
	/// Aqua_Tabelle holds no date, so every date is outside the logger. Dates are
	/// compared as yyyymmdd integers, e.g. 2024-03-07 becomes 20240307, so plain integer order
	/// equals date order.
	/// </summary>
	private void Auswahlprüfen()
	{
		int i;
		int day;
		int month;
		int year;
		int start = 0;
		int ende = 0; 
		
		int datum = 0;
		int ersterTag = 0;
		int letzterTag = 0;
		
		bool außerhalb = false;
		if (dataSet11.Aqua_Tabelle.Rows.Count == 0)
		{
			ShowMsg("Wert liegt außerhalb Logger");
			return;
		}
		// Shows the span held in the table as day.month.year of its first and last rows, which the
		// code treats as the earliest and latest dates.
		label12.Text = "möglich:  " + dataSet11.Aqua_Tabelle.Rows[0][3] + "." + dataSet11.Aqua_Tabelle.Rows[0][2] + "." + dataSet11.Aqua_Tabelle.Rows[0][1] + " bis  " + dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][3] + "." + dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][2] + "." + dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][1];

		
		datum = (dateTimePicker1.Value.Date.Year) * 10000 + (dateTimePicker1.Value.Date.Month) * 100 + dateTimePicker1.Value.Date.Day;
		ersterTag = ((int)dataSet11.Aqua_Tabelle.Rows[0][1]) * 10000 + ((int)dataSet11.Aqua_Tabelle.Rows[0][2]) * 100 + ((int)dataSet11.Aqua_Tabelle.Rows[0][3]);
		letzterTag = ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][1]) * 10000 + ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][2]) * 100 + ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][3]);
		if (((datum < ersterTag) || (datum > letzterTag)))
			außerhalb = true;


		year = dateTimePicker1.Value.Date.Year; 
		month = dateTimePicker1.Value.Date.Month;
		day = dateTimePicker1.Value.Date.Day;
		if (außerhalb == false)
		{
			// Walks backwards so start ends as the Nummer of the first row of that day; if no row
			// has that date, start stays 0.
			for (i = dataSet11.Aqua_Tabelle.Rows.Count - 1; i >= 0; i --)
				if (((int)dataSet11.Aqua_Tabelle.Rows[i][3] == day) &&
					((int)dataSet11.Aqua_Tabelle.Rows[i][2] == month) &&
					((int)dataSet11.Aqua_Tabelle.Rows[i][1] == year))

					start = (int)dataSet11.Aqua_Tabelle.Rows[i][0];
		}


		year = dateTimePicker2.Value.Date.Year; 
		month = dateTimePicker2.Value.Date.Month;
		day = dateTimePicker2.Value.Date.Day;
		datum = (dateTimePicker2.Value.Date.Year) * 10000 + (dateTimePicker2.Value.Date.Month) * 100 + dateTimePicker2.Value.Date.Day;
		ersterTag = ((int)dataSet11.Aqua_Tabelle.Rows[0][1]) * 10000 + ((int)dataSet11.Aqua_Tabelle.Rows[0][2]) * 100 + ((int)dataSet11.Aqua_Tabelle.Rows[0][3]);
		letzterTag = ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][1]) * 10000 + ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][2]) * 100 + ((int)dataSet11.Aqua_Tabelle.Rows[dataSet11.Aqua_Tabelle.Rows.Count - 1][3]);
		// außerhalb is never reset after the first check, so an out-of-range start date also blocks the
		// chart.
		if (((datum < ersterTag) || (datum > letzterTag)))
			außerhalb = true;

		if (außerhalb == false)
		{
			// Walks forwards so ende becomes the Nummer of the last row of that day.
			for (i = 0; i <= dataSet11.Aqua_Tabelle.Rows.Count - 1; i ++)
				if (((int)dataSet11.Aqua_Tabelle.Rows[i][3] == day) &&
					((int)dataSet11.Aqua_Tabelle.Rows[i][2] == month) &&
					((int)dataSet11.Aqua_Tabelle.Rows[i][1] == year))

					ende = (int)dataSet11.Aqua_Tabelle.Rows[i][0];

			
		}

		
		// Also catches an end date earlier than the start date.
		if (start > ende)
			außerhalb = true;

		if (außerhalb)
			ShowMsg("Wert liegt außerhalb Logger");
		else
			
			MSChartanzeigen(start, ende);
	}

	private void MSChartanzeigen(int start, int ende)
	{
		// Draws rows start to ende on two charts: axMSChart1 takes column 6 with the flag in
		// column 10, and axMSChart2 takes column 5 with the flags in columns 9, 8 and 11. A flag
		// equal to 1 is drawn at a fixed level ("6,15", 21, 22, 27), and any other value leaves
		// the point empty.
		int länge = 0;
		int süber = 1;
		int zeile = 1;
		dataSet11.Aqua_Tabelle.DefaultView.Sort = "Nummer";
		// A single row gives länge 0, which matches no branch below, so the charts keep their
		// previous RowCount.
		länge = ende - start;
		axMSChart2.RandomFill = false;
		axMSChart1.RandomFill = false;
		// Ranges of up to 240 rows are drawn one row per point; longer ranges keep 240 points and
		// thin the data. For example, 1000 rows give süber 6, so 240 points cover 1440 rows and
		// reach past ende, which leaves those points blank.
		if ((länge > 0) && (länge <= 24))
		{
			axMSChart2.RowCount = 24;
			axMSChart1.RowCount = 24;
		}
		if ((länge > 24) && (länge <= 120))
		{
			axMSChart2.RowCount = 120;
			axMSChart1.RowCount = 120;
			
		}
		if ((länge > 120) && (länge <= 240))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 1;
		}
		if ((länge > 240) && (länge <= 720))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 3;
		}
		if ((länge > 720) && (länge <= 1440))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 6;
		}
		if ((länge > 1440) && (länge <= 2880))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 12;
		}
		if ((länge > 2880) && (länge <= 5760))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 24;
		}
		if ((länge > 5760) && (länge <= 11520))
		{
			axMSChart2.RowCount = 240;
			axMSChart1.RowCount = 240;
			süber = 48;
		}
		// Nothing is drawn beyond 11520 rows.
		if ((länge > 11520))
			ShowMsg("Auswahlbereich zu groß!");
		else
		{
			// The message reports ende, the Nummer of the last row in the range.
			ShowMsg("Länge Tabelle: " + ende + " Zeilen");
			// zeile is moved back by one step because the loop adds süber before it is first used,
			// so the first point falls on start. If it is clamped, the first point is row 1.
			zeile = start - süber;
			if (zeile <= 0)
				zeile = 1 - süber;
		
			// Always fills RowCount points, with zeile moving by süber each time.
			for (int i = 1; i <= axMSChart1.RowCount; i++)
			{
				zeile += süber;
				axMSChart1.Row = (short)i; 
				axMSChart2.Row = (short)i;  

				if (zeile <= ende)
				{
					if (axMSChart1.RowCount == 24)
					{
						// Nummer is taken to equal its row position plus one, which is why
						// Rows[zeile - 1] is read. The sort set on DefaultView has no effect on
						// Rows.
						axMSChart1.RowLabel = dataSet11.Aqua_Tabelle.Rows[zeile - 1][4].ToString();
						axMSChart2.RowLabel = dataSet11.Aqua_Tabelle.Rows[zeile - 1][4].ToString();
					}
					else 
					{
						// Views longer than 24 label only the points whose hour is 0, using the
						// day number.
						if (((int)dataSet11.Aqua_Tabelle.Rows[zeile - 1][4] == 0))
						{
							axMSChart2.RowLabel = dataSet11.Aqua_Tabelle.Rows[zeile - 1][3].ToString();
							axMSChart1.RowLabel = dataSet11.Aqua_Tabelle.Rows[zeile - 1][3].ToString();
						}
						else
						{
							axMSChart2.RowLabel = "";
							axMSChart1.RowLabel = "";
						}
					}
				}
				else
				{
					axMSChart2.RowLabel = "";
					axMSChart1.RowLabel = "";
				}
				if (zeile <= ende)
				{
					axMSChart1.Column = 1;
					axMSChart1.Data = dataSet11.Aqua_Tabelle.Rows[zeile - 1][6].ToString();
					axMSChart2.Column = 1;
					axMSChart2.Data = dataSet11.Aqua_Tabelle.Rows[zeile - 1][5].ToString();
				}
				else 
				{
					axMSChart1.Column = 1;
					axMSChart1.Data = "";
					axMSChart2.Column = 1;
					axMSChart2.Data = "";
				}
				if (zeile <= ende)
				{
					axMSChart1.Column = 2;
					if (((int)dataSet11.Aqua_Tabelle.Rows[zeile - 1][10] == 1))
						axMSChart1.Data = "6,15";
					else
						axMSChart1.Data = "";
					axMSChart2.Column = 2;
					if (((int)dataSet11.Aqua_Tabelle.Rows[zeile - 1][9] == 1))
						axMSChart2.Data = "21";
					else
						axMSChart2.Data = "";
					axMSChart2.Column = 3;
					if (((int)dataSet11.Aqua_Tabelle.Rows[zeile - 1][8] == 1))
						axMSChart2.Data = "22";
					else 
						axMSChart2.Data = "";
					axMSChart2.Column = 4;
					if (((int)dataSet11.Aqua_Tabelle.Rows[zeile - 1][11] == 1))
						axMSChart2.Data = "27";
					else 
						axMSChart2.Data = "";
				}
				else
				{
					// Points past ende get 0 in the flag columns but an empty value in column 1.
					axMSChart1.Column = 2;
					axMSChart1.Data = "0";
					axMSChart2.Column = 2;
					axMSChart2.Data = "0";
					axMSChart2.Column = 3;
					axMSChart2.Data = "0";
					axMSChart2.Column = 4;
					axMSChart2.Data = "0";	
				}
			}
		}
	}



	private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
	{
		// Same pattern as checkBox1, with codes 95 and 105.
		LoggerAn = false;
		if (Relaistest == true && checkBox6.Checked == true)
			AnfrageSenden(95, false);

		if (Relaistest == true && checkBox6.Checked == false)
			AnfrageSenden(105, false);
	}

	private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
	{
		// Unlike the other boxes, this one sends straight through BaseTerm.term without
		// AnfrageSenden, and only while relay test mode is off: 0x0B when checked, 0x0C when not.
		if (Relaistest == false && checkBox7.Checked == true)
			BaseTerm.term.SendChar(0x0B);

		if (Relaistest == false && checkBox7.Checked == false)
			BaseTerm.term.SendChar(0x0C);
	}

	private void axMSChart1_ChartSelected(object sender, AxMSChart20Lib._DMSChartEvents_ChartSelectedEvent e)
	{
	}

	private void button1_Click(object sender, System.EventArgs e)
	{
		dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-4);
		Auswahlprüfen();
	}

	private void button5_Click(object sender, System.EventArgs e)
	{
		dateTimePicker1.Value = dateTimePicker1.Value.AddDays(4);
		Auswahlprüfen();
	}

	private void textBox6_TextChanged(object sender, System.EventArgs e)
	{
		

	}

	private void axMSChart2_ChartSelected(object sender, AxMSChart20Lib._DMSChartEvents_ChartSelectedEvent e)
	{
	}

	#region XML
	public void DateninXML()
	{
		// Writes the whole dataset to daten.xml in the working directory, replacing the file.
		dataSet11.WriteXml(@"daten.xml");
	}
	/// <summary>
	/// Runs in the constructor; without daten.xml, as at the first start, the table stays empty.
	/// </summary>
	public void DatenvonXML()
	{
		// Cleared first so a reload does not add to the rows already present.
		dataSet11.Clear();
		if (System.IO.File.Exists(@"daten.xml"))
			dataSet11.ReadXml(@"daten.xml");
	}
	private void button6_Click(object sender, System.EventArgs e)
	{
		// Copies the date and time of dateTimePicker1 into the edit boxes, so the date and time
		// sent by konfigUebertragen come from the picker.
		textBox12.Text = dateTimePicker1.Value.Hour.ToString();
		textBox5.Text = dateTimePicker1.Value.Minute.ToString();
		textBox22.Text = dateTimePicker1.Value.Year.ToString();
		textBox21.Text = dateTimePicker1.Value.Month.ToString();
		textBox20.Text = dateTimePicker1.Value.Day.ToString();
		konfigUebertragen();
	}
	/// <summary>
	/// Sends command 5 followed by 16 bytes: the ten limits in the order KonfigurationAuswerten reads them,
	/// then year, month, day, hour, minute and percent. LoggerAn is cleared before each byte so
	/// AnfrageSenden does not refuse to send. The last send leaves it true so ShowChar (auswahl 21)
	/// waits for the 255 acknowledge.
	/// </summary>
	public void konfigUebertragen() { 
	// In relay test mode, or while a transfer is flagged, nothing happens and no message is shown.
	if (!Relaistest && !LoggerAn)
		{
			ShowMsg("Sende Konfiguration...");
			pause(10);
			fehlerEingabe = false;
			pruefeEingaben();
			if (fehlerEingabe)
			{
				ShowMsg("Falsche Eingabe !!!");
				ShowMsg("ein Wert liegt auerhalb");
				ShowMsg("zulässigem Bereich");
			}
			else
			{
				LoggerAn = false;
				AnfrageSenden(5, false); 
				// Set after the command byte, so the acknowledge bytes are handled in mode 21.
				auswahl = 21;
				pause(10);
				LoggerAn = false;
				AnfrageSenden(tempMin, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(tempMax, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(phMin, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(phMax, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(leitMin, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(leitMax, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(hMin1, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(hMax1, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(hMin2, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(hMax2, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(System.Convert.ToByte(jahr), false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(System.Convert.ToByte(monat), false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(System.Convert.ToByte(tag), false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(System.Convert.ToByte(stunde), false); 
				pause(10);
				LoggerAn = false;
				AnfrageSenden(minute, false);
				pause(10);
				LoggerAn = false;
				AnfrageSenden(prozent, false); 
				textBoxR.SelectionColor = Color.Black;
			}
		}
	}

	#endregion

}
