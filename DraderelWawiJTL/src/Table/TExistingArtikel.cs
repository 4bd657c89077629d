/*
 * Keeps a list of article ids in the TExistingArtikel table, with kArtikel as its only registered
 * column, marked as the key. Clear removes the rows with a delete statement, and Insert adds one
 * row per id through WawiDb.Insert. Calling Clear and then Insert replaces the stored set.
 */
using System;
using System.Collections.Generic;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public class TExistingArtikel : WawiTable
	{
		public override string TableName { get { return typeof(TExistingArtikel).Name; } }


		public override bool HasId { get { return true; } }


		/// <summary>
		/// Gets or sets the wawi identifier.
		/// </summary>
		/// <value>
		/// The wawi identifier.
		/// </value>
		public Int64 WawiId
		{
			get;
			set;
		}

		protected override void RegisterColumns()
		{
			base.RegisterColumns();

			// Unlike TChangeCache, the getter and setter ignore x and read or write this
			// instance's WawiId.
			this.RegisterColumn(new Column("kArtikel", typeof(Int64), "bigint", (x) => WawiId, (x, v) => WawiId = v, ColumnType.Key));
		}


		public static void Clear(Common.Database.DatabaseConnector wawi)
		{
			// Only rows with kArtikel above 0 are deleted; rows with zero or negative ids stay.
			string qry = "delete TExistingArtikel where kArtikel > 0";
			wawi.Database.ExecuteNonQueryText(qry);
		}


		public static void Insert(Common.Database.DatabaseConnector wawi, IEnumerable<Int64> ids)
		{
			// Each id gets its own insert call. An empty sequence inserts nothing, and a duplicate
			// id is passed to Insert twice.
			foreach (var id in ids)
			{
				var entry = new TExistingArtikel() { WawiId = id };
				wawi.WawiDb.Insert(entry);
			}
		}
	}
}
