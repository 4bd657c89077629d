/*
 * Holds one row of tStueckliste, an item key and a quantity, with the table name from TableName
 * and the columns from RegisterColumns. It adds no queries or conversions.
 */
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TStueckliste : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tStueckliste";
			}
		}

		public int Artikel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public decimal Anzahl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// fAnzahl is read as a decimal, so a quantity need not be a whole number.
			RegisterColumn("kArtikel");
			RegisterColumn("fAnzahl");
		}
	}
}
