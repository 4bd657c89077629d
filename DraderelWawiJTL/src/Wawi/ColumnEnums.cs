using System.ComponentModel;

namespace Jtl.Wawi.Table.Enum
{
    // The columns of the Wawi tables that are registered by enum member: each member is the property of its
    // name; its column is the one the table class describes under that name ([TableColumn] on TableName; Id:
    // the primary key), or the one [Description] names where the names differ.

    public enum TTextColumn
    {
        Id,
        Name,
        [Description("cText")] Text,
        FontSize,
        FontName,
        [Description("cTyp")] Type,
        Aktiv
    }

    public enum TTextattrColumn
    {
        Id,
        [Description("cWert")] Value
    }

    public enum TVersandColumn
    {
        Id,
        Lieferschein,
        Benutzer,
        Logistik,
        IdentCode,
        Erstellt,
        Hinweis,
        Gewicht,
        VersandArt,
        Logistiker,
        FulfillmentCenter,
        Ankunftszeit,
        VerpackZeitSek,
        Versendet
    }

    public enum TVersandklasseColumn
    {
        Id,
        Name
    }

    public enum TWarenLagerPlatzArtikelColumn
    {
        Artikel,
        Anzahl,
        Kommentar_1,
        Kommentar_2
    }

    public enum TXSellColumn
    {
        Artikel,
        XSellArtikel,
        XSellGruppe
    }

    public enum TZahlungColumn
    {
        Id,
        Name,
        Datum,
        Betrag,
        Bestellung,
        Benutzer,
        Anzahlung,
        Hinweis,
        Zahlungsart,
        KeinExport,
        SKRManuell
    }

    public enum TZahlungsartColumn
    {
        Id,
        Name,
        [Description("cPrintString")] PrtString,
        Lastschrift,
        [Description("cPrintStringVor")] PrtStringVor,
        PaymentOption,
        Konto,
        [Description("nVorkasse")] AusliefernVorZahlung
    }

    public enum TKundeColumn
    {
        Id
    }
}
