/*
 * Holds one row of the tLogistik table as typed properties, one for each column registered in
 * RegisterColumns, with the table name given by TableName. It adds no queries or conversions of
 * its own. Reading and writing rows is left to the WawiTable base, and the column list reaches
 * that base through the RegisterColumn calls.
 */
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TLogistik : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tLogistik";
			}
		}

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string URL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte Standard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string AmazonCC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string EbayCC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int ExportVorlage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int SendungsdatenImportVorlage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// Columns are registered in the order the properties are declared, but their names
			// differ from the property names. For example, cKundenCCAmazon backs AmazonCC,
			// cKundenCCeBay backs EbayCC and kExportVorlage backs ExportVorlage.
			RegisterColumn("cName");
			RegisterColumn("cURL");
			RegisterColumn("nStandard");
			RegisterColumn("cKundenCCAmazon");
			RegisterColumn("cKundenCCeBay");
			RegisterColumn("kExportVorlage");
			RegisterColumn("kSendungsdatenImportVorlage");
		}

		}
}
