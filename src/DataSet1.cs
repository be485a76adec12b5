using System;
using System.Data;

namespace Aqua1_2
{
	/// <summary>
	/// The logger's data set: one row of Aqua_Tabelle for each hourly record, saved as daten.xml.
	/// </summary>
	public class DataSet1 : DataSet
	{
		private DataTable tableAqua_Tabelle;

		public DataSet1()
		{
			this.DataSetName = "DataSet1";
			this.tableAqua_Tabelle = this.Tables.Add("Aqua_Tabelle");
			foreach (string name in new string[] {"Nummer", "Jahr", "Monat", "Tag", "Stunde"})
				this.tableAqua_Tabelle.Columns.Add(name, typeof(int));
			foreach (string name in new string[] {"Temperatur", "pH", "Leitwert"})
				this.tableAqua_Tabelle.Columns.Add(name, typeof(double));
			foreach (string name in new string[] {"Licht1", "Licht2", "CO2", "Heizung"})
				this.tableAqua_Tabelle.Columns.Add(name, typeof(int));
		}

		public DataTable Aqua_Tabelle
		{
			get { return this.tableAqua_Tabelle; }
		}
	}
}
