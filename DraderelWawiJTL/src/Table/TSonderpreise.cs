/*
 * Holds one special price row of tSonderpreise, a net price tied to a customer group and a shop,
 * with the table name from TableName and the columns from RegisterColumns. It has no queries or
 * conversions.
 */
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TSonderpreise : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tSonderpreise";
			}
		}

		public int KundenGruppe
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int Shop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public decimal NettoPreis
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// fNettoPreis is read as a decimal, while the keys kKundengruppe and kShop are ints.
			RegisterColumn("kKundengruppe");
			RegisterColumn("kShop");
			RegisterColumn("fNettoPreis");
		}
	}
}
