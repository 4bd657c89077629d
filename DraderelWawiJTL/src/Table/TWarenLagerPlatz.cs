using System;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public sealed class TWarenLagerPlatz : WawiTable
	{
		/// <summary>
		/// Tabellenname
		/// </summary>
		public override string TableName { get { return typeof(TWarenLagerPlatz).Name; } }


		/// <summary>
		/// Gets or sets the ware lager.
		/// </summary>
		/// <value>
		/// The ware lager.
		/// </value>
		public int WarenLager

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the gewicht maximum.
		/// </summary>
		/// <value>
		/// The gewicht maximum.
		/// </value>
		public double GewichtMax

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the kommentar.
		/// </summary>
		/// <value>
		/// The kommentar.
		/// </value>
		public string Kommentar

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Länge.
		/// </summary>
		/// <value>
		/// The Länge.
		/// </value>
		public double Länge

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Breite.
		/// </summary>
		/// <value>
		/// The Breite.
		/// </value>
		public double Breite

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Höhe.
		/// </summary>
		/// <value>
		/// The Höhe.
		/// </value>
		public double Höhe

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the sort.
		/// </summary>
		/// <value>
		/// The sort.
		/// </value>
		public int Sort

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the type of the ware lager platz.
		/// </summary>
		/// <value>
		/// The type of the ware lager platz.
		/// </value>
		public int WarenLagerPlatzTyp

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the status.
		/// </summary>
		/// <value>
		/// The status.
		/// </value>
		public int Status

		{
			get;
			set;
		}


		/// <summary>
		/// Gets or sets the WMS inventur datum.
		/// </summary>
		/// <value>
		/// The WMS inventur datum.
		/// </value>
		public DateTime? WmsInventurDatum

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the WMS inventur.
		/// </summary>
		/// <value>
		/// The WMS inventur.
		/// </value>
		public int WmsInventur

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the pre inventur status.
		/// </summary>
		/// <value>
		/// The pre inventur status.
		/// </value>
		public int PreInvStatus

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the inventur gezählt.
		/// </summary>
		/// <value>
		/// The inventur gezählt.
		/// </value>
		public short InvGezählt

		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the gesperrt.
		/// </summary>
		/// <value>
		/// The gesperrt.
		/// </value>
		public byte Gesperrt
		{
			get;
			set;
		}


		/// <summary>
		/// Maps each property to its column in the storage-bin table; the first argument of each
		/// Column is the database column name and must match the table exactly, while the property
		/// names may differ (Länge is read from fLaenge, Höhe from fHoehe, InvGezählt from
		/// nInvGezaehlt).
		/// </summary>
		protected override void RegisterColumns()
		{
			// The base registration runs first so that the columns of the base class are
			// registered before the ones of this table.
			base.RegisterColumns();

			this.RegisterColumn(new Column("kWarenLager", "int", "", (x) => WarenLager, (x, v) => WarenLager = v));
			this.RegisterColumn(new Column("fGewichtMax", "double", "", (x) => GewichtMax, (x, v) => GewichtMax = v));
			this.RegisterColumn(new Column("cKommentar", "string", "", (x) => Kommentar, (x, v) => Kommentar = v));
			this.RegisterColumn(new Column("fLaenge", "double", "", (x) => Länge, (x, v) => Länge = v));
			this.RegisterColumn(new Column("fBreite", "double", "", (x) => Breite, (x, v) => Breite = v));
			this.RegisterColumn(new Column("fHoehe", "double", "", (x) => Höhe, (x, v) => Höhe = v));
			this.RegisterColumn(new Column("nSort", "int", "", (x) => Sort, (x, v) => Sort = v));
			this.RegisterColumn(new Column("cName", "string", "", (x) => Name, (x, v) => Name = v));
			this.RegisterColumn(new Column("kWarenLagerPlatzTyp", "int", "", (x) => WarenLagerPlatzTyp, (x, v) => WarenLagerPlatzTyp = v));
			this.RegisterColumn(new Column("Status", "int", "", (x) => Status, (x, v) => Status = v));
			// WmsInventurDatum is nullable, so a NULL inventory date in the database stays null
			// instead of turning into a default DateTime.
			this.RegisterColumn(new Column("dWmsInventurdatum", "datetime", "", (x) => WmsInventurDatum, (x, v) => WmsInventurDatum = v));
			this.RegisterColumn(new Column("nWmsInventur", "int", "", (x) => WmsInventur, (x, v) => WmsInventur = v));
			this.RegisterColumn(new Column("PreInvStatus", "int", "", (x) => PreInvStatus, (x, v) => PreInvStatus = v));
			// The column is registered as short and cGesperrt below as byte; the property types
			// have to stay in step with these type names.
			this.RegisterColumn(new Column("nInvGezaehlt", "short", "", (x) => InvGezählt, (x, v) => InvGezählt = v));
			this.RegisterColumn(new Column("cGesperrt", "byte", "", (x) => Gesperrt, (x, v) => Gesperrt = v));
		}
	}
}
