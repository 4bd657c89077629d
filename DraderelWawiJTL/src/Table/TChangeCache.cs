/*
 * Maps the TChangeCache table onto typed properties, with the table name taken from the class
 * name. RegisterColumns first lets WawiTable add its own columns, then adds five columns, each
 * with a getter and a setter that cast the passed row object to TChangeCache. AutoIncrement and
 * UsePkProcedure both report true to the base class.
 */
using System;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public sealed partial class TChangeCache : WawiTable
	{
		public override bool AutoIncrement { get { return true; } }
		public override bool UsePkProcedure { get { return true; } }

		/// <summary>
		/// Tabellenname
		/// </summary>
		public override string TableName { get { return typeof(TChangeCache).Name; } }


		/// <summary>
		/// Tabellenspalten
		/// </summary>
		public ActionValue Status { get; set; }
		public TypeValue Type { get; set; }
		public PropertyValue Property { get; set; }
		public Int64 WawiId { get; set; }
		public DateTime? Erstelldatum { get; set; }


		/// <summary>
		/// Wawi Spalten registrieren.
		/// </summary>
		protected override void RegisterColumns()
		{
			// Base columns are registered before this table's five, so they come first in
			// registration order.
			base.RegisterColumns();

			// Each Column gets the column name, a .NET type name, a SQL type name, a getter and a
			// setter. The lambdas cast x to TChangeCache, so they work only on instances of this
			// class. Status, Type and Property use named SQL types instead of built-in ones.
			this.RegisterColumn(new Column("Status", "ActionValue", "TwawiActionValue", (x) => ((TChangeCache)x).Status, (x, v) => ((TChangeCache)x).Status = (ActionValue)v));
			this.RegisterColumn(new Column("Type", "TypeValue", "TwawiChangeTypeValue", (x) => ((TChangeCache)x).Type, (x, v) => ((TChangeCache)x).Type = (TypeValue)v));
			this.RegisterColumn(new Column("Property", "PropertyValue", "TwawiChangePropertyValue", (x) => ((TChangeCache)x).Property, (x, v) => ((TChangeCache)x).Property = (PropertyValue)v));
			this.RegisterColumn(new Column("WawiId", "Int64", "bigint", (x) => ((TChangeCache)x).WawiId, (x, v) => ((TChangeCache)x).WawiId = v));
			this.RegisterColumn(new Column("Erstelldatum", "DateTime?", "datetime", (x) => ((TChangeCache)x).Erstelldatum, (x, v) => ((TChangeCache)x).Erstelldatum = v));
		}
	}
}
