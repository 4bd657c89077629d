using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using System;
using System.Linq;
using Draderel.Tools.Database;

namespace Draderel.Wawi.JTL.NewTable
{
  /// <summary>
  /// Definiert den Steuersatz der in einer definierten Steuerzone (üblicherweise ein Land) anfällt.
  /// <para>Tabelle tsteuersatz</para>
  /// </summary>
  public sealed class TSteuersatz : WawiTable
  {
    #region Properties

    #region Protected

    /// <summary>
    /// Gibt den Namen der Tabelle zurück
    /// </summary>
    public override string TableName
    {
      get
      {
        return "tsteuersatz";
      }
    }

    #endregion

    #region Public

    /// <summary>
    /// <para>Definiert die Steuerzone in der dieser Steuersatz gilt.</para>
    /// <para>tsteuerzoneland.kSteuerzone</para>
    /// </summary>
    public int Steuerzone { get; set; }

    /// <summary>
    /// Legt die Steuerklasse fest in der dieser Satz gilt
    /// </summary>
    public int Steuerklasse { get; set; }

    /// <summary>
    /// <para>Ist der Steuersatz anwendbar, wird dieser hier angezeigt.</para>
    /// </summary>
    public decimal Steuersatz { get; set; }

    /// <summary>
    /// <para>Bei Mehrfachzuweisung mehrerer Steuersätze zu einer Kundengruppe in einer Steuerzone gibt die Priorität die Obergrenze der Ausnahmezahl an.</para>
    /// </summary>
    public byte Prio { get; set; }

    /// <summary>
    /// <para>Gibt den Steuerschlüssel an, unter dem der Steuersatz berechnet wurde in einer Umsatzsteuervoranmeldung.</para>
    /// </summary>
    public int StSchl { get; set; }

    /// <summary>
    /// <para>Gibt den Steuerschlüssel an, unter dem der Steuersatz berechnet wurde in einer Innergemeinschaftlichen Lieferung</para>
    /// </summary>
    public int StSchlIGL { get; set; }

    /// <summary>
    /// <para>Gibt den Steuerschlüssel an, unter dem der Steuersatz derUmsatzsteuer für die Innergemeinschaftlichen Lieferung berechnet werden muss</para>
    /// </summary>
    public int StSchlUStIGL { get; set; }

    #endregion

    #endregion

    #region Methods

    #region Protected

    protected override void RegisterColumns()
    {
      // The column names registered here are the database names. They differ from the property
      // names, for example fSteuersatz for Steuersatz and kStSchlUstIGL for StSchlUStIGL. The
      // first column is the table key, which has no property of its own.
      RegisterColumn("kSteuersatz");
      RegisterColumn("kSteuerzone");
      RegisterColumn("kSteuerklasse");
      RegisterColumn("fSteuersatz");
      RegisterColumn("nPrio");
      RegisterColumn("kStSchl");
      RegisterColumn("kStSchlIGL");
      RegisterColumn("kStSchlUstIGL");
    }
    #endregion

    #endregion
  }

  /// <summary>
  /// <para>Definiert welche Steuerzone in einem Land gilt.</para> 
  /// <para>Zur Ermittlung der Steuerzone wird im ERP die Rechnungsadresse herangezogen. </para>
  /// <para>Im Shop zur Bestimmung der Steuerzone wird abhängig von der Einstellung "Steuerangaben für Kleinunternehmer nach §19 UStG, wenn sich der Kunde im Inland befindet" entweder die Rechnungs oder die Versandadresse herangezogen. </para>
  /// <para>Tabelle tsteuerzoneland</para>
  /// </summary>
  public sealed class TSteuerzoneLand : WawiTable
  {
    #region Properties

    #region Protected

    /// <summary>
    /// Gibt den Namen der Tabelle zurück
    /// </summary>
    public override string TableName
    {
      get
      {
        return "tsteuerzoneland";
      }
    }

    #endregion

    #region Public

    /// <summary>
    /// <para>Die Steuerzone die gefunden wurde.</para>
    /// </summary>
    public int Steuerzone { get; set; }

    /// <summary>
    /// <para>Die ISO des Landes</para>
    /// </summary>
    public string Iso { get; set; }

    /// <summary>
    /// <para>Der kurzname des Bundeslandes zum Land</para>
    /// </summary>
    public string KürzelBundesland { get; set; }

    #endregion

    #endregion

    #region Methods

    #region Public

    /// <summary>
    /// Gibt die Steuerzone als long dazu zurück.
    /// <para>
    /// Ist für das Land keine Steuerzone hinterlegt, wird die Steuerzone "Non USt" verwendet.
    /// </para>
    /// </summary>
    public static long GetSteuerzone(DatabaseConnector wawi, UShop shop, Draderel.Interface.Land land)
    {
      // Looks up the zone by ISO code alone. If the country is not in tsteuerzoneland, or the
      // query returns nothing, the result falls back to 0 through the null-coalescing operator.
      var steuerzone = wawi.ExecuteScalar("SELECT kSteuerzone FROM tsteuerzoneland WHERE cISO = @iso"
                                  , new System.Data.SqlClient.SqlParameter("iso", land.ISO)).ToInt64() ?? 0;

      // A result of 0 counts as "no zone for this country". Only then is the named fallback zone
      // looked up.
      if (steuerzone == 0)
      {
        #region Standard Steuerzone

        // The fallback zone is found by its exact name, "Non USt", in tsteuerzone. If that row is
        // renamed or removed, this query returns nothing and the fallback never applies.
        var nonSteuerzone = wawi.ExecuteScalar(@"SELECT kSteuerzone FROM tsteuerzone WHERE cName = @standardSteuerzone;", new System.Data.SqlClient.SqlParameter("standardSteuerzone", "Non USt")).ToInt64() ?? 0;
        // The fallback is taken only when it exists and is not 0. If neither lookup finds a zone,
        // the method returns 0, and callers have to handle that as "no zone".
        if (nonSteuerzone != steuerzone && nonSteuerzone != 0)
        {
          steuerzone = nonSteuerzone;
        }
        #endregion
      }

      // Returns either the country's zone, the "Non USt" zone, or 0. The value is always a long,
      // even though Steuerzone on this class is an int.
      return steuerzone;
    }
    #endregion

    #region Protected

    protected override void RegisterColumns()
    {
      // Registers the key zone, the ISO code used by GetSteuerzone, and the federal-state column
      // behind KürzelBundesland.
      RegisterColumn("kSteuerzone");
      RegisterColumn("cISO");
      RegisterColumn("cBundesland");
    }
    #endregion
    #endregion
  }

  /// <summary>
  /// <para>Tabelle, die die Versandlabel für die jeweilige Bestellung speichert.</para>
  /// <para>Tabelle tversandlabel</para>
  /// </summary>
  public sealed class TVersandLabel : WawiTable
  {
    #region Properties

    #region Protected

    /// <summary>
    /// Gibt den Namen der Tabelle zurück
    /// </summary>
    public override string TableName
    {
      get
      {
        return "tversandlabel";
      }
    }

    #endregion

    #region Public

    /// <summary>
    /// <para>Der erstellte Versandlabel</para>
    /// </summary>
    public byte[] Label { get; set; }

    /// <summary>
    /// <para>Der Hash, der diesem Label zugeordnet wird.</para>
    /// </summary>
    public string Hash { get; set; }

    /// <summary>
    /// <para>Erstellungszeit des Versandlabels.</para>
    /// </summary>
    public DateTime? Zeitstempel { get; set; }

    /// <summary>
    /// <para>Das Exportdokument zum Label</para>
    /// </summary>
    public byte[] ExportDoc { get; set; }

    #endregion

    #endregion

    #region Methods

    #region Protected

    protected override void RegisterColumns()
    {
      // The label and the export document are binary columns, held in byte[] properties.
      // Zeitstempel is nullable, so a missing creation time stays null instead of becoming a
      // default date.
      RegisterColumn("kVersandLabel");
      RegisterColumn("xLabel");
      RegisterColumn("cHash");
      RegisterColumn("dZeitstempel");
      RegisterColumn("xExportDoc");
    }

    #endregion

    #endregion
  }

  /// <summary>
  /// <para>Tabelle in der die versendeten Bestellungen gesammelt werden.</para>
  /// <para>Tabelle tversand</para>
  /// </summary>
  public sealed class TVersand : WawiTable
  {
    #region Properties

    #region Protected

    /// <summary>
    /// Gibt den Namen der Tabelle zurück
    /// </summary>
    public override string TableName
    {
      get
      {
        return "tversand";
      }
    }

    #endregion

    #region Public

    /// <summary>
    /// <para>Referenz auf den Lieferschein.</para>
    /// <para>Referenziert tlieferschein.kLieferschein</para>
    /// </summary>
    public int Lieferschein { get; set; }

    /// <summary>
    /// <para>Der Benutzer der die Bestellung versendet hat.</para>
    /// </summary>
    public int Benutzer { get; set; }

    /// <summary>
    /// <para>Der Dienstleister den die Bestellung ausführt.</para>
    /// </summary>
    public int Logistik { get; set; }

    /// <summary>
    /// <para>Die TrackingID, die bei Sendung erstellt wird.</para>
    /// </summary>
    public string IdentCode { get; set; }

    /// <summary>
    /// <para>Der Zeitpunkt der Erstellung des Versands.</para>
    /// </summary>
    public DateTime? Erstellt { get; set; }

    /// <summary>
    /// <para>Hinweis die bei Versand angegeben wurde.</para>
    /// </summary>
    public string Hinweis { get; set; }

    /// <summary>
    /// <para>Das Gewicht des Pakets.</para>
    /// </summary>
    public decimal Gewicht { get; set; }

    /// <summary>
    /// <para>Versandart, die am Lieferschein zugeordnet war. REFERENZIERT tversandart.kVersandart</para>
    /// </summary>
    public int VersandArt { get; set; }

    /// <summary>
    /// <para>Logistikname extern, unter dem der Dienstleister die Bestellung ausführt.</para>
    /// </summary>
    public string Logistiker { get; set; }

    /// <summary>
    /// <para>Extern angegebener Abholungs / Fulfillmentcenter</para>
    /// </summary>
    public string FulfillmentCenter { get; set; }

    /// <summary>
    /// <para>Ankunftszeit</para>
    /// </summary>
    public DateTime? Ankunftszeit { get; set; }

    /// <summary>
    /// <para>Verpackungszeit für den Versand</para>
    /// </summary>
    public int VerpackZeitSek { get; set; }

    /// <summary>
    /// <para>Versandzeitpunkt.</para>
    /// </summary>
    public DateTime? Versendet { get; set; }

    /// <summary>
    /// <para>Versandstatus</para>
    /// </summary>
    public int Status { get; set; }

    /// <summary>
    /// <para>Verweis auf den Versandlabel.</para>
    /// <para>Referenziert tversandlabel.kVersandLabel</para>
    /// </summary>
    public int VersandLabel { get; set; }

    /// <summary>
    /// <para>Die vom Versanddienstleister übermittelte ID des Paketes.</para>
    /// </summary>
    public string ShipmentId { get; set; }

    #endregion

    #endregion

    #region Methods

    #region Public

    /// <summary>
    /// Speichert eine VersandInfo in die tversand
    /// </summary>
    public static void Save(DatabaseConnector wawi, Draderel.Interface.VersandInfo info)
    {
      // Only for a delivery note that exists; the tracking id and note come as ToVersandInfo gives them.
      var tLieferschein = GetLieferschein(wawi, (int)info.DocId);
      if (tLieferschein == null)
      {
        return;
      }

      var tVersand = Create<TVersand>(wawi);
      tVersand.Lieferschein = tLieferschein.Id;
      tVersand.Logistik = info.Logistics;
      tVersand.IdentCode = info.TrackingID;
      tVersand.Hinweis = info.Info;
      tVersand.Erstellt = DateTime.Now;
      tVersand.Save();
    }

    /// <summary>
    /// Gibt alle Bestellvversandinfos aus die nicht getrackt wurden für die während des letzten Tages ein Lieferschein erstellt wurde
    /// </summary>
    public static List<Draderel.Interface.BestellVersandInfo> GetNonTrackingIdBestellVersandInfos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
    {
      var result = new List<Draderel.Interface.BestellVersandInfo>();
      var bestellVersandInfos = new Dictionary<long, Draderel.Interface.BestellVersandInfo>();
      var lieferscheinVersandInfos = new Dictionary<long, Draderel.Interface.LieferscheinVersandInfo>();

      var versandList = wawi.ExecuteList(new TVersand(), "WHERE (cIdentCode IS NULL OR cIdentCode = '') AND kLieferschein IN (SELECT kLieferschein FROM tlieferschein WHERE dErstellt >= @seit)",
        "@seit", DateTime.Now.AddDays(-1));
      foreach (var tVersand in versandList)
      {
        // A shipment whose delivery note or order is missing is left out; a note is listed once for its order.
        var liefVersandInfo = GetLieferscheinVersandInfo(wawi, unicorn, shop, tVersand, lieferscheinVersandInfos);
        var bestellVersandInfo = liefVersandInfo == null ? null : GetBestellVersandInfo(wawi, bestellVersandInfos, tVersand);
        if (bestellVersandInfo == null)
        {
          continue;
        }

        liefVersandInfo.VersandInfo = tVersand.ToVersandInfo(wawi, null, bestellVersandInfo.Id, shop);
        if (!bestellVersandInfo.Lieferscheine.Contains(liefVersandInfo))
        {
          bestellVersandInfo.Lieferscheine.Add(liefVersandInfo);
        }
      }

      result.AddRange(bestellVersandInfos.Values);
      return result;
    }

    private static Draderel.Interface.LieferscheinVersandInfo GetLieferscheinVersandInfo(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TVersand tVersand, Dictionary<long, Draderel.Interface.LieferscheinVersandInfo> lieferscheinVersandInfos)
    {
      var tLieferschein = GetLieferschein(wawi, tVersand.Lieferschein);
      if (tLieferschein == null)
      {
        return null;
      }

      if (!lieferscheinVersandInfos.TryGetValue(tLieferschein.Id, out var liefVersandInfo))
      {
        liefVersandInfo = tLieferschein.ToLieferscheinVersandInfo();
        liefVersandInfo.Id = tLieferschein.Id;
        lieferscheinVersandInfos.Add(tLieferschein.Id, liefVersandInfo);
      }

      return liefVersandInfo;
    }

    private static Draderel.Interface.BestellVersandInfo GetBestellVersandInfo(DatabaseConnector wawi, Dictionary<long, Draderel.Interface.BestellVersandInfo> bestellVersandInfos, TVersand tVersand)
    {
      var tLieferschein = GetLieferschein(wawi, tVersand.Lieferschein);
      var tBestellung = tLieferschein == null ? null : Get<TBestellung>(wawi, new Condition { { "kBestellung", tLieferschein.Bestellung } }).FirstOrDefault();
      if (tBestellung == null)
      {
        return null;
      }

      if (!bestellVersandInfos.TryGetValue(tBestellung.Id, out var bestellVersandInfo))
      {
        bestellVersandInfo = new Draderel.Interface.BestellVersandInfo { Id = tBestellung.Id };
        bestellVersandInfos.Add(tBestellung.Id, bestellVersandInfo);
      }

      return bestellVersandInfo;
    }

    private static TLieferschein GetLieferschein(DatabaseConnector wawi, int id)
    {
      return Get<TLieferschein>(wawi, new Condition { { "kLieferschein", id } }).FirstOrDefault();
    }

    /// <summary>
    /// Gibt die VersandInfo basierend auf die tversand wieder, mit minimaler information, für eine Debugzwecke.
    /// </summary>
    public Draderel.Interface.VersandInfo ToVersandInfo()
    {
      // Opens its own new DatabaseConnector instead of taking one as a parameter. No postcode is
      // passed, so a {PLZ} placeholder stays in the resulting URL unchanged.
      return new Draderel.Interface.VersandInfo()
      {
        Url = CreateUrl(new DatabaseConnector().ExecuteScalar(@"SELECT cTrackingURL FROM tversandart WHERE kVersandart  = @id;", new System.Data.SqlClient.SqlParameter("id", VersandArt)) as string, this.IdentCode, null, this.Erstellt),
        TrackingID = this.IdentCode,
        Info = this.Hinweis,
      };
    }

    /// <summary>
    /// Gibt die VersandInfo basierend auf die tversand wieder.
    /// </summary>
    public Draderel.Interface.VersandInfo ToVersandInfo(DatabaseConnector wawi, string plz, long bestellId, UShop shop)
    {
      string url = null;
      // VersandArt 0 means this shipment has no shipping method of its own. The lookup is skipped,
      // url stays null, and the delivery-note fallback below runs.
      if (VersandArt != 0)
      {
        // CreateUrl returns null when the template column is null or the row is missing. That null
        // is what triggers the fallback below. An empty template string is not null, so it does
        // not trigger the fallback.
        url = CreateUrl(wawi.ExecuteScalar(@"SELECT cTrackingURL FROM tversandart WHERE kVersandart  = @id;", new System.Data.SqlClient.SqlParameter("id", VersandArt)) as string, this.IdentCode, plz, this.Erstellt);
      }

      // Second source for the template: the shipping method stored on the delivery note this
      // shipment references. It runs after the shipment's own method, so a method set directly on
      // the shipment wins.
      if (url == null)
      {
        // The subquery links the shipment to tlieferschein through Lieferschein. If the delivery
        // note or its method is missing, the scalar is not a string, and url stays null.
        url = CreateUrl(wawi.ExecuteScalar(@"SELECT cTrackingURL FROM tversandart WHERE kVersandart = (SELECT kVersandart FROM tlieferschein WHERE kLieferschein = @id);", new System.Data.SqlClient.SqlParameter("id", this.Lieferschein)) as string, this.IdentCode, plz, this.Erstellt);
      }

      // Tracking and TrackingID both carry IdentCode. Url may still be null if neither lookup
      // produced a template.
      return new Draderel.Interface.VersandInfo()
      {
        BestellungId = bestellId,
        Tracking = this.IdentCode,
        Url = url,
        TrackingID = this.IdentCode,
        Info = this.Hinweis,
      };
    }

    /// <summary>
    /// Erstellt die Url und ersetz dierelevanten Platzhalter.
    /// </summary>
    private static string CreateUrl(string url, string identcode, string plz, DateTime? erstellt)
    {
      // Each placeholder is replaced on its own and only when both the template and that value are
      // present. Any placeholder without a value stays in the URL as literal text.
      if (url != null && identcode != null)
      {
        // The ident code is trimmed before it goes in, so stray spaces from the column do not end
        // up in the URL. For example, with the template "x?id={IDENTCODE}" and the code " 123 ",
        // the result is "x?id=123".
        url = url.Replace("{IDENTCODE}", identcode.Trim());
      }

      if (url != null && plz != null)
      {
        // The postcode is trimmed the same way before it replaces {PLZ}.
        url = url.Replace("{PLZ}", plz.Trim());
      }

      if (url != null && erstellt != null)
      {
        // The date is inserted with the default ToString of the current thread culture. It is not
        // URL-encoded, so any spaces or separators in it go into the URL as they are.
        url = url.Replace("{BUCHUNGSDATUM}", erstellt.ToString());
      }

      // Returns null only when the template was null. Replace matches case-sensitively, so
      // "{identcode}" in lower case would not be replaced.
      return url;
    }

    #endregion

    #region Protected

    protected override void RegisterColumns()
    {
      // dVerpackungszeit is registered for the property VerpackZeitSek, which is an int. The
      // column name and the property name do not follow the same scheme here.
      RegisterColumn("kVersand");
      RegisterColumn("kLieferschein");
      RegisterColumn("kBenutzer");
      RegisterColumn("kLogistik");
      RegisterColumn("cIdentCode");
      RegisterColumn("dErstellt");
      RegisterColumn("cHinweis");
      RegisterColumn("fGewicht");
      RegisterColumn("kVersandart");
      RegisterColumn("cLogistiker");
      RegisterColumn("cFulfillmentCenter");
      RegisterColumn("dAnkunftszeit");
      RegisterColumn("dVerpackungszeit");
      RegisterColumn("dVersendet");
      RegisterColumn("nStatus");
      RegisterColumn("kVersandLabel");
      RegisterColumn("cShipmentId");
    }

    #endregion

    #endregion
  }

  /// <summary>
  /// Tabelle in der die Versandarten gespeichert sind.
  /// <para>Tabelle tversandart</para>
  /// </summary>
  public sealed partial class TVersandart : WawiTable, Common.Exchange.ITransformable<Draderel.Interface.Versandart>
  {
    #region Properties

    #region Protected

    /// <summary>
    /// Gibt den Namen der Tabelle zurück
    /// </summary>
    public override string TableName
    {
      get
      {
        return "tversandart";
      }
    }

    #endregion

    #region Public

    /// <summary>
    /// <para>Der absolut angezeigte Name in der Shopsoftware</para>
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// <para>Grundpreis der Versandart</para>
    /// </summary>
    public decimal Price { get; set; }

    /// <summary>
    /// <para>Versandart ist auf der Webseite aktiv gesetzt.</para>
    /// <para>Y/N</para>
    /// </summary>
    public string Aktiv { get; set; }

    /// <summary>
    /// <para>Versandart ist auf der Webseite gelistet.</para>
    /// <para>Y/N</para>
    /// </summary>
    public string Inet { get; set; }

    /// <summary>
    /// <para>Dieser Text wird auf der Bestellbestätigungsseite im Shop angezeigt.</para>
    /// </summary>
    public string ZahlungsInfo { get; set; }

    /// <summary>
    /// <para>Nettooption auf wie in Versandart eingestellt.</para>
    /// </summary>
    public decimal MwSt { get; set; }

    /// <summary>
    /// <para>Der Name unter dem die Versandart auf einen PDF-Dokument angezeigt wird. (Sofern die zusätzlichen Versandkosten unter dem Artikel angezeigt werden)</para>
    /// </summary>
    public string DruckText { get; set; }

    /// <summary>
    /// <para>Preise auf Lieferscheinen, Rechnungen zb. ohne Versandkosten anzeigen</para>
    /// <para>Bis zu diesem NETTOPREIS wird der Versandpreis ausgewiesen. Inklusive oder exklusive MwSt abhängig der Kundengruppenoption</para>
    /// </summary>
    public decimal VKFreiAB { get; set; }

    /// <summary>
    /// <para>Dieser Text wird am Auftrag im PDF unter der neuen Versandadresse angezeigt.</para>
    /// <para>Nicht mehr auf LS und Rechnungen!</para>
    /// </summary>
    public string AuftragsText { get; set; }

    /// <summary>
    /// <para>Zusatzgewicht auf das Versandgewicht.</para>
    /// <para>Kartonagengewichte etc.</para>
    /// </summary>
    public decimal ZusatzGewicht { get; set; }

    /// <summary>
    /// <para>1 = Eigenen Versandschnittstellen werden angezeigt, eigen verwaltete Versandart.</para>
    /// <para> 0 = Vorhandene Versandschittstellen nicht anzeigen.</para>
    /// </summary>
    public byte EigeneVersandart { get; set; }

    /// <summary>
    /// <para>Zeigt auf die kVersandart deren Kosten übernommen werden sollen, wenn die Versandart über die Unicorn Schnittstelle berechnet braucht nicht belegt werden.</para>
    /// </summary>
    public int MainVersandart { get; set; }

    /// <summary>
    /// <para>Die Sendung muss verwogen werden.</para>
    /// </summary>
    public bool VerwiegePflicht { get; set; }

    /// <summary>
    /// <para>1 = Obligatorisch</para>
    /// <para> 0 = Optional</para>
    /// </summary>
    public byte TrackingIDEingabePflicht { get; set; }

    /// <summary>
    /// <para>Express</para>
    /// </summary>
    public bool Express { get; set; }

    /// <summary>
    /// <para>Regulärer Ausdruck zur Überprüfung der TrackingID</para>
    /// </summary>
    public string TrackingIDRegex { get; set; }

    /// <summary>
    /// <para>Startindex der Überprüfung von TrackingID</para>
    /// </summary>
    public byte TrackingIDVon { get; set; }

    /// <summary>
    /// <para>Endindex der Überprüfung von TrackingID</para>
    /// </summary>
    public byte TrackingIDBis { get; set; }

    /// <summary>
    /// <para>Prioritäten der TrackingIDs</para>
    /// </summary>
    public byte Prioritaet { get; set; }

    /// <summary>
    /// <para>Etiketten beim Versand drucken.</para>
    /// <para> 0 = Solange ein Etiketten-Drucker angegeben ist.</para>
    /// <para> 1 = Wird gefragt, wenn Drucker angegeben</para>
    /// <para> 2 = Wird immer gefragt</para>
    /// </summary>
    public byte EtikettenDrucken { get; set; }

    /// <summary>
    /// <para>Gibt es eine Rückfrage?</para>
    /// </summary>
    public byte EtikettenStartRueckfrage { get; set; }

    /// <summary>
    /// <para>Empfohlendes Formular für Label</para>
    /// <para>Referenziert tdruckvorlage.kDruckvorlage</para>
    /// </summary>
    public int EtikettenFormular { get; set; }

    /// <summary>
    /// <para>Legt fest, ob eine Versandmail gesendet wird.</para>
    /// </summary>
    public byte VersandMailSenden { get; set; }

    /// <summary>
    /// <para>Wie soll die Schnittstelle erstellt werden.</para>
    /// </summary>
    public byte VersandSchnittstelle { get; set; }

    /// <summary>
    /// <para>URLs für das Tracking von Sendungen.</para>
    /// </summary>
    public string TrackingUrlTemplate { get; set; }

    /// <summary>
    /// <para>Carrier Code für die Amazon Schnittstelle</para>
    /// </summary>
    public string AmazonCarrierCode { get; set; }

    /// <summary>
    /// <para>Carrier Code für die Ebay Schnittstelle</para>
    /// </summary>
    public string EbayCarrierCode { get; set; }

    /// <summary>
    /// <para>Export-Datenvorlage, die verwendet werden soll um Daten für den Versand zu erzeugen.</para>
    /// <para>Referenziert tversanddatenablage.kVersanddatenablage</para>
    /// </summary>
    public int VersanddatenExportVorlage { get; set; }

    /// <summary>
    /// <para>Import-Datenvorlage für die Rückmeldung.</para>
    /// <para>Referenziert tversanddatenablage.kVersanddatenablage</para>
    /// </summary>
    public int VersanddatenImportVorlage { get; set; }

    /// <summary>
    /// <para>Verweis auf den Versandabdienstleister.</para>
    /// <para>Referenziert tversanddienstleister.kVersanddienstleister</para>
    /// </summary>
    public int? Versanddienstleister { get; set; }

    /// <summary>
    /// <para>Als Versandart für Amazon Prime markieren</para>
    /// </summary>
    public bool AmazonPrime { get; set; }

    #endregion

    #endregion

    #region Methods

    #region Public

    /// <summary>
    /// Konvertiert die Versandart zu einer Interface Versandart
    /// </summary>
    /// <returns>Die Versansart</returns>
    public Draderel.Interface.Versandart Convert()
    {
      // Builds the shared model from a few columns only. PackFormular is always null here.
      return new Draderel.Interface.Versandart()
      {
        Schnittstelle = (Common.Exchange.Wawi.EVersandSchnittstelle)VersandSchnittstelle,
        Express = Express,
        Preis = Price,
        SelfDeliveryRegex = new System.Text.RegularExpressions.Regex("SELFDELIVERY"),
        TrackingRegex = TrackingIDRegex != null ? new System.Text.RegularExpressions.Regex(TrackingIDRegex, System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant) : null,
        EtikettenFormular = EtikettenFormular > 0 ? (Common.Exchange.Wawi.EDruckvorlage)EtikettenFormular : (Common.Exchange.Wawi.EDruckvorlage?)null,
        PackFormular = null,
        Auswiegen = VerwiegePflicht,
        PrintWhenShipping =
          EtikettenDrucken == 0 ? Common.Exchange.Wawi.EEtikettenDruckenBeimVersand.Automatisch :
          EtikettenDrucken == 1 ? Common.Exchange.Wawi.EEtikettenDruckenBeimVersand.Automatisch :
          EtikettenDrucken == 2 ? Common.Exchange.Wawi.EEtikettenDruckenBeimVersand.Immer :
          Common.Exchange.Wawi.EEtikettenDruckenBeimVersand.Automatisch
      };
    }


    /// <summary>
    /// Gibt eine Standardversandart aus.
    /// </summary>
    public static TVersandart GetDefaultShipping(DatabaseConnector wawi, Draderel.Interface.Bestellung bestellung, Common.Settings.ShopSettings shopSettings, DatabaseConnector unicorn, UShop shop)
    {
      // The shop's main shipping method, or the one set for the order's customer (VersandCustomerId above 0);
      // null when the shop names none that exists.
      var id = bestellung.VersandCustomerId <= 0
        ? shopSettings[Common.Settings.Setting.MainShippingId]
        : shopSettings[Common.Settings.Setting.CustomerShippingPrefix + bestellung.VersandCustomerId];
      return Get<TVersandart>(wawi, new Condition { { "kVersandart", System.Convert.ToInt32(id) } }).FirstOrDefault();
    }

    /// <summary>
    /// Gibt den WaWi Logistiker zurück
    /// </summary>
    public Common.Exchange.ILogistiker GetLogistiker(UShop uShop)
    {
      // The carrier (tlogistik) the method names as its service provider; null without one.
      return Versanddienstleister == null ? null : Get<TLogistik>(Connector, new Condition { { "kLogistik", Versanddienstleister } }).FirstOrDefault();
    }

    #endregion

    #region Protected

    protected override void RegisterColumns()
    {
      // This list registers far more columns than the class has properties, and many property
      // names do not match their column, such as TrackingUrlTemplate for cTrackingURL. When adding
      // a property, check which registered column it belongs to.
      RegisterColumn("kVersandart");
      RegisterColumn("cName");
      RegisterColumn("fPreis");
      RegisterColumn("cAktiv");
      RegisterColumn("cInet");
      RegisterColumn("cZahlungsInfo");
      RegisterColumn("fMwSt");
      RegisterColumn("cDruckname");
      RegisterColumn("fVersandkostenfreiAb");
      RegisterColumn("cTextAufAuftrag");
      RegisterColumn("fZusatzgewicht");
      RegisterColumn("nEigeneVersandkosten");
      RegisterColumn("kVersandartZahlungsart");
      RegisterColumn("nVersandkostenBasiertAufWarenkorbwert");
      RegisterColumn("nPackstueck");
      RegisterColumn("nSort");
      RegisterColumn("nMails");
      RegisterColumn("nCURL");
      RegisterColumn("cDRAENLoginName");
      RegisterColumn("cDRAENPasswort");
      RegisterColumn("cDRAENStorename");
      RegisterColumn("cDRAENKennung");
      RegisterColumn("cVersandURL");
      RegisterColumn("nEUIso");
      RegisterColumn("nName");
      RegisterColumn("nNameLang");
      RegisterColumn("cBrief");
      RegisterColumn("cExpress");
      RegisterColumn("nLieferzeitMin");
      RegisterColumn("nLieferzeitMax");
      RegisterColumn("nLieferzeitEinheit");
      RegisterColumn("cMailTemplate");
      RegisterColumn("kVersandberechnung");
      RegisterColumn("nWaehrungsIso");
      RegisterColumn("nWarenkorbMinWert");
      RegisterColumn("nWarenkorbMaxWert");
      RegisterColumn("nGewicht");
      RegisterColumn("cWarenkorbMaxwertIso");
      RegisterColumn("nExportZollInhalt");
      RegisterColumn("nExportZollArt");
      RegisterColumn("nExportZollWarenwert");
      RegisterColumn("nExportMassgeblicherWarenwert");
      RegisterColumn("nExportStatHinweis");
      RegisterColumn("nExportVerkaufsrechnung");
      RegisterColumn("nExportHerstellerland");
      RegisterColumn("nExportExportierenAls");
      RegisterColumn("nExportFallsWarenwertFehltMassgebenderWarenwert");
      RegisterColumn("nExportFallsImportsteuerFehltLandesIso");
      RegisterColumn("nExportFallsImportsteuerFehltProzWarenwert");
      RegisterColumn("nBezahlLaenderIsos");
      RegisterColumn("nShippingCals");
      RegisterColumn("cZollCN");
      RegisterColumn("fMassBreite");
      RegisterColumn("fMassHoehe");
      RegisterColumn("fMassTiefe");
      RegisterColumn("cIdentCodePflicht");
      RegisterColumn("cTrackingIdentCodeRegEx");
      RegisterColumn("nTrackingIdentCodeVon");
      RegisterColumn("nTrackingIdentCodeBis");
      RegisterColumn("cTrackingIdentCodePrioritaet");
      RegisterColumn("nEtikettenDrucken");
      RegisterColumn("nEtikettenStartRueckfrage");
      RegisterColumn("kEtikettenFormular");
      RegisterColumn("nVersandMailSenden");
      RegisterColumn("nThermischAusdrucken");
      RegisterColumn("cTrackingURL");
      RegisterColumn("cAmazonCarrierCode");
      RegisterColumn("cEbayCarrierCode");
      RegisterColumn("kVersanddatenablageExport");
      RegisterColumn("kVersanddatenablageImport");
      RegisterColumn("kVersanddienstleister");
      RegisterColumn("cAmazonPrime");
    }
    #endregion

    #endregion
  }
}
