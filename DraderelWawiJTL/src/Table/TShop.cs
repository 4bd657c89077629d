/*
 * Represents a row of tShop, a Wawi shop with its web access data and company key, and turns it
 * into a WawiShop through Convert. GetStandard reads the tShop rows of the connected company,
 * leaves out the shop whose API key equals NewTable.TShop.draderelShopApiKey, and returns the key
 * of the first one left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;
using Draderel.Common.Exchange;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TShop : WawiTable, ITransformable<WawiShop>
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tShop";
			}
		}

		public string APIKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string ServerWeb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string BenutzerWeb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string PasswortWeb
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte HttpPut
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte ShopAuftragsNr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte Gesperrt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int Firma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public byte Angebot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int Kategorie
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// Columns follow the property order. The flags nHTTPPUT, nShopAuftragsNr, nGesperrt
			// and nAngebot are read as bytes, and kFirma is the company key that GetStandard
			// filters on.
			RegisterColumn("cAPIKey");
			RegisterColumn("cName");
			RegisterColumn("cServerWeb");
			RegisterColumn("cBenutzerWeb");
			RegisterColumn("cPasswortWeb");
			RegisterColumn("nHTTPPUT");
			RegisterColumn("nShopAuftragsNr");
			RegisterColumn("nGesperrt");
			RegisterColumn("kFirma");
			RegisterColumn("nAngebot");
			RegisterColumn("kKategorie");
		}

			/// <summary>
			/// The shop as the sync sees it: its key and name.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public WawiShop Convert()
		{
			// The same row key, Id, fills both WawiShopId and Shop.ID. Access data such as
			// ServerWeb, BenutzerWeb and PasswortWeb is not carried into the result.
			return new WawiShop { WawiShopId = Id, Shop = new Shop { ID = Id, Name = Name } };
		}

			/// <summary>
			/// The key of the company's standard shop: its first shop that was not created for a Unicorn shop; 0 when
			/// there is none.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetStandard(DatabaseConnector wawi)
		{
			// The company key comes from the connector, so only shops of the company it is
			// connected to are considered.
			var values = new Dictionary<string, object> { { "kFirma", wawi.GetCompanyId() }, { "apiKey", NewTable.TShop.draderelShopApiKey } };
			// ORDER BY kShop LIMIT 1 makes "first" the lowest shop key: if shops 3 and 5 both
			// pass, 3 is returned. Under SQL rules, cAPIKey <> @apiKey is not true when cAPIKey is
			// NULL, so shops without an API key are skipped as well. When no row passes, null from
			// FirstOrDefault becomes 0 through ??.
			return ReadRows<TShop>(wawi, "kFirma = @kFirma AND cAPIKey <> @apiKey", values, "ORDER BY kShop LIMIT 1").FirstOrDefault()?.Id ?? 0;
		}
	}
}
