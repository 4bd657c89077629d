using System;
using System.Data.SqlClient;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public class VLagerbestandEx : WawiTable
	{
		/// <summary>
		/// Tabellenname
		/// </summary>
		public override string TableName { get { return typeof(VLagerbestandEx).Name; } }


		/// <summary>
		/// These properties are private, so outside code reads stock only through the static
		/// methods below.
		/// </summary>
		private decimal Verfuegbar { get; set; }
		private decimal Reserviert { get; set; }
		private decimal EigenerBestand { get; set; }


		/// <summary>
		/// Wawi Spalten registrieren.
		/// </summary>
		protected override void RegisterColumns()
		{
			base.RegisterColumns();

			this.RegisterColumn(new Column("fVerfuegbar", "decimal", "decimal", (x) => Verfuegbar, (x, v) => Verfuegbar = v));
			this.RegisterColumn(new Column("fReserviert", "decimal", "decimal", (x) => Reserviert, (x, v) => Reserviert = v));
			this.RegisterColumn(new Column("fEigenerBestand", "decimal", "decimal", (x) => EigenerBestand, (x, v) => EigenerBestand = v));
		}


		/// <summary>
		/// Returns the available stock as the sum of two parts: the computed stock of the main-shop
		/// row (kShop = 0) minus the quantity in transfers with nAnzahlTmp = 0, minus the reserved
		/// share for articles with a local variation, minus fProductionLimit; plus the summed
		/// fWarenLagerbestand of the other warehouse rows. For example, a main-shop stock of 10,
		/// transfers of 2, no variation, a limit of 1 and 10 in other warehouses give 7 + 10 = 17. If
		/// no row is found the result is 0.
		/// </summary>
		public static decimal GetLagerbestand(DatabaseConnector wawi, Artikel artikel)
		{
			string qry = @"
select isnull(div.ids, 0) + isnull(normal.ids, 0) as ids
from (
select 	tPiw.fWarenlagerbestand - isnull(LElementausgang.fSumme, 0)
		- case when (pv.kArtikel > 0) then tPiw.fWarenlagerbestand - tPiw.fVerfuegbar else 0 end
		- tPiw.fProductionLimit as ids
from tArtikel tA left OUTER JOIN
     @dbnameWETT.dbo.tArtikelLokaleVariAuspraegungWETT pv WITH(NOLOCK) ON tA.kArtikel = pv.kArtikel
     LEFT JOIN dWarenlagerInfoWETT tPiw WITH(NOLOCK) ON ((tA.kArtikel = tPiw.kArtikel AND tPiw.kShop = 0)) left outer join
     (
         SELECT ea.fMenge as fVerfuegbar,
                ea.fEinlagerbestand as fBestand,
                la.pk_WarenLagerPlatz,
                la.cLagerBereich
		 FROM dEingaengeLagerPlatzZeitparenWETT ea
                        LEFT OUTER JOIN dWarenLagerPlatzWETT la ON la.pk_WarenLagerPlatz = ea.pk_WarenLagerPlatz
         WHERE 1=1
              AND ea.dEinlieferdatumAHS = (SELECT Max(a.dEinlieferdatumAHS)  FROM dEingaengeLagerPlatzZeitparenWETT a  WHERE a.pk_WarenLagerPlatz = ea.pk_WarenLagerPlatz and  (ea.kArtikel > 0 AND a.kArtikel = ea.kArtikel))
                GROUP BY ea.pk_WarenLagerPlatz
                 ,ea.fMenge
                 ,ea.fEinlagerbestand
                 ,la.pk_WarenLagerPlatz
                 ,la.cLagerBereich
    ) a on a.pk_WarenLagerPlatz = tPiw.pk_WarenLagerPlatz  and LEFT(tPiw.cLagerBereich,1) = LEFT(a.cLagerBereich,1) left outer join
     (
     select tArtikel.kArtikel, SUM(tLagerplatz.fMenge) as fSumme  from tArtikel, dKommissionierlagerTEILPIWk_WarenLagerPlatzh tUmlagerung left outer join dWarenLagerPlatzWETT tLagerplatz on tUmlagerung.pk_WarenLagerPlatz_Von = tLagerplatz.pk_WarenLagerPlatz
     where tUmlagerung.nAnzahlTmp = 0
           and tArtikel.kArtikel = tUmlagerung.kArtikel
           and tArtikel.kArtikel = '{0}'
     Group by tArtikel.kArtikel
     ) LElementausgang ON tA.kArtikel = LElementausgang.kArtikel
where tA.kArtikel = '{0}') normal,

--div. Bestände
(select SUM(case when kShop = 0 then 0 else fWarenLagerbestand end) as ids from dWarenlagerInfoWETT where kArtikel = '{0}' group by kArtikel) as div

";

			string dbName = wawi.Settings.Databasename;
			// The placeholder is replaced with the configured database name before formatting; the
			// text has no braces besides {0}, so string.Format can fill it in.
			qry = qry.Replace("@dbnameWETT.dbo.", dbName + ".dbo.");

			// The article id goes into the text between quotes; EscapeSql doubles single quotes so
			// that the value cannot end the literal early.
			qry = string.Format(qry, EscapeSql(artikel.Id));

			object scalar = wawi.Database.ExecuteScalarText(qry);
			// A missing row or a NULL sum gives 0 instead of a cast failure.
			if (scalar == null || DBNull.Value == scalar) return 0;
			// The cast only works if the database returns decimal; another numeric type would
			// throw here.
			return (decimal)scalar;
		}

		/// <summary>
		/// Same joins as GetLagerbestand, but the main-shop part is the raw fWarenlagerbestand
		/// without any deductions, and the other part sums only the other warehouse rows. For
		/// example, 10 on the main-shop row and 5 on another give 15.
		/// </summary>
		public static decimal GetLokalerBestand(DatabaseConnector wawi, Artikel artikel)
		{
			string qry = @"
select isnull(div.ids, 0) + isnull(normal.ids, 0) as ids
from (
select 	tPiw.fWarenlagerbestand as ids
from tArtikel tA left OUTER JOIN
     @dbnameWETT.dbo.tArtikelLokaleVariAuspraegungWETT pv WITH(NOLOCK) ON tA.kArtikel = pv.kArtikel
     LEFT JOIN dWarenlagerInfoWETT tPiw WITH(NOLOCK) ON ((tA.kArtikel = tPiw.kArtikel AND tPiw.kShop = 0)) left outer join
     (
         SELECT ea.fMenge as fVerfuegbar,
                ea.fEinlagerbestand as fBestand,
                la.pk_WarenLagerPlatz,
                la.cLagerBereich
		 FROM dEingaengeLagerPlatzZeitparenWETT ea
                        LEFT OUTER JOIN dWarenLagerPlatzWETT la ON la.pk_WarenLagerPlatz = ea.pk_WarenLagerPlatz
         WHERE 1=1
              AND ea.dEinlieferdatumAHS = (SELECT Max(a.dEinlieferdatumAHS)  FROM dEingaengeLagerPlatzZeitparenWETT a  WHERE a.pk_WarenLagerPlatz = ea.pk_WarenLagerPlatz and  (ea.kArtikel > 0 AND a.kArtikel = ea.kArtikel))
                GROUP BY ea.pk_WarenLagerPlatz
                 ,ea.fMenge
                 ,ea.fEinlagerbestand
                 ,la.pk_WarenLagerPlatz
                 ,la.cLagerBereich
    ) a on a.pk_WarenLagerPlatz = tPiw.pk_WarenLagerPlatz  and LEFT(tPiw.cLagerBereich,1) = LEFT(a.cLagerBereich,1) left outer join
     (
     select tArtikel.kArtikel, SUM(tLagerplatz.fMenge) as fSumme  from tArtikel, dKommissionierlagerTEILPIWk_WarenLagerPlatzh tUmlagerung left outer join dWarenLagerPlatzWETT tLagerplatz on tUmlagerung.pk_WarenLagerPlatz_Von = tLagerplatz.pk_WarenLagerPlatz
     where tUmlagerung.nAnzahlTmp = 0
           and tArtikel.kArtikel = tUmlagerung.kArtikel
           and tArtikel.kArtikel = '{0}'
     Group by tArtikel.kArtikel
     ) LElementausgang ON tA.kArtikel = LElementausgang.kArtikel
where tA.kArtikel = '{0}') normal,

--div. Bestände
(select SUM(case when kShop = 0 then 0 else fWarenLagerbestand end) as ids from dWarenlagerInfoWETT where kArtikel = '{0}' group by kArtikel) as div

";

			string dbName = wawi.Settings.Databasename;
			qry = qry.Replace("@dbnameWETT.dbo.", dbName + ".dbo.");

			qry = string.Format(qry, EscapeSql(artikel.Id));

			object scalar = wawi.Database.ExecuteScalarText(qry);
			if (scalar == null || DBNull.Value == scalar) return 0;
			return (decimal)scalar;
		}

		private static string EscapeSql(object value)
		{
			// Null stays null, and string.Format then inserts an empty string for it.
			return value == null ? null : value.ToString().Replace("'", "''");
		}
	}
}
