public partial class TermForm
{
	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.label1 = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.textBox2 = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.textBox3 = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.textBox4 = new System.Windows.Forms.TextBox();
		this.label17 = new System.Windows.Forms.Label();
		this.textBox22 = new System.Windows.Forms.TextBox();
		this.label19 = new System.Windows.Forms.Label();
		this.textBox21 = new System.Windows.Forms.TextBox();
		this.label20 = new System.Windows.Forms.Label();
		this.textBox20 = new System.Windows.Forms.TextBox();
		this.label11 = new System.Windows.Forms.Label();
		this.textBox19 = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.textBox12 = new System.Windows.Forms.TextBox();
		this.label16 = new System.Windows.Forms.Label();
		this.textBox5 = new System.Windows.Forms.TextBox();
		this.TempMin = new System.Windows.Forms.Label();
		this.textBox6 = new System.Windows.Forms.TextBox();
		this.TempMax = new System.Windows.Forms.Label();
		this.textBox7 = new System.Windows.Forms.TextBox();
		this.pHMin = new System.Windows.Forms.Label();
		this.textBox8 = new System.Windows.Forms.TextBox();
		this.pHMax = new System.Windows.Forms.Label();
		this.textBox9 = new System.Windows.Forms.TextBox();
		this.LeitMin = new System.Windows.Forms.Label();
		this.textBox10 = new System.Windows.Forms.TextBox();
		this.LeitMax = new System.Windows.Forms.Label();
		this.textBox11 = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.textBox13 = new System.Windows.Forms.TextBox();
		this.label8 = new System.Windows.Forms.Label();
		this.textBox14 = new System.Windows.Forms.TextBox();
		this.label9 = new System.Windows.Forms.Label();
		this.textBox15 = new System.Windows.Forms.TextBox();
		this.label10 = new System.Windows.Forms.Label();
		this.textBox16 = new System.Windows.Forms.TextBox();
		this.Prozent = new System.Windows.Forms.Label();
		this.textBox18 = new System.Windows.Forms.TextBox();
		this.Licht1 = new System.Windows.Forms.Label();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.Licht2 = new System.Windows.Forms.Label();
		this.checkBox2 = new System.Windows.Forms.CheckBox();
		this.CO2 = new System.Windows.Forms.Label();
		this.checkBox3 = new System.Windows.Forms.CheckBox();
		this.Pumpe = new System.Windows.Forms.Label();
		this.checkBox4 = new System.Windows.Forms.CheckBox();
		this.Heizung = new System.Windows.Forms.Label();
		this.checkBox5 = new System.Windows.Forms.CheckBox();
		this.checkBox6 = new System.Windows.Forms.CheckBox();
		this.checkBox7 = new System.Windows.Forms.CheckBox();
		this.button7 = new System.Windows.Forms.Button();
		this.button4 = new System.Windows.Forms.Button();
		this.button3 = new System.Windows.Forms.Button();
		this.button6 = new System.Windows.Forms.Button();
		this.buttonO = new System.Windows.Forms.Button();
		this.buttonSet = new System.Windows.Forms.Button();
		this.label5 = new System.Windows.Forms.Label();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.textBoxS = new System.Windows.Forms.TextBox();
		this.buttonClr = new System.Windows.Forms.Button();
		this.textBoxR = new System.Windows.Forms.RichTextBox();
		this.label14 = new System.Windows.Forms.Label();
		this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
		this.label18 = new System.Windows.Forms.Label();
		this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
		this.button2 = new System.Windows.Forms.Button();
		this.button1 = new System.Windows.Forms.Button();
		this.button8 = new System.Windows.Forms.Button();
		this.button5 = new System.Windows.Forms.Button();
		this.button9 = new System.Windows.Forms.Button();
		this.label12 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.axMSChart1 = new AxMSChart20Lib.AxMSChart();
		this.label13 = new System.Windows.Forms.Label();
		this.axMSChart2 = new AxMSChart20Lib.AxMSChart();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.timer1 = new System.Windows.Forms.Timer(this.components);
		this.dataSet11 = new Aqua1_2.DataSet1();
		((System.ComponentModel.ISupportInitialize)(this.dataSet11)).BeginInit();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(10, 13);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(95, 20);
		this.label1.Text = "Temperatur °C";
		// 
		// textBox1
		// 
		this.textBox1.Location = new System.Drawing.Point(105, 10);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(60, 20);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(10, 38);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(95, 20);
		this.label2.Text = "pH";
		// 
		// textBox2
		// 
		this.textBox2.Location = new System.Drawing.Point(105, 35);
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new System.Drawing.Size(60, 20);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(10, 63);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(95, 20);
		this.label3.Text = "Leitwert µS";
		// 
		// textBox3
		// 
		this.textBox3.Location = new System.Drawing.Point(105, 60);
		this.textBox3.Name = "textBox3";
		this.textBox3.Size = new System.Drawing.Size(60, 20);
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(10, 88);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(95, 20);
		this.label4.Text = "Wert 4";
		// 
		// textBox4
		// 
		this.textBox4.Location = new System.Drawing.Point(105, 85);
		this.textBox4.Name = "textBox4";
		this.textBox4.Size = new System.Drawing.Size(60, 20);
		// 
		// label17
		// 
		this.label17.Location = new System.Drawing.Point(10, 113);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(95, 20);
		this.label17.Text = "Jahr";
		// 
		// textBox22
		// 
		this.textBox22.Location = new System.Drawing.Point(105, 110);
		this.textBox22.Name = "textBox22";
		this.textBox22.Size = new System.Drawing.Size(60, 20);
		// 
		// label19
		// 
		this.label19.Location = new System.Drawing.Point(10, 138);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(95, 20);
		this.label19.Text = "Monat";
		// 
		// textBox21
		// 
		this.textBox21.Location = new System.Drawing.Point(105, 135);
		this.textBox21.Name = "textBox21";
		this.textBox21.Size = new System.Drawing.Size(60, 20);
		// 
		// label20
		// 
		this.label20.Location = new System.Drawing.Point(10, 163);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(95, 20);
		this.label20.Text = "Tag";
		// 
		// textBox20
		// 
		this.textBox20.Location = new System.Drawing.Point(105, 160);
		this.textBox20.Name = "textBox20";
		this.textBox20.Size = new System.Drawing.Size(60, 20);
		// 
		// label11
		// 
		this.label11.Location = new System.Drawing.Point(10, 188);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(95, 20);
		this.label11.Text = "Uhrzeit";
		// 
		// textBox19
		// 
		this.textBox19.Location = new System.Drawing.Point(105, 185);
		this.textBox19.Name = "textBox19";
		this.textBox19.Size = new System.Drawing.Size(60, 20);
		// 
		// label15
		// 
		this.label15.Location = new System.Drawing.Point(10, 213);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(95, 20);
		this.label15.Text = "Stunde";
		// 
		// textBox12
		// 
		this.textBox12.Location = new System.Drawing.Point(105, 210);
		this.textBox12.Name = "textBox12";
		this.textBox12.Size = new System.Drawing.Size(60, 20);
		// 
		// label16
		// 
		this.label16.Location = new System.Drawing.Point(10, 238);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(95, 20);
		this.label16.Text = "Minute";
		// 
		// textBox5
		// 
		this.textBox5.Location = new System.Drawing.Point(105, 235);
		this.textBox5.Name = "textBox5";
		this.textBox5.Size = new System.Drawing.Size(60, 20);
		// 
		// TempMin
		// 
		this.TempMin.Location = new System.Drawing.Point(180, 13);
		this.TempMin.Name = "TempMin";
		this.TempMin.Size = new System.Drawing.Size(100, 20);
		this.TempMin.Text = "Temp. min";
		// 
		// textBox6
		// 
		this.textBox6.Location = new System.Drawing.Point(285, 10);
		this.textBox6.Name = "textBox6";
		this.textBox6.Size = new System.Drawing.Size(50, 20);
		// 
		// TempMax
		// 
		this.TempMax.Location = new System.Drawing.Point(180, 38);
		this.TempMax.Name = "TempMax";
		this.TempMax.Size = new System.Drawing.Size(100, 20);
		this.TempMax.Text = "Temp. max";
		// 
		// textBox7
		// 
		this.textBox7.Location = new System.Drawing.Point(285, 35);
		this.textBox7.Name = "textBox7";
		this.textBox7.Size = new System.Drawing.Size(50, 20);
		// 
		// pHMin
		// 
		this.pHMin.Location = new System.Drawing.Point(180, 63);
		this.pHMin.Name = "pHMin";
		this.pHMin.Size = new System.Drawing.Size(100, 20);
		this.pHMin.Text = "pH min";
		// 
		// textBox8
		// 
		this.textBox8.Location = new System.Drawing.Point(285, 60);
		this.textBox8.Name = "textBox8";
		this.textBox8.Size = new System.Drawing.Size(50, 20);
		// 
		// pHMax
		// 
		this.pHMax.Location = new System.Drawing.Point(180, 88);
		this.pHMax.Name = "pHMax";
		this.pHMax.Size = new System.Drawing.Size(100, 20);
		this.pHMax.Text = "pH max";
		// 
		// textBox9
		// 
		this.textBox9.Location = new System.Drawing.Point(285, 85);
		this.textBox9.Name = "textBox9";
		this.textBox9.Size = new System.Drawing.Size(50, 20);
		// 
		// LeitMin
		// 
		this.LeitMin.Location = new System.Drawing.Point(180, 113);
		this.LeitMin.Name = "LeitMin";
		this.LeitMin.Size = new System.Drawing.Size(100, 20);
		this.LeitMin.Text = "Leitwert min";
		// 
		// textBox10
		// 
		this.textBox10.Location = new System.Drawing.Point(285, 110);
		this.textBox10.Name = "textBox10";
		this.textBox10.Size = new System.Drawing.Size(50, 20);
		// 
		// LeitMax
		// 
		this.LeitMax.Location = new System.Drawing.Point(180, 138);
		this.LeitMax.Name = "LeitMax";
		this.LeitMax.Size = new System.Drawing.Size(100, 20);
		this.LeitMax.Text = "Leitwert max";
		// 
		// textBox11
		// 
		this.textBox11.Location = new System.Drawing.Point(285, 135);
		this.textBox11.Name = "textBox11";
		this.textBox11.Size = new System.Drawing.Size(50, 20);
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(180, 163);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(100, 20);
		this.label7.Text = "Licht1 an (h)";
		// 
		// textBox13
		// 
		this.textBox13.Location = new System.Drawing.Point(285, 160);
		this.textBox13.Name = "textBox13";
		this.textBox13.Size = new System.Drawing.Size(50, 20);
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(180, 188);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(100, 20);
		this.label8.Text = "Licht1 aus (h)";
		// 
		// textBox14
		// 
		this.textBox14.Location = new System.Drawing.Point(285, 185);
		this.textBox14.Name = "textBox14";
		this.textBox14.Size = new System.Drawing.Size(50, 20);
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(180, 213);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(100, 20);
		this.label9.Text = "Licht2 an (h)";
		// 
		// textBox15
		// 
		this.textBox15.Location = new System.Drawing.Point(285, 210);
		this.textBox15.Name = "textBox15";
		this.textBox15.Size = new System.Drawing.Size(50, 20);
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(180, 238);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(100, 20);
		this.label10.Text = "Licht2 aus (h)";
		// 
		// textBox16
		// 
		this.textBox16.Location = new System.Drawing.Point(285, 235);
		this.textBox16.Name = "textBox16";
		this.textBox16.Size = new System.Drawing.Size(50, 20);
		// 
		// Prozent
		// 
		this.Prozent.Location = new System.Drawing.Point(180, 263);
		this.Prozent.Name = "Prozent";
		this.Prozent.Size = new System.Drawing.Size(100, 20);
		this.Prozent.Text = "Prozent";
		// 
		// textBox18
		// 
		this.textBox18.Location = new System.Drawing.Point(285, 260);
		this.textBox18.Name = "textBox18";
		this.textBox18.Size = new System.Drawing.Size(50, 20);
		// 
		// Licht1
		// 
		this.Licht1.Location = new System.Drawing.Point(350, 13);
		this.Licht1.Name = "Licht1";
		this.Licht1.Size = new System.Drawing.Size(60, 20);
		this.Licht1.Text = "Licht1";
		// 
		// checkBox1
		// 
		this.checkBox1.Enabled = false;
		this.checkBox1.Location = new System.Drawing.Point(415, 10);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new System.Drawing.Size(80, 20);
		this.checkBox1.Text = "Relais 1";
		this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
		// 
		// Licht2
		// 
		this.Licht2.Location = new System.Drawing.Point(350, 38);
		this.Licht2.Name = "Licht2";
		this.Licht2.Size = new System.Drawing.Size(60, 20);
		this.Licht2.Text = "Licht2";
		// 
		// checkBox2
		// 
		this.checkBox2.Enabled = false;
		this.checkBox2.Location = new System.Drawing.Point(415, 35);
		this.checkBox2.Name = "checkBox2";
		this.checkBox2.Size = new System.Drawing.Size(80, 20);
		this.checkBox2.Text = "Relais 2";
		this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
		// 
		// CO2
		// 
		this.CO2.Location = new System.Drawing.Point(350, 63);
		this.CO2.Name = "CO2";
		this.CO2.Size = new System.Drawing.Size(60, 20);
		this.CO2.Text = "CO2";
		// 
		// checkBox3
		// 
		this.checkBox3.Enabled = false;
		this.checkBox3.Location = new System.Drawing.Point(415, 60);
		this.checkBox3.Name = "checkBox3";
		this.checkBox3.Size = new System.Drawing.Size(80, 20);
		this.checkBox3.Text = "Relais 3";
		this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
		// 
		// Pumpe
		// 
		this.Pumpe.Location = new System.Drawing.Point(350, 88);
		this.Pumpe.Name = "Pumpe";
		this.Pumpe.Size = new System.Drawing.Size(60, 20);
		this.Pumpe.Text = "Pumpe";
		// 
		// checkBox4
		// 
		this.checkBox4.Enabled = false;
		this.checkBox4.Location = new System.Drawing.Point(415, 85);
		this.checkBox4.Name = "checkBox4";
		this.checkBox4.Size = new System.Drawing.Size(80, 20);
		this.checkBox4.Text = "Relais 4";
		this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
		// 
		// Heizung
		// 
		this.Heizung.Location = new System.Drawing.Point(350, 113);
		this.Heizung.Name = "Heizung";
		this.Heizung.Size = new System.Drawing.Size(60, 20);
		this.Heizung.Text = "Heizung";
		// 
		// checkBox5
		// 
		this.checkBox5.Enabled = false;
		this.checkBox5.Location = new System.Drawing.Point(415, 110);
		this.checkBox5.Name = "checkBox5";
		this.checkBox5.Size = new System.Drawing.Size(80, 20);
		this.checkBox5.Text = "Relais 5";
		this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox5_CheckedChanged);
		// 
		// checkBox6
		// 
		this.checkBox6.Enabled = false;
		this.checkBox6.Location = new System.Drawing.Point(415, 135);
		this.checkBox6.Name = "checkBox6";
		this.checkBox6.Size = new System.Drawing.Size(80, 20);
		this.checkBox6.Text = "Relais 6";
		this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
		// 
		// checkBox7
		// 
		this.checkBox7.Location = new System.Drawing.Point(415, 160);
		this.checkBox7.Name = "checkBox7";
		this.checkBox7.Size = new System.Drawing.Size(80, 20);
		this.checkBox7.Text = "Relais 7";
		this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
		// 
		// button7
		// 
		this.button7.Location = new System.Drawing.Point(350, 185);
		this.button7.Name = "button7";
		this.button7.Size = new System.Drawing.Size(145, 23);
		this.button7.Text = "Relaistest an";
		this.button7.Click += new System.EventHandler(this.button7_Click);
		// 
		// button4
		// 
		this.button4.Location = new System.Drawing.Point(10, 290);
		this.button4.Name = "button4";
		this.button4.Size = new System.Drawing.Size(155, 23);
		this.button4.Text = "Werte lesen";
		this.button4.Click += new System.EventHandler(this.button4_Click);
		// 
		// button3
		// 
		this.button3.Location = new System.Drawing.Point(180, 290);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(155, 23);
		this.button3.Text = "Grenzwerte senden";
		this.button3.Click += new System.EventHandler(this.button3_Click);
		// 
		// button6
		// 
		this.button6.Location = new System.Drawing.Point(180, 315);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(155, 23);
		this.button6.Text = "Uhr stellen (von)";
		this.button6.Click += new System.EventHandler(this.button6_Click);
		// 
		// buttonO
		// 
		this.buttonO.Location = new System.Drawing.Point(350, 290);
		this.buttonO.Name = "buttonO";
		this.buttonO.Size = new System.Drawing.Size(145, 23);
		this.buttonO.Tag = "0";
		this.buttonO.Text = "gehe Online";
		this.buttonO.Click += new System.EventHandler(this.buttonO_Click);
		// 
		// buttonSet
		// 
		this.buttonSet.Location = new System.Drawing.Point(350, 315);
		this.buttonSet.Name = "buttonSet";
		this.buttonSet.Size = new System.Drawing.Size(145, 23);
		this.buttonSet.Text = "Einstellungen";
		this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
		// 
		// label5
		// 
		this.label5.ForeColor = System.Drawing.Color.Red;
		this.label5.Location = new System.Drawing.Point(10, 320);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(155, 20);
		this.label5.Text = "Übertragung...";
		this.label5.Visible = false;
		// 
		// pictureBox1
		// 
		this.pictureBox1.Location = new System.Drawing.Point(180, 345);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(315, 35);
		// 
		// textBoxS
		// 
		this.textBoxS.Location = new System.Drawing.Point(10, 390);
		this.textBoxS.Name = "textBoxS";
		this.textBoxS.Size = new System.Drawing.Size(400, 20);
		this.textBoxS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxS_KeyPress);
		// 
		// buttonClr
		// 
		this.buttonClr.Location = new System.Drawing.Point(415, 388);
		this.buttonClr.Name = "buttonClr";
		this.buttonClr.Size = new System.Drawing.Size(80, 23);
		this.buttonClr.Text = "Löschen";
		this.buttonClr.Click += new System.EventHandler(this.buttonClr_Click);
		// 
		// textBoxR
		// 
		this.textBoxR.BackColor = System.Drawing.Color.LightGray;
		this.textBoxR.Location = new System.Drawing.Point(10, 415);
		this.textBoxR.Name = "textBoxR";
		this.textBoxR.ReadOnly = true;
		this.textBoxR.Size = new System.Drawing.Size(485, 275);
		// 
		// label14
		// 
		this.label14.Location = new System.Drawing.Point(510, 13);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(35, 20);
		this.label14.Text = "von";
		// 
		// dateTimePicker1
		// 
		this.dateTimePicker1.CustomFormat = "dd.MM.yyyy HH:mm";
		this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.dateTimePicker1.Location = new System.Drawing.Point(545, 10);
		this.dateTimePicker1.Name = "dateTimePicker1";
		this.dateTimePicker1.Size = new System.Drawing.Size(200, 20);
		this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
		// 
		// label18
		// 
		this.label18.Location = new System.Drawing.Point(755, 13);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(30, 20);
		this.label18.Text = "bis";
		// 
		// dateTimePicker2
		// 
		this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dateTimePicker2.Location = new System.Drawing.Point(790, 10);
		this.dateTimePicker2.Name = "dateTimePicker2";
		this.dateTimePicker2.Size = new System.Drawing.Size(200, 20);
		this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
		// 
		// button2
		// 
		this.button2.Location = new System.Drawing.Point(545, 37);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(70, 23);
		this.button2.Text = "-9 Tage";
		this.button2.Click += new System.EventHandler(this.button2_Click_1);
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(620, 37);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(70, 23);
		this.button1.Text = "-4 Tage";
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// button8
		// 
		this.button8.Location = new System.Drawing.Point(695, 37);
		this.button8.Name = "button8";
		this.button8.Size = new System.Drawing.Size(70, 23);
		this.button8.Text = "Heute";
		this.button8.Click += new System.EventHandler(this.button8_Click);
		// 
		// button5
		// 
		this.button5.Location = new System.Drawing.Point(770, 37);
		this.button5.Name = "button5";
		this.button5.Size = new System.Drawing.Size(70, 23);
		this.button5.Text = "+4 Tage";
		this.button5.Click += new System.EventHandler(this.button5_Click);
		// 
		// button9
		// 
		this.button9.Location = new System.Drawing.Point(845, 37);
		this.button9.Name = "button9";
		this.button9.Size = new System.Drawing.Size(70, 23);
		this.button9.Text = "+9 Tage";
		this.button9.Click += new System.EventHandler(this.button9_Click);
		// 
		// label12
		// 
		this.label12.Location = new System.Drawing.Point(510, 65);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(480, 20);
		this.label12.Text = "möglich:";
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(510, 88);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(480, 20);
		this.label6.Text = "pH (CO2 an: 6,15)";
		// 
		// axMSChart1
		// 
		this.axMSChart1.Location = new System.Drawing.Point(510, 108);
		this.axMSChart1.Name = "axMSChart1";
		this.axMSChart1.Size = new System.Drawing.Size(480, 277);
		// 
		// label13
		// 
		this.label13.Location = new System.Drawing.Point(510, 390);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(480, 20);
		this.label13.Text = "Temperatur °C (Licht1 an: 22, Licht2 an: 21, Heizung an: 27)";
		// 
		// axMSChart2
		// 
		this.axMSChart2.Location = new System.Drawing.Point(510, 410);
		this.axMSChart2.Name = "axMSChart2";
		this.axMSChart2.Size = new System.Drawing.Size(480, 280);
		// 
		// timer1
		// 
		this.timer1.Enabled = true;
		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		// 
		// dataSet11
		// 
		this.dataSet11.DataSetName = "DataSet1";
		// 
		// TermForm
		// 
		this.ClientSize = new System.Drawing.Size(1000, 700);
		this.Controls.Add(this.axMSChart2);
		this.Controls.Add(this.label13);
		this.Controls.Add(this.axMSChart1);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label12);
		this.Controls.Add(this.button9);
		this.Controls.Add(this.button5);
		this.Controls.Add(this.button8);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.dateTimePicker2);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.dateTimePicker1);
		this.Controls.Add(this.label14);
		this.Controls.Add(this.textBoxR);
		this.Controls.Add(this.buttonClr);
		this.Controls.Add(this.textBoxS);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.buttonSet);
		this.Controls.Add(this.buttonO);
		this.Controls.Add(this.button6);
		this.Controls.Add(this.button3);
		this.Controls.Add(this.button4);
		this.Controls.Add(this.button7);
		this.Controls.Add(this.checkBox7);
		this.Controls.Add(this.checkBox6);
		this.Controls.Add(this.checkBox5);
		this.Controls.Add(this.Heizung);
		this.Controls.Add(this.checkBox4);
		this.Controls.Add(this.Pumpe);
		this.Controls.Add(this.checkBox3);
		this.Controls.Add(this.CO2);
		this.Controls.Add(this.checkBox2);
		this.Controls.Add(this.Licht2);
		this.Controls.Add(this.checkBox1);
		this.Controls.Add(this.Licht1);
		this.Controls.Add(this.textBox18);
		this.Controls.Add(this.Prozent);
		this.Controls.Add(this.textBox16);
		this.Controls.Add(this.label10);
		this.Controls.Add(this.textBox15);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.textBox14);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.textBox13);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.textBox11);
		this.Controls.Add(this.LeitMax);
		this.Controls.Add(this.textBox10);
		this.Controls.Add(this.LeitMin);
		this.Controls.Add(this.textBox9);
		this.Controls.Add(this.pHMax);
		this.Controls.Add(this.textBox8);
		this.Controls.Add(this.pHMin);
		this.Controls.Add(this.textBox7);
		this.Controls.Add(this.TempMax);
		this.Controls.Add(this.textBox6);
		this.Controls.Add(this.TempMin);
		this.Controls.Add(this.textBox5);
		this.Controls.Add(this.label16);
		this.Controls.Add(this.textBox12);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.textBox19);
		this.Controls.Add(this.label11);
		this.Controls.Add(this.textBox20);
		this.Controls.Add(this.label20);
		this.Controls.Add(this.textBox21);
		this.Controls.Add(this.label19);
		this.Controls.Add(this.textBox22);
		this.Controls.Add(this.label17);
		this.Controls.Add(this.textBox4);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.textBox3);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.textBox2);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.textBox1);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Name = "TermForm";
		this.Text = "Aqua";
		this.Load += new System.EventHandler(this.TermForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.dataSet11)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
