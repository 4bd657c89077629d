/*
 * Describes the columns of tArtikel as fixed TableColumnInfo values, each built once when
 * TArtikelColumns is first used. Every field runs through Of, which derives the column name from
 * the field's own name and, unless told otherwise, the property it fills; TableColumnInfo then
 * holds those three values unchanged. A column is referred to through its field, and because
 * nameof supplies the text, renaming a field changes its column name with it.
 */
namespace Draderel.Wawi.JTL.Columns
{
    /// <summary>A column of a Wawi table: its name, the property it fills (none: null) and whether it is the key.</summary>
    public class TableColumnInfo
    {
        /// <summary>
        /// Takes the three values as given and checks none of them: a null property stays null,
        /// which means the column fills no property. isKey defaults to false, so a column is a key
        /// only when a caller passes true.
        /// </summary>
        public TableColumnInfo(string name, string property, bool isKey = false)
        {
            Name = name;
            Property = property;
            IsKey = isKey;
        }

        /// <summary>
        /// The column's name in the table, e.g. cArtNr; like the other two properties it has only a
        /// getter, so it is fixed once constructed.
        /// </summary>
        public string Name { get; }
        public string Property { get; }
        public bool IsKey { get; }
    }

    /// <summary>
    /// The columns of tArtikel, each named like its field with a lower-case first letter (CArtNr: cArtNr); a
    /// column fills the property named like it without its type letter unless another property (or none) is given.
    /// </summary>
    public static class TArtikelColumns
    {
        /// <summary>
        /// The only field passed isKey true; its property is null, so the key column kArtikel is
        /// described but fills no property.
        /// </summary>
        public static readonly TableColumnInfo KArtikel = Of(nameof(KArtikel), null, true);
        public static readonly TableColumnInfo KStueckliste = Of(nameof(KStueckliste));
        public static readonly TableColumnInfo KVaterArtikel = Of(nameof(KVaterArtikel));
        /// <summary>
        /// Passing null explicitly is not the same as leaving the argument out: Of derives a
        /// property only from its empty-string default, so here Name is kInetSprache and Property
        /// stays null, as for every other field passing null.
        /// </summary>
        public static readonly TableColumnInfo KInetSprache = Of(nameof(KInetSprache), null);
        public static readonly TableColumnInfo KInetVaterArtikel = Of(nameof(KInetVaterArtikel), null);
        public static readonly TableColumnInfo KWarengruppe = Of(nameof(KWarengruppe));
        /// <summary>
        /// An explicit property replaces the derived one: name kArtikelEigenschaftKombi, property
        /// EigenschaftKombi instead of ArtikelEigenschaftKombi.
        /// </summary>
        public static readonly TableColumnInfo KArtikelEigenschaftKombi = Of(nameof(KArtikelEigenschaftKombi), "EigenschaftKombi");
        public static readonly TableColumnInfo KEtikettDruckerQuery = Of(nameof(KEtikettDruckerQuery), null);
        public static readonly TableColumnInfo KEtikettDrucker = Of(nameof(KEtikettDrucker), null);
        public static readonly TableColumnInfo KLetzterEtikettenDrucker = Of(nameof(KLetzterEtikettenDrucker), null);
        public static readonly TableColumnInfo KEtikett = Of(nameof(KEtikett), null);
        public static readonly TableColumnInfo KEtikettText = Of(nameof(KEtikettText), null);
        public static readonly TableColumnInfo KEtikettSOPText = Of(nameof(KEtikettSOPText), null);
        public static readonly TableColumnInfo KEtikettExportString = Of(nameof(KEtikettExportString), null);
        public static readonly TableColumnInfo KLetzterEtikettDrucker = Of(nameof(KLetzterEtikettDrucker), null);
        public static readonly TableColumnInfo KVersandklassenQuery = Of(nameof(KVersandklassenQuery), null);
        public static readonly TableColumnInfo KVersandklasse = Of(nameof(KVersandklasse), null);
        public static readonly TableColumnInfo KVersandklasseWeltweit = Of(nameof(KVersandklasseWeltweit), null);
        public static readonly TableColumnInfo KHersteller = Of(nameof(KHersteller), null);
        /// <summary>
        /// The plain case: Of("CArtNr") gives name cArtNr (first letter lowered) and property ArtNr
        /// (first letter dropped).
        /// </summary>
        public static readonly TableColumnInfo CArtNr = Of(nameof(CArtNr));
        public static readonly TableColumnInfo CName = Of(nameof(CName));
        public static readonly TableColumnInfo CName2 = Of(nameof(CName2));
        public static readonly TableColumnInfo CName3 = Of(nameof(CName3));
        public static readonly TableColumnInfo CBeschreibung = Of(nameof(CBeschreibung));
        public static readonly TableColumnInfo FVKBrutto = Of(nameof(FVKBrutto));
        public static readonly TableColumnInfo FVKNetto = Of(nameof(FVKNetto));
        public static readonly TableColumnInfo CAnmerkung = Of(nameof(CAnmerkung));
        public static readonly TableColumnInfo CPreisliste = Of(nameof(CPreisliste));
        public static readonly TableColumnInfo CAktiv = Of(nameof(CAktiv));
        public static readonly TableColumnInfo FLagerbestand = Of(nameof(FLagerbestand));
        public static readonly TableColumnInfo FMwSt = Of(nameof(FMwSt));
        public static readonly TableColumnInfo CEinheit = Of(nameof(CEinheit));
        public static readonly TableColumnInfo FMindestbestellmaenge = Of(nameof(FMindestbestellmaenge));
        public static readonly TableColumnInfo CBarCode = Of(nameof(CBarCode));
        public static readonly TableColumnInfo CErloeskonto = Of(nameof(CErloeskonto));
        public static readonly TableColumnInfo FVKHaendlerBrutto = Of(nameof(FVKHaendlerBrutto));
        public static readonly TableColumnInfo FVKHaendlerNetto = Of(nameof(FVKHaendlerNetto));
        public static readonly TableColumnInfo CTopArtikel = Of(nameof(CTopArtikel));
        public static readonly TableColumnInfo CInet = Of(nameof(CInet));
        public static readonly TableColumnInfo CDelInet = Of(nameof(CDelInet));
        public static readonly TableColumnInfo FGewicht = Of(nameof(FGewicht));
        public static readonly TableColumnInfo CNeu = Of(nameof(CNeu));
        public static readonly TableColumnInfo CKurzBeschreibung = Of(nameof(CKurzBeschreibung));
        public static readonly TableColumnInfo CLagerArtikel = Of(nameof(CLagerArtikel));
        public static readonly TableColumnInfo CTeilbar = Of(nameof(CTeilbar));
        public static readonly TableColumnInfo CLagerAktiv = Of(nameof(CLagerAktiv));
        public static readonly TableColumnInfo CLagerKleinerNull = Of(nameof(CLagerKleinerNull));
        /// <summary>
        /// Name fMindestbestand, property Midestbestand as given here rather than the derived
        /// Mindestbestand.
        /// </summary>
        public static readonly TableColumnInfo FMindestbestand = Of(nameof(FMindestbestand), "Midestbestand");
        public static readonly TableColumnInfo FEKNetto = Of(nameof(FEKNetto));
        public static readonly TableColumnInfo CHersteller = Of(nameof(CHersteller));
        public static readonly TableColumnInfo FEbayPreis = Of(nameof(FEbayPreis));
        public static readonly TableColumnInfo CLagerVariation = Of(nameof(CLagerVariation));
        /// <summary>
        /// A field that already starts lower-case keeps its name, nDelete, while the property still
        /// drops the first letter: Delete.
        /// </summary>
        public static readonly TableColumnInfo nDelete = Of(nameof(nDelete));
        public static readonly TableColumnInfo DMod = Of(nameof(DMod));
        public static readonly TableColumnInfo FPackeinheit = Of(nameof(FPackeinheit));
        public static readonly TableColumnInfo CVPE = Of(nameof(CVPE));
        public static readonly TableColumnInfo FVPEWert = Of(nameof(FVPEWert));
        public static readonly TableColumnInfo CVPEEinheit = Of(nameof(CVPEEinheit));
        public static readonly TableColumnInfo CLieferstatus = Of(nameof(CLieferstatus));
        public static readonly TableColumnInfo CSuchbegriffe = Of(nameof(CSuchbegriffe));
        public static readonly TableColumnInfo CTaric = Of(nameof(CTaric));
        /// <summary>
        /// Name cUrsprungsland, property Herkunftsland.
        /// </summary>
        public static readonly TableColumnInfo CUrsprungsland = Of(nameof(CUrsprungsland), "Herkunftsland");
        public static readonly TableColumnInfo NSteuerklasse = Of(nameof(NSteuerklasse));
        public static readonly TableColumnInfo DErstelldatum = Of(nameof(DErstelldatum));
        public static readonly TableColumnInfo CSeo = Of(nameof(CSeo));
        public static readonly TableColumnInfo DErscheinungsdatum = Of(nameof(DErscheinungsdatum));
        public static readonly TableColumnInfo NSort = Of(nameof(NSort));
        public static readonly TableColumnInfo NVersandklasse = Of(nameof(NVersandklasse));
        public static readonly TableColumnInfo FArtGewicht = Of(nameof(FArtGewicht));
        public static readonly TableColumnInfo CHAN = Of(nameof(CHAN));
        public static readonly TableColumnInfo CSerie = Of(nameof(CSerie));
        public static readonly TableColumnInfo CISBN = Of(nameof(CISBN));
        public static readonly TableColumnInfo CUNNummer = Of(nameof(CUNNummer));
        public static readonly TableColumnInfo CGefahrnr = Of(nameof(CGefahrnr));
        public static readonly TableColumnInfo CASIN = Of(nameof(CASIN));
        /// <summary>
        /// The name stays cUPC and the property is UPC.
        /// </summary>
        public static readonly TableColumnInfo cUPC = Of(nameof(cUPC));
        public static readonly TableColumnInfo cEpid = Of(nameof(cEpid));
        /// <summary>
        /// bHAN and the b-fields after it, through bMwSt, pass null: each keeps its name as the
        /// column name and fills no property.
        /// </summary>
        public static readonly TableColumnInfo bHAN = Of(nameof(bHAN), null);
        public static readonly TableColumnInfo bISBN = Of(nameof(bISBN), null);
        public static readonly TableColumnInfo bUPC = Of(nameof(bUPC), null);
        public static readonly TableColumnInfo bASIN = Of(nameof(bASIN), null);
        public static readonly TableColumnInfo bSerie = Of(nameof(bSerie), null);
        public static readonly TableColumnInfo bEAN = Of(nameof(bEAN), null);
        public static readonly TableColumnInfo bPackeinheit = Of(nameof(bPackeinheit), null);
        public static readonly TableColumnInfo bEinheit = Of(nameof(bEinheit), null);
        public static readonly TableColumnInfo bVPEEinheit = Of(nameof(bVPEEinheit), null);
        public static readonly TableColumnInfo bMwSt = Of(nameof(bMwSt), null);
        public static readonly TableColumnInfo fAmazonVK = Of(nameof(fAmazonVK));
        public static readonly TableColumnInfo cPufferTyp = Of(nameof(cPufferTyp));
        public static readonly TableColumnInfo nPuffer = Of(nameof(nPuffer));
        public static readonly TableColumnInfo nProzentualePreisStaffelAktiv = Of(nameof(nProzentualePreisStaffelAktiv));
        public static readonly TableColumnInfo cSeriennummernVerfolgung = Of(nameof(cSeriennummernVerfolgung));

        /// <summary>
        /// field must be non-empty, since field[0] is read; every call here passes a nameof, so it
        /// never is. The empty-string default is a marker meaning "derive the property", so an
        /// explicit "" also derives, while null passes through. Example: Of("FVKBrutto") yields
        /// Name fVKBrutto, Property VKBrutto, IsKey false.
        /// </summary>
        private static TableColumnInfo Of(string field, string property = "", bool isKey = false)
        {
            // ToLowerInvariant makes the lowered letter independent of the current culture;
            // Substring(1) drops the first character whatever it is, so the property loses it even
            // when it is lower-case (cEpid: Epid).
            return new TableColumnInfo(char.ToLowerInvariant(field[0]) + field.Substring(1), property == "" ? field.Substring(1) : property, isKey);
        }
    }
}
