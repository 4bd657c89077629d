/*
 * Reads and rewrites the price rows of TPreise for one article, shop and customer group. Each
 * static method builds SQL text, swaps the @dbnameWETT.dbo. prefix for the configured database
 * name, and fills the placeholders with string.Format after EscapeSql. It then runs the query with
 * the parameters returned by PreisWerte. SetPreis writes rows in one batch, while GetStaffelpreise
 * and Get read back the first matching row. RegisterColumns maps twenty columns to the properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public sealed class TPreise : WawiTable
	{
		/// <summary>
		/// Tabellenname
		/// </summary>
		public override string TableName { get { return typeof(TPreise).Name; } }


		public override bool HasId { get { return true; } }


		/// <summary>
		/// Gets or sets the KundenGruppeN.
		/// </summary>
		/// <value>
		/// The KundenGruppeN.
		/// </value>
		public int KundenGruppe
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the ArtikelN.
		/// </summary>
		/// <value>
		/// The ArtikelN.
		/// </value>
		public int Artikel
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the ShopN.
		/// </summary>
		/// <value>
		/// The ShopN.
		/// </value>
		public int Shop
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the NettoPreis.
		/// </summary>
		/// <value>
		/// The NettoPreis.
		/// </value>
		public decimal NettoPreis
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Anzahl1.
		/// </summary>
		/// <value>
		/// The Anzahl1.
		/// </value>
		public int Anzahl1
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Anzahl2.
		/// </summary>
		/// <value>
		/// The Anzahl2.
		/// </value>
		public int Anzahl2
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Anzahl3.
		/// </summary>
		/// <value>
		/// The Anzahl3.
		/// </value>
		public int Anzahl3
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Anzahl4.
		/// </summary>
		/// <value>
		/// The Anzahl4.
		/// </value>
		public int Anzahl4
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Anzahl5.
		/// </summary>
		/// <value>
		/// The Anzahl5.
		/// </value>
		public int Anzahl5
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis1.
		/// </summary>
		/// <value>
		/// The Preis1.
		/// </value>
		public decimal Preis1
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis2.
		/// </summary>
		/// <value>
		/// The Preis2.
		/// </value>
		public decimal Preis2
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis3.
		/// </summary>
		/// <value>
		/// The Preis3.
		/// </value>
		public decimal Preis3
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis4.
		/// </summary>
		/// <value>
		/// The Preis4.
		/// </value>
		public decimal Preis4
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis5.
		/// </summary>
		/// <value>
		/// The Preis5.
		/// </value>
		public decimal Preis5
		{
			get;
			set;
		}

			/// <summary>
		/// Gets or sets the ProzenteN.
		/// </summary>
		/// <value>
		/// The ProzenteN.
		/// </value>
		public double Proz
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis1ProzenteN.
		/// </summary>
		/// <value>
		/// The Preis1ProzenteN.
		/// </value>
		public double Preis1Proz
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis2ProzenteN.
		/// </summary>
		/// <value>
		/// The Preis2ProzenteN.
		/// </value>
		public double Preis2Proz
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis3ProzenteN.
		/// </summary>
		/// <value>
		/// The Preis3ProzenteN.
		/// </value>
		public double Preis3Proz
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis4ProzenteN.
		/// </summary>
		/// <value>
		/// The Preis4ProzenteN.
		/// </value>
		public double Preis4Proz
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Preis5ProzenteN.
		/// </summary>
		/// <value>
		/// The Preis5ProzenteN.
		/// </value>
		public double Preis5Proz
		{
			get;
			set;
		}


		protected override void RegisterColumns()
		{
			base.RegisterColumns();

			// The key columns are declared long/bigint while the properties are int, so each
			// setter narrows the incoming value with an int cast.
			this.RegisterColumn(new Column("kKundengruppe", "long", "bigint", (x) => KundenGruppe, (x, v) => KundenGruppe = (int)v));
			this.RegisterColumn(new Column("kArtikel", "long", "bigint", (x) => Artikel, (x, v) => Artikel = (int)v));
			this.RegisterColumn(new Column("kShop", "long", "bigint", (x) => Shop, (x, v) => Shop = (int)v));
			this.RegisterColumn(new Column("fNettoPreis", "decimal", "decimal", (x) => NettoPreis, (x, v) => NettoPreis = v));
			this.RegisterColumn(new Column("nAnzahl1", "long", "bigint", (x) => Anzahl1, (x, v) => Anzahl1 = (int)v));
			this.RegisterColumn(new Column("nAnzahl2", "long", "bigint", (x) => Anzahl2, (x, v) => Anzahl2 = (int)v));
			this.RegisterColumn(new Column("nAnzahl3", "long", "bigint", (x) => Anzahl3, (x, v) => Anzahl3 = (int)v));
			this.RegisterColumn(new Column("nAnzahl4", "long", "bigint", (x) => Anzahl4, (x, v) => Anzahl4 = (int)v));
			this.RegisterColumn(new Column("nAnzahl5", "long", "bigint", (x) => Anzahl5, (x, v) => Anzahl5 = (int)v));
			this.RegisterColumn(new Column("fVKNetto1", "decimal", "decimal", (x) => Preis1, (x, v) => Preis1 = v));
			this.RegisterColumn(new Column("fVKNetto2", "decimal", "decimal", (x) => Preis2, (x, v) => Preis2 = v));
			this.RegisterColumn(new Column("fVKNetto3", "decimal", "decimal", (x) => Preis3, (x, v) => Preis3 = v));
			this.RegisterColumn(new Column("fVKNetto4", "decimal", "decimal", (x) => Preis4, (x, v) => Preis4 = v));
			this.RegisterColumn(new Column("fVKNetto5", "decimal", "decimal", (x) => Preis5, (x, v) => Preis5 = v));
			// The percent columns are double on the .NET side and decimal in SQL, so the setters
			// cast to double.
			this.RegisterColumn(new Column("fProzent", "double", "decimal", (x) => Proz, (x, v) => Proz = (double)v));
			this.RegisterColumn(new Column("fProzent1", "double", "decimal", (x) => Preis1Proz, (x, v) => Preis1Proz = (double)v));
			this.RegisterColumn(new Column("fProzent2", "double", "decimal", (x) => Preis2Proz, (x, v) => Preis2Proz = (double)v));
			this.RegisterColumn(new Column("fProzent3", "double", "decimal", (x) => Preis3Proz, (x, v) => Preis3Proz = (double)v));
			this.RegisterColumn(new Column("fProzent4", "double", "decimal", (x) => Preis4Proz, (x, v) => Preis4Proz = (double)v));
			this.RegisterColumn(new Column("fProzent5", "double", "decimal", (x) => Preis5Proz, (x, v) => Preis5Proz = (double)v));
		}

		/// <summary>
		/// Runs one SQL batch that rewrites one article's prices. It first deletes the rows of the
		/// current group and shop whose fVKNetto, rounded to 2 places, differs from a reference
		/// price. That price is the fPreis of the tArtikel row with the article URL, the first
		/// after sorting by summed Staffel values descending. One of two inserts then adds a row
		/// for the current group. Finally the batch deletes every group-1 row of the article and
		/// inserts new ones with kShop 0, all five quantities 1, fVKNetto1 set to fPreis, and
		/// fVKNetto2 to 5 plus fProzent1 set to the discounted price.
		/// </summary>
		public static void SetPreis(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
		{
			// The insert used depends on tArtikel.fRabatt. Above 0, the row gets the group-1 price
			// as fVKNetto1, fPreis as fVKNetto2 and the discounted price as fVKNetto3. At 0, a row
			// is inserted only when none exists yet for the article, group and main shop, with
			// fPreis as fVKNetto2. The discounted price is P*(100-fRabatt)/100 +
			// P*(100-fMwSt)/100*(fFaktor-1)/100, and a missing fFaktor counts as 0. With decimal
			// values P 100, fRabatt 10, fMwSt 19 and fFaktor 3 it is 90 + 81*0.02 = 91.62. A
			// missing fMwSt turns the whole sum into NULL.
			string qry = @"
select tPreise.fVKNetto as NettoPreis 
from TPreise 
where kArtikel = '{1}'
	and isnull(kShop, @hauptShop) = '{2}'
	and kKundengruppe = @vkgruppe
	and ROUND(isnull(fVKNetto, 0), 2) != 
		ROUND(( 
				select top 1 u.fPreis 
				from @dbnameWETT.dbo.tPreise t 
					inner join tArtikel u on u.kArtikelURL = '{0}'
					left join 
					(select sum(b.fWert) as Staffelung, a.kArtikel 
						from dArtikelVKStaffelWETT a 
							left join dArtikelVKStaffelWETT b on a.kArtikelStaffel >= b.kArtikelStaffel
								and a.kArtikel = b.kArtikel
					group by a.kArtikel) c on c.kArtikel = u.kArtikel 
				where t.kArtikel = tPreise.kArtikel
					and ISNULL(t.kShop, @hauptShop) = @hauptShop
					and  t.kKundengruppe = @vkgruppe
					--and isnull(c.Staffelung, 0) <= ISNULL(u.fMindestabnahme, 0)
				order by 
				isnull(c.Staffelung, 0) desc
					--t.kArtikel
	), 2)
delete from tPreise where kArtikel = '{1}'
	and isnull(kShop, @hauptShop) = '{2}'
	and kKundengruppe = @vkgruppe
	and ROUND(isnull(fVKNetto, 0), 2) != 
		ROUND(( 
				select top 1 u.fPreis 
				from @dbnameWETT.dbo.tPreise t 
					inner join tArtikel u on u.kArtikelURL = '{0}'
					left join 
					(select sum(b.fWert) as Staffelung, a.kArtikel 
						from dArtikelVKStaffelWETT a
							left join dArtikelVKStaffelWETT b on a.kArtikelStaffel >= b.kArtikelStaffel
								and a.kArtikel = b.kArtikel
					group by a.kArtikel) c on c.kArtikel = u.kArtikel 
				where t.kArtikel = tPreise.kArtikel
					and ISNULL(t.kShop, @hauptShop) = @hauptShop
					and t.kKundengruppe = @vkgruppe
					--and isnull(c.Staffelung, 0) <= ISNULL(u.fMindestabnahme, 0)
				order by 
				isnull(c.Staffelung, 0) desc
					--t.kArtikel
	), 2)
insert into tPreise (kArtikel, kKundengruppe, kShop, fNettoPreis, nAnzahl1, nAnzahl2, nAnzahl3, nAnzahl4, nAnzahl5, fProzent, fVKNetto1, fVKNetto2, fVKNetto3, fVKNetto4, fVKNetto5, fProzent1, fProzent2, fProzent3, fProzent4, fProzent5)
	select '{1}', @vkgruppe, '{2}', ( 
				select top 1 u.fPreis 
				from @dbnameWETT.dbo.tPreise t 
					inner join tArtikel u on u.kArtikelURL = '{0}'
					left join 
					(select sum(b.fWert) as Staffelung, a.kArtikel 
						from dArtikelVKStaffelWETT a 
							left join dArtikelVKStaffelWETT b on a.kArtikelStaffel >= b.kArtikelStaffel
								and a.kArtikel = b.kArtikel
					group by a.kArtikel) c on c.kArtikel = u.kArtikel 
				where t.kArtikel = tArtikel.kArtikel
					and ISNULL(t.kShop, @hauptShop) = @hauptShop
					and t.kKundengruppe = @vkgruppe
					--and isnull(c.Staffelung, 0) <= ISNULL(u.fMindestabnahme, 0)
				order by 
				isnull(c.Staffelung, 0) desc
					--t.kArtikel
	), 1, 0, 0, 0, 4, 0,
	(
		select t.fPreis from @dbnameWETT.dbo.tpreise t  inner join tArtikel u on u.kArtikelURL = '{0}' where t.kArtikel = u.kArtikel and kKundengruppe = 1
	)
	, (select u.fPreis from tartikel u where u.kArtikelURL = '{0}') ,

	(
		select t.fPreis from @dbnameWETT.dbo.tpreise t  inner join tArtikel u on u.kArtikelURL = '{0}' where t.kArtikel = u.kArtikel and kKundengruppe = 1 
	)  * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = tArtikel.kArtikel), 0)) / 100) + 
	(
		select t.fPreis from @dbnameWETT.dbo.tpreise t  inner join tArtikel u on u.kArtikelURL = '{0}' where t.kArtikel = u.kArtikel and kKundengruppe = 1
	) * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = tArtikel.kArtikel and VArtikelNamen.VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = tArtikel.kArtikel)) / 100), 0), 0, 4, 0, 0,  0, 0, 0 from
tArtikel inner join tartikelext on tArtikelExt.kArtikel = tArtikel.kArtikel where tArtikel.kArtikelURL = '{0}'
		and isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = tArtikel.kArtikel), 0) > 0

insert into tPreise (kArtikel, kKundengruppe, kShop, fNettoPreis, nAnzahl1, nAnzahl2, nAnzahl3, nAnzahl4, nAnzahl5, fProzent, fVKNetto1, fVKNetto2, fVKNetto3, fVKNetto4, fVKNetto5, fProzent1, fProzent2, fProzent3, fProzent4, fProzent5)
	select kArtikel , @vkgruppe, '{2}', ( 
				select top 1 u.fPreis 
				from tArtikel u
					left join 
					(select sum(b.fWert) as Staffelung, a.kArtikel 
						from dArtikelVKStaffelWETT a
							left join dArtikelVKStaffelWETT b on a.kArtikelStaffel >= b.kArtikelStaffel
								and a.kArtikel = b.kArtikel
					group by a.kArtikel) c on c.kArtikel = u.kArtikel 
				where u.kArtikelURL = '{0}'
					--and isnull(c.Staffelung, 0) <= ISNULL(u.fMindestabnahme, 0)
				order by 
				isnull(c.Staffelung, 0) desc
					--t.kArtikel
	), 1, 0, 0, 0, 4, 0,
	(
		0
	)
	, (select fPreis from tartikel where kArtikelUrl = '{0}') ,
	0, 0, 4, 0, 0, 0, 0, 0
	from tArtikel where kArtikelUrl = '{0}'
		and isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = tArtikel.kArtikel), 0) = 0
		and isnull((select COUNT(*) from tPreise where kArtikel = tArtikel.kArtikel and kKundengruppe = @vkgruppe and ISNULL(kShop, @hauptShop) = @hauptShop), 0) = 0


delete t from tpreise t inner join tArtikel u on u.kArtikelURL = '{0}' where t.kArtikel = u.kArtikel and kKundengruppe = 1

insert into tpreise (kArtikel, kKundengruppe, kShop, fNettoPreis, nAnzahl1, nAnzahl2, nAnzahl3, nAnzahl4, nAnzahl5, fProzent, fVKNetto1, fVKNetto2, fVKNetto3, fVKNetto4, fVKNetto5, fProzent1)
select u.kArtikel,1,0,fPreis,1,1,1,1,1,0,fPreis
,
fPreis * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = u.kArtikel), 0)) / 100) + 
	fPreis * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = u.kArtikel and VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = u.kArtikel)) / 100), 0)
,
	fPreis * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = u.kArtikel), 0)) / 100) + 
	fPreis * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = u.kArtikel and VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = u.kArtikel)) / 100), 0)
,
fPreis * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = u.kArtikel), 0)) / 100) + 
	fPreis * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = u.kArtikel and VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = u.kArtikel)) / 100), 0)
,
	fPreis * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = u.kArtikel), 0)) / 100) + 
	fPreis * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = u.kArtikel and VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = u.kArtikel)) / 100), 0)
,
	fPreis * ((100 - isnull(( select top 1 x.fRabatt from tArtikel x where x.kArtikel = u.kArtikel), 0)) / 100) + 
	fPreis * ((100-(select top 1 fMwSt from VArtikelNamen where kArtikel = u.kArtikel and VKKundengruppeId = 1)) / 100) * isnull((((select top 1 (fFaktor - 1) from tpaketeinzel where kArtikel = u.kArtikel)) / 100), 0)
 from tartikel u
left join (select sum(t.fWert) as Staffelung, t.kArtikel from tArtikelVKStaffel t left join tartikelVKStaffel tt on t.kArtikel = tt.kArtikel and t.kArtikelStaffel >= tt.kArtikelStaffel group by t.kArtikel)
 x on x.kArtikel = u.kArtikel
 where kArtikelUrl = '{0}'
 order by ISNULL(x.Staffelung, 0) desc
";

			string dbName = wawi.Settings.Databasename;
			// The text replacement runs before string.Format. The prefix marks the tables read
			// through the configured database, as in @dbnameWETT.dbo.tPreise.
			qry = qry.Replace("@dbnameWETT.dbo.", dbName + ".dbo.");
			// {0} is the article's kArtikelURL, {1} its Id and {2} the shop Id, each quoted by
			// EscapeSql. string.Format parses the whole SQL text, so any literal brace added to it
			// must be doubled.
			qry = string.Format(qry, EscapeSql(artikel.Fields["kArtikelURL"]), EscapeSql(artikel.Id), EscapeSql(shop.Id));

			// @hauptShop and @vkgruppe stay in the text as names, so the values PreisWerte returns
			// for these four arguments must supply them as query parameters.
			wawi.Database.ExecuteNonQueryText(qry, PreisWerte(wawi, unicorn, shop, artikel));
		}

		/// <summary>
		/// Returns the staggered tiers of the first matching row as a map from quantity to price,
		/// where tier n is added only if its nAnzahl is above 1. A row with quantities 1, 0, 0, 0,
		/// 4, as SetPreis inserts for the current group, gives the single key 4 mapped to
		/// fVKNetto5. If no row matches, the result is an empty dictionary rather than null.
		/// </summary>
		public static Dictionary<int, decimal> GetStaffelpreise(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
		{
			// The filter matches the article id, the shop id (a NULL kShop counts as @hauptShop)
			// and the group @vkgruppe, the same as in Get.
			string qry = @"
select tPreise.nAnzahl1 as Anzahl1, tPreise.fVKNetto1 as Preis1
	, tPreise.nAnzahl2 as Anzahl2, tPreise.fVKNetto2 as Preis2
	, tPreise.nAnzahl3 as Anzahl3, tPreise.fVKNetto3 as Preis3
	, tPreise.nAnzahl4 as Anzahl4, tPreise.fVKNetto4 as Preis4
	, tPreise.nAnzahl5 as Anzahl5, tPreise.fVKNetto5 as Preis5
from TPreise 
where kArtikel = '{1}'
	and isnull(kShop, @hauptShop) = '{2}'
	and kKundengruppe = @vkgruppe
";

			string dbName = wawi.Settings.Databasename;
			qry = qry.Replace("@dbnameWETT.dbo.", dbName + ".dbo.");
			// The placeholders are filled as in SetPreis; this text uses {1} for the article id
			// and {2} for the shop id.
			qry = string.Format(qry, EscapeSql(artikel.Fields["kArtikelURL"]), EscapeSql(artikel.Id), EscapeSql(shop.Id));

			Dictionary<int, decimal> dict = new Dictionary<int, decimal>();

			// Only Rows[0] is read below. The query has no ORDER BY, so when several rows match,
			// which one comes first is not fixed.
			var table = wawi.WawiDb.QueryRows(qry, PreisWerte(wawi, unicorn, shop, artikel));
			if (table.Rows.Count <= 0) return dict;

			DataRow row = table.Rows[0];

			// The values are parsed as strings, so a NULL
			// fails here; two tiers with the same quantity above 1 make dict.Add throw.
			if (int.Parse(row.Fetch<string>("Anzahl1")) > 1)
			{
				// The tier's quantity becomes the key and its fVKNetto price the value. Tiers are
				// checked in order from 1 to 5.
				dict.Add(int.Parse(row.Fetch<string>("Anzahl1")), decimal.Parse(row.Fetch<string>("Preis1")));
			}
			if (int.Parse(row.Fetch<string>("Anzahl2")) > 1)
			{
				dict.Add(int.Parse(row.Fetch<string>("Anzahl2")), decimal.Parse(row.Fetch<string>("Preis2")));
			}
			if (int.Parse(row.Fetch<string>("Anzahl3")) > 1)
			{
				dict.Add(int.Parse(row.Fetch<string>("Anzahl3")), decimal.Parse(row.Fetch<string>("Preis3")));
			}
			if (int.Parse(row.Fetch<string>("Anzahl4")) > 1)
			{
				dict.Add(int.Parse(row.Fetch<string>("Anzahl4")), decimal.Parse(row.Fetch<string>("Preis4")));
			}
			if (int.Parse(row.Fetch<string>("Anzahl5")) > 1)
			{
				dict.Add(int.Parse(row.Fetch<string>("Anzahl5")), decimal.Parse(row.Fetch<string>("Preis5")));
			}

			return dict;
		}

		/// <summary>
		/// Returns null when no row matches for the article, shop and group. Otherwise it returns
		/// the first row, turned into the result by WawiDb.CreateObject.
		/// </summary>
		public static TPreise Get(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
		{
			// select * hands every column of the row to CreateObject.
			string qry = @"
select *
from TPreise 
where kArtikel = '{1}'
	and isnull(kShop, @hauptShop) = '{2}'
	and kKundengruppe = @vkgruppe
";

			string dbName = wawi.Settings.Databasename;
			qry = qry.Replace("@dbnameWETT.dbo.", dbName + ".dbo.");
			qry = string.Format(qry, EscapeSql(artikel.Fields["kArtikelURL"]), EscapeSql(artikel.Id), EscapeSql(shop.Id));

			// The same PreisWerte parameters as in SetPreis resolve @hauptShop and @vkgruppe.
			var table = wawi.WawiDb.QueryRows(qry, PreisWerte(wawi, unicorn, shop, artikel));
			if (table.Rows.Count <= 0) return null;

			DataRow row = table.Rows[0];
			return wawi.WawiDb.CreateObject(row);
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside the surrounding '...' literal, for
		/// example a'b becomes a''b. A null value returns null, which string.Format writes as an
		/// empty string, so the SQL sees ''.
		/// </summary>
		private static string EscapeSql(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}
	}
}
