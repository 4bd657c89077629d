/*
 * Maps the tVersand shipment table and holds the shipping logic built on it. Save records a new
 * shipment for a delivery note. GetNonTrackingIdBestellVersandInfos collects shipments that still
 * lack a tracking code and groups them per order, passing through delivery note, order and
 * customer, with two dictionary caches shared between its helpers. The two ToVersandInfo overloads
 * turn a row into a VersandInfo; the second one also builds tracking links from per-shop carrier
 * templates through CreateUrl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Util.Config;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    [SuppressMessage("ReSharper", "ArrangeRedundantParentheses")]
    [Table("tVersand")]
    public sealed class TVersand : WawiTable
    {
        #region description of table

        [TableColumn("kVersand", SqlServerTypes.Int, false, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("kLieferschein", SqlServerTypes.Int, false, false)]
        [TableColumn("kBenutzer", SqlServerTypes.Int, false, false)]
        [TableColumn("kLogistik", SqlServerTypes.Int, false, false)]
        [TableColumn("cIdentCode", SqlServerTypes.VarChar, 32, false)]
        [TableColumn("dErstellt", SqlServerTypes.DateTime, true, true)]
        [TableColumn("cHinweis", SqlServerTypes.VarChar, 255, false)]
        [TableColumn("fGewicht", SqlServerTypes.Decimal, 8, 3, false)]
        [TableColumn("nVersandArt", SqlServerTypes.Int, false, false)]
        [TableColumn("cLogistiker", SqlServerTypes.VarChar, 255, false)]
        [TableColumn("cFulfillmentCenter", SqlServerTypes.VarChar, 255, false)]
        [TableColumn("dAnkunftszeit", SqlServerTypes.DateTime, false, true)]
        [TableColumn("nVerpackZeitSek", SqlServerTypes.Int, false, false)]
        [TableColumn("dVersendet", SqlServerTypes.DateTime, false, true)]
        public override string TableName => "tVersand";

        #endregion

        #region Columns

        #region kVersand
        #endregion

        #region kLieferschein
        public int Lieferschein { get; set; }
        #endregion

        #region kBenutzer
        public int Benutzer { get; set; }
        #endregion

        #region kLogistik
        public int Logistik { get; set; }
        #endregion

        #region cIdentCode
        public string IdentCode { get; set; }
        #endregion

        #region dErstellt
        public DateTime? Erstellt { get; set; }
        #endregion

        #region cHinweis
        public string Hinweis { get; set; }
        #endregion

        #region fGewicht
        /// <summary>
        /// fGewicht is decimal(8,3): three decimal places and at most five digits before the point,
        /// so the largest weight is 99999.999.
        /// </summary>
        public decimal Gewicht { get; set; }
        #endregion

        #region nVersandArt
        public int VersandArt { get; set; }
        #endregion

        #region cLogistiker
        public string Logistiker { get; set; }
        #endregion

        #region cFulfillmentCenter
        public string FulfillmentCenter { get; set; }
        #endregion

        #region dAnkunftszeit
        public DateTime? Ankunftszeit { get; set; }
        #endregion

        #region nVerpackZeitSek
        public int VerpackZeitSek { get; set; }
        #endregion

        #region dVersendet
        public DateTime? Versendet { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TVersandColumn.Id);
            RegisterColumn(TVersandColumn.Lieferschein);
            RegisterColumn(TVersandColumn.Benutzer);
            RegisterColumn(TVersandColumn.Logistik);
            RegisterColumn(TVersandColumn.IdentCode);
            RegisterColumn(TVersandColumn.Erstellt);
            RegisterColumn(TVersandColumn.Hinweis);
            RegisterColumn(TVersandColumn.Gewicht);
            RegisterColumn(TVersandColumn.VersandArt);
            RegisterColumn(TVersandColumn.Logistiker);
            RegisterColumn(TVersandColumn.FulfillmentCenter);
            RegisterColumn(TVersandColumn.Ankunftszeit);
            RegisterColumn(TVersandColumn.VerpackZeitSek);
            RegisterColumn(TVersandColumn.Versendet);
        }

        #endregion

        #region methods

        /// <summary>
        /// Creates a shipment row for the delivery note named by info.DocId, narrowed to int to
        /// match the int key column. Only the tracking code, carrier, creation time and
        /// delivery-note key are filled; every other column keeps its default, such as 0 for
        /// Benutzer and null for Versendet.
        /// </summary>
        public static void Save(DatabaseConnector wawi, VersandInfo info)
        {
            TLieferschein tLieferschein = TLieferschein.GetById(wawi, (int)info.DocId);

            // An unknown delivery note ends the call quietly, with nothing saved and nothing
            // returned to signal it.
            if (tLieferschein == null)
            {
                return;
            }

            // Erstellt takes the local clock. CreateUrl later uses it as the source for every date
            // placeholder in the tracking links.
            TVersand tVersand = new TVersand
            {
                IdentCode = info.IdentCode,
                Logistik = info.Logistics,
                Erstellt = DateTime.Now,
                Lieferschein = tLieferschein.Id
            };

            wawi.Save(tVersand);
        }

        /// <summary>
        /// Returns one BestellVersandInfo per order that has at least one shipment without a
        /// tracking code. Each row is resolved to its delivery note, order and customer, and a row
        /// whose chain breaks anywhere is skipped. An order entry is only created after its
        /// delivery-note entry succeeded, so orders whose rows all fail never appear. Both
        /// dictionaries live for the whole loop and cache entries by delivery-note id and by order
        /// id.
        /// </summary>
        public static List<BestellVersandInfo> GetNonTrackingIdBestellVersandInfos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            Dictionary<long, BestellVersandInfo> bestellVersandInfos = new Dictionary<long, BestellVersandInfo>();
            Dictionary<long, LieferscheinVersandInfo> lieferscheinVersandInfos = new Dictionary<long, LieferscheinVersandInfo>();

            // Selects rows whose carrier id is 0 or more and whose IdentCode is empty or null,
            // that is, shipments that exist but have no tracking number yet.
            List<TVersand> versandList = wawi.Read<TVersand>(
                new WhereCondition(TVersandColumn.Logistik, ComparisonOperator.GreaterOrEqualThan, 0),
                new WhereCondition(TVersandColumn.IdentCode, ComparisonOperator.IsEmptyOrNull, "")
            );

            // Tables tVersand and tLieferschein have a 1:1 relationship => version are not grouped
            // Also, the versand entry will be created before the eigenversand flag is set, therefore, the connection by joining is not possible
            foreach (TVersand tVersand in versandList)
            {
                LieferscheinVersandInfo liefVersandInfo = GetLieferscheinVersandInfo(wawi, unicorn, shop, tVersand, lieferscheinVersandInfos);

                if (liefVersandInfo == null)
                {
                    continue;
                }

                // This is set after the cache lookup, so a delivery note that is reached again
                // through a cached entry gets the VersandInfo of the later row.
                liefVersandInfo.VersandInfo = tVersand.ToVersandInfo();

                BestellVersandInfo bestellVersandInfo = GetBestellVersandInfo(wawi, bestellVersandInfos, tVersand);

                if (bestellVersandInfo == null)
                {
                    continue;
                }

                bestellVersandInfo.Lieferscheine.Add(liefVersandInfo);
            }

            // Copies the dictionary values into a list; when no row qualified, the result is an
            // empty list, not null.
            List<BestellVersandInfo> bestellVersandInfosList = new List<BestellVersandInfo>();

            foreach (KeyValuePair<long, BestellVersandInfo> bestellVersandInfo in bestellVersandInfos)
                bestellVersandInfosList.Add(bestellVersandInfo.Value);

            return bestellVersandInfosList;
        }

        /// <summary>
        /// Follows the chain shipment → delivery note → order (through the note's Extern key) →
        /// customer. If an entry for this delivery note is already cached, it returns that entry.
        /// Otherwise it builds a new entry from the note id, the customer's KundenNr and the
        /// order's Ext1, caches it and returns it. Any missing record returns null and nothing is
        /// cached.
        /// </summary>
        private static LieferscheinVersandInfo GetLieferscheinVersandInfo(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TVersand tVersand, Dictionary<long, LieferscheinVersandInfo> lieferscheinVersandInfos)
        {
            TLieferschein tLieferschein = TLieferschein.GetById(wawi, tVersand.Lieferschein);

            if (tLieferschein == null)
            {
                return null;
            }

            TBestellung tBestellung = TBestellung.GetById(wawi, tLieferschein.Extern);

            if (tBestellung == null)
            {
                return null;
            }

            // The cache check comes after the delivery-note and order reads, so a cached note
            // still costs those two reads; only the customer read is saved.
            lieferscheinVersandInfos.TryGetValue(tLieferschein.Id, out LieferscheinVersandInfo liefVersandInfo);

            if (liefVersandInfo != null)
            {
                return liefVersandInfo;
            }

            TKunde tKunde = wawi.Read<TKunde>(new WhereCondition(TKundeColumn.Id, ComparisonOperator.Equals, tBestellung.Kunde)).FirstOrDefault();

            if (tKunde == null)
            {
                return null;
            }

            liefVersandInfo = new LieferscheinVersandInfo
            {
                Id = tLieferschein.Id,
                KundeNr = tKunde.KundenNr,
                BestellNr = tBestellung.Ext1
            };

            lieferscheinVersandInfos.Add(tLieferschein.Id, liefVersandInfo);
            return liefVersandInfo;
        }

        /// <summary>
        /// Repeats the delivery-note and order lookups on its own, without sharing them with
        /// GetLieferscheinVersandInfo. It returns the cached entry for the order id, or creates one
        /// with only Id set and caches it.
        /// </summary>
        private static BestellVersandInfo GetBestellVersandInfo(DatabaseConnector wawi, Dictionary<long, BestellVersandInfo> bestellVersandInfos, TVersand tVersand)
        {
            TLieferschein tLieferschein = TLieferschein.GetById(wawi, tVersand.Lieferschein);

            if (tLieferschein == null)
            {
                return null;
            }

            TBestellung tBestellung = TBestellung.GetById(wawi, tLieferschein.Extern);

            if (tBestellung == null)
            {
                return null;
            }

            // Keyed by the order id, so the delivery notes of one order gather in one entry:
            // shipments for notes 10 and 11 of order 5 give a single entry 5 whose Lieferscheine
            // receives both.
            bestellVersandInfos.TryGetValue(tBestellung.Id, out BestellVersandInfo bestellVersandInfo);

            if (bestellVersandInfo != null)
            {
                return bestellVersandInfo;
            }

            bestellVersandInfo = new BestellVersandInfo
            {
                Id = tBestellung.Id
            };

            bestellVersandInfos.Add(tBestellung.Id, bestellVersandInfo);

            return bestellVersandInfo;
        }

        /// <summary>
        /// A light conversion used by the grouping above. It sets only the carrier code, derived
        /// from Logistik through Helper.ShippingCarrier, and the tracking number; it builds no
        /// URLs.
        /// </summary>
        public VersandInfo ToVersandInfo()
        {
            return new VersandInfo
            {
                CarrierCode = Helper.ShippingCarrier(Logistik),
                IdentCode = IdentCode
            };
        }

        /// <summary>
        /// Loads the shop's VersandDienstleister configuration as a dictionary of carrier settings.
        /// It picks the entry whose key Helper.WawiDispatchThroughCarrierToWCDispatchArtikel
        /// derives from Logistik, then fills both tracking templates, with and without postcode,
        /// from IdentCode, plz and Erstellt. The dictionary indexer throws KeyNotFoundException
        /// when no entry matches that key.
        /// </summary>
        public VersandInfo ToVersandInfo(DatabaseConnector wawi, string plz, long bestellId, UShop shop)
        {
            Dictionary<string, Shipping.Web.ConfigManager.ShippingCarrier> urls = PluginConfig.GetDefault(null, null, shop.Id, true).Get(PluginConfigOptions.VersandDienstleister).CreateInstance<Shipping.Web.ConfigManager.ShippingCarrier>();

            return new VersandInfo
            {
                CarrierCode = Helper.ShippingCarrier(Logistik),
                IdentCode = IdentCode,
                TrackingURLWithPlz = CreateUrl(urls[Helper.WawiDispatchThroughCarrierToWCDispatchArtikel(Logistik)].Tracking_Target, IdentCode, plz, Erstellt),
                TrackingURLWithoutPlz = CreateUrl(urls[Helper.WawiDispatchThroughCarrierToWCDispatchArtikel(Logistik)].Tracking_Target_ohne_PLZ, IdentCode, plz, Erstellt)
            };
        }

        /// <summary>
        /// Fills a tracking-URL template by plain text substitution. %%SENDUNGSNUMMER%% gets the
        /// tracking code, %%PLZ%% the postcode, and the remaining placeholders parts of the
        /// creation time. For example, "…?id=%%SENDUNGSNUMMER%%" with identcode "ABC123" becomes
        /// "…?id=ABC123". A null identcode, plz or erstellt hands null to string.Replace, which
        /// removes the placeholder. Only the hour is formatted with the invariant culture.
        /// </summary>
        private static string CreateUrl(string url, string identcode, string plz, DateTime? erstellt)
        {
            return url.Replace("%%SENDUNGSNUMMER%%", identcode)
                .Replace("%%PLZ%%", plz)
                .Replace("%%YYYYMMDD%%", erstellt?.ToString("yyyyMMdd"))
                .Replace("%%YYYY%%", erstellt?.ToString("yyyy"))
                .Replace("%%MM%%", erstellt?.ToString("MM"))
                .Replace("%%DD%%", erstellt?.ToString("dd"))
                .Replace("%%INTERNATIONAL_DATE%%", erstellt?.ToString("yyyy&#61;&#61;&MM&#61;&#61;&dd"))
                .Replace("%%DDMMYYYY%%", erstellt?.ToString("ddMMyyyy"))
                .Replace("%%DD.MM.YYYY%%", erstellt?.ToString("dd.MM.yyyy"))
                .Replace("%%HH%%", erstellt?.ToString("HH", CultureInfo.InvariantCulture))
                .Replace("%%MI%%", erstellt?.ToString("mm"));
        }

        #endregion
    }
}
