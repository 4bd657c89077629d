/*
 * Maps rows of the teigenschaft, teigenschaftsprache, teigenschaftwert, teigenschaftwertpict,
 * teigenschaftwertsprache, tfirma and thersteller tables onto typed objects, and turns some of
 * them into interface objects. Each class names its table and, in RegisterColumns, pairs each
 * database column with a property and a setter lambda that converts the raw value. The Eigenschaft
 * and Eigenschaftswert conversions read their names from the matching language table by the row's
 * Id. ConvertWithImage also hands the new value to TEigenschaftWertPict.AddImages, which attaches
 * the pictures for one shop. THersteller rows are fetched by name or key through a data store and
 * copied into Hersteller objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;

using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable {
    /// <summary>
    /// Row of teigenschaft; its names live in teigenschaftsprache and are joined in only by
    /// Convert.
    /// </summary>
    public sealed class TEigenschaft : WawiTable {
        public override string TableName { get { return "teigenschaft"; } }
        public int Artikel { get; set; }
        public string Waehlbar { get; set; }
        public int Sort { get; set; }
        public string Typ { get; set; }
        public string Aktiv { get; set; }

        /// <summary>
        /// Each call gives the database column name, the property name, flags and a lambda that
        /// stores the converted value on the row.
        /// </summary>
        protected override void RegisterColumns() {

            RegisterColumn("kArtikel", "Artikel",        CKFlags.NotNull, (x, v) => x.Artikel = v.ToInt(-1));
            RegisterColumn("cWaehlbar", "Waehlbar", CKFlags.NotNull, (x, v) => x.Waehlbar = v);
            RegisterColumn("nSort", "Sort",          CKFlags.NotNull, (x, v) => x.Sort = v.ToInt(1));
            // Unlike the other columns, cTyp is registered with the extra "FREITEXT" argument.
            RegisterColumn("cTyp", "Typ", "FREITEXT", CKFlags.NotNull, (x, v) => x.Typ = v);
            RegisterColumn("cAktiv", "Aktiv",        CKFlags.NotNull, (x, v) => x.Aktiv = v);

        }

        /// <summary>
        /// Builds an EigenschaftBase from the names in teigenschaftsprache keyed by this row's Id.
        /// Artikel, Waehlbar, Sort, Typ and Aktiv are not carried over.
        /// </summary>
        public Draderel.Interface.EigenschaftBase Convert(DatabaseConnector wawi) {

            // The query sets no ORDER BY, so "first" below means the first row the database
            // returns.
            var vals = wawi.Database.GetValues("SELECT cName FROM teigenschaftsprache WHERE kEigenschaft={0}", this.Id);
            String name = "";
            string[] sprachen = new string[vals.Count];
            // Example: rows "Farbe" and "Color" give Bezeichnung "Farbe" and Bezeichnung_A2E
            // "Farbe,Color". With no rows, both stay empty strings, since joining an empty array
            // yields "".
            for(var i=0;i<vals.Count;i++){
                if (i == 0)
                    name = (String)vals[i][0];
                sprachen[i] = (String)vals[i][0];
            }
            return new Draderel.Interface.EigenschaftBase
            {
                Bezeichnung = name,
                Bezeichnung_A2E = string.Join(",",sprachen)
            };
        }

    }

    /// <summary>
    /// Language row for teigenschaft, read by TEigenschaft.Convert through raw SQL on the same
    /// table.
    /// </summary>
    public sealed class TEigenschaftSprache : WawiTable {
        public override string TableName { get { return "teigenschaftsprache"; } }
        public override bool HasId { get { return true; } }
        public int Eigenschaft { get; set; }
        public int Sprache { get; set; }
        public string Name { get; set; }

        protected override void RegisterColumns() {
            RegisterColumn("kEigenschaft", "Eigenschaft", CKFlags.NotNull, (x, v) => x.Eigenschaft = v.ToInt(-1));
            RegisterColumn("kSprache", "Sprache", CKFlags.NotNull, (x, v) => x.Sprache = v.ToInt(-1));
            RegisterColumn("cName", "Name", CKFlags.NotNull, (x, v) => x.Name = v);
        }
    }

    /// <summary>
    /// Row of teigenschaftwert; its names come from teigenschaftwertsprache, and its pictures from
    /// teigenschaftwertpict through TEigenschaftWertPict.AddImages.
    /// </summary>
    public sealed class TEigenschaftwert : WawiTable {
        public override string TableName { get { return "teigenschaftwert"; } }
        public int Eigenschaft { get; set; }
        public decimal Aufpreis { get; set; }
        public decimal AufpreisNetto { get; set; }
        public decimal GewichtDiff { get; set; }
        public string ArtNr { get; set; }
        public int Sort { get; set; }
        public decimal Lagerbestand { get; set; }
        public decimal Packeinheit { get; set; }
        public string Barcode { get; set; }
        public string Aktiv { get; set; }
        public string Inet { get; set; }

        protected override void RegisterColumns() {

            RegisterColumn("kEigenschaft", "Eigenschaft", CKFlags.NotNull, (x, v) => x.Eigenschaft = v.ToInt(-1));
            RegisterColumn("fAufpreis", "Aufpreis", CKFlags.NotNull, (x, v) => x.Aufpreis = v.ToDecimal());
            RegisterColumn("fAufpreisNetto", "AufpreisNetto", CKFlags.NotNull, (x, v) => x.AufpreisNetto = v.ToDecimal());
            RegisterColumn("fGewichtDiff", "GewichtDiff", CKFlags.NotNull, (x, v) => x.GewichtDiff = v.ToDecimal());
            RegisterColumn("cArtNr", "ArtNr", CKFlags.NotNull, (x, v) => x.ArtNr = v);
            RegisterColumn("nSort", "Sort", CKFlags.NotNull, (x, v) => x.Sort = v.ToInt(-1));
            RegisterColumn("fLagerbestand", "Lagerbestand", CKFlags.NotNull, (x, v) => x.Lagerbestand = v.ToDecimal());
            // fPackeinheit is the only decimal column here that passes an argument (1.0M) to
            // ToDecimal.
            RegisterColumn("fPackeinheit", "Packeinheit", CKFlags.NotNull, (x, v) => x.Packeinheit = v.ToDecimal(1.0M));
            RegisterColumn("cBarcode", "Barcode", CKFlags.NotNull, (x, v) => x.Barcode = v);
            RegisterColumn("cAktiv", "Aktiv", CKFlags.NotNull, (x, v) => x.Aktiv = v);
            RegisterColumn("cInet", "Inet", CKFlags.NotNull, (x, v) => x.Inet = v);
            
        }

        /// <summary>
        /// Builds an Eigenschaftswert tied to eigenschaftBase, adds it to the Values lists, then
        /// attaches shop pictures. Unlike Convert, it copies this row's Id onto the result, which
        /// AddImages needs.
        /// </summary>
        public Draderel.Interface.Eigenschaftswert ConvertWithImage(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, EigenschaftBase eigenschaftBase) {

           // Same naming rule as TEigenschaft.Convert: the first returned cName becomes Wert, all
           // of them joined with commas become Wert_A2E.
           var vals = wawi.Database.GetValues("SELECT cName FROM teigenschaftwertsprache WHERE kEigenschaftWert={0}", this.Id);
            String name = "";
            string[] werte = new string[vals.Count];
            for (var i = 0; i < vals.Count; i++) {
                if (i == 0)
                    name = (String)vals[i][0];
                werte[i] = (String)vals[i][0];
            }

            var ew = new Draderel.Interface.Eigenschaftswert(eigenschaftBase);
            ew.Wert = name;
            ew.Wert_A2E = string.Join(",", werte);
            ew.Aufpreis = this.Aufpreis;
            // AufpreisTyp is taken from AufpreisNetto as an integer through ToInt.
            ew.AufpreisTyp = this.AufpreisNetto.ToInt();
            ew.Gewicht = this.GewichtDiff;
            ew.Sortierung = this.Sort;
            // Must be set before AddImages runs, because AddImages selects pictures by
            // eigenschaftswert.Id.
            ew.Id = this.Id;

            // The value is added both to the Values list reached through ew.Base and to the list
            // on eigenschaftBase.
            ew.Base.Values.Add(ew);
            eigenschaftBase.Values.Add(ew);

            // Runs last so the value already carries its Id and list membership when pictures are
            // attached to its Bilder list.
            TEigenschaftWertPict.AddImages(unicorn, wawi, shop, eigenschaftBase, ew);
            
            return ew;
        }

        /// <summary>
        /// Lighter version of ConvertWithImage: same names, price, weight and sort, but no Id, no
        /// base, no list registration and no pictures.
        /// </summary>
        public Draderel.Interface.Eigenschaftswert Convert(DatabaseConnector wawi) {

            
            var vals = wawi.Database.GetValues("SELECT cName FROM teigenschaftwertsprache WHERE kEigenschaftWert={0}",this.Id);
            String name = "";
            string[] werte = new string[vals.Count];
            for(var i=0;i<vals.Count;i++){
                if(i == 0)
                    name = (String)vals[i][0];
                werte[i] = (String)vals[i][0];
            }

            return new Draderel.Interface.Eigenschaftswert
            {
                Wert = name,
                Wert_A2E = string.Join(",",werte),
                Aufpreis = this.Aufpreis,
                AufpreisTyp = this.AufpreisNetto.ToInt(),
                Gewicht = this.GewichtDiff,
                Sortierung = this.Sort
            };

        }

    }

    /// <summary>
    /// Row of teigenschaftwertpict linking one teigenschaftwert to a picture number for a platform
    /// and shop.
    /// </summary>
    public sealed class TEigenschaftWertPict : WawiTable {
        public override string TableName { get { return "teigenschaftwertpict"; } }
        public int EigenschaftWert { get; set; }
        public int Bild { get; set; }
        public byte Inet { get; set; }
        public int Plattform { get; set; }
        public int Shop { get; set; }

        protected override void RegisterColumns() {

            RegisterColumn("kEigenschaftWert", "EigenschaftWert", CKFlags.NotNull, (x, v) => x.EigenschaftWert = v.ToInt(-1));
            // Column names differ from property names here: nNr is stored in Bild and nIstVater in
            // Inet, cast to byte.
            RegisterColumn("nNr", "Bild", CKFlags.NotNull, (x, v) => x.Bild = v.ToInt(1));
            RegisterColumn("nIstVater", "Inet", CKFlags.NotNull, (x, v) => x.Inet = (byte)v.ToInt(0));
            RegisterColumn("kPlattform", "Plattform", CKFlags.NotNull, (x, v) => x.Plattform = v.ToInt(1));
            RegisterColumn("kShop", "Shop", CKFlags.NotNull, (x, v) => x.Shop = v.ToInt(1));
            
        }

        /// <summary>
        /// Two passes over the picture rows of one value. The first keeps rows whose platform is
        /// named "Shop" and whose Wawi shop name equals shop.Name, calls ProcessImage for them and
        /// numbers them in order found. The second turns each kept row whose numbered .jpg exists
        /// in shop.PictureDirectory into a UMediaFile on eigenschaftswert.Bilder.
        /// </summary>
        public static void AddImages(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, EigenschaftBase eigenschaftBase, Eigenschaftswert eigenschaftswert) {

            Draderel.Common.Database.Unicorn.UMediaFile imgNew;
            
            Common.Database.DataStore<TEigenschaftWertPict> pictStore = TestConnect.GetStore<TEigenschaftWertPict>(wawi);
            // The Id is concatenated straight into the WHERE clause.
            var ew_bilder = pictStore.Find("WHERE kEigenschaftWert="+eigenschaftswert.Id);

            // Maps a picture number (Bild) to its 0-based position among the kept rows; the
            // position becomes both the file name and the sort order.
            var _sortOrder = new Dictionary<int, int>();
            foreach (var ew_pict in ew_bilder) {
                
                DataStore<TPlattform> plattformStore = TestConnect.GetStore<TPlattform>(wawi);
                // Platform and shop are looked up again for every picture row. Only the first
                // result of each lookup is compared.
                var plattform = plattformStore.Find("WHERE kPlattform=" + ew_pict.Plattform);
                DataStore<TShop> shopStore = TestConnect.GetStore<TShop>(wawi);
                var wawiShop = shopStore.Find("WHERE kShop="+ew_pict.Shop);
                if(plattform[0].Name == "Shop" && wawiShop[0].Name == shop.Name){
                    
                    string image_data;
                    // Only image_data is captured from ProcessImage; the first out value is
                    // discarded.
                    ProcessImage(ew_pict.Bild, out _, out image_data);
                    // Dictionary.Add throws on a duplicate key, so a Bild number may appear only
                    // once among the kept rows.
                    _sortOrder.Add(ew_pict.Bild, _sortOrder.Count);
                    
                }

            }

            // Second pass over the same rows; rows filtered out above have no entry and are
            // skipped.
            foreach (var image in ew_bilder) {
             
                if (!_sortOrder.ContainsKey(image.Bild)) continue;

                // Example: kept rows with Bild 3 then Bild 1 give {3:0, 1:1}, so the files looked
                // for are "0.jpg" and "1.jpg" in the shop's picture directory.
                string target = Path.Combine(shop.PictureDirectory, _sortOrder[image.Bild] + ".jpg");
                // A kept picture whose file is missing is silently left out, while the remaining
                // pictures keep their numbers.
                if (!File.Exists(target))
                    continue;

                // A new UMediaFile is created for each picture; the variable declared above is
                // only reused as a holder.
                imgNew = new UMediaFile(shop);
                imgNew.MediaID_Creator = -1;
                imgNew.Name = _sortOrder[image.Bild].ToString();
                imgNew.MIMEType = "image/jpeg";
                imgNew.File = target;
                imgNew.Information = "Bild aus Wawi, nicht von Unicorn!";
                imgNew.SortOrder = _sortOrder[image.Bild];

                eigenschaftswert.Bilder.Add(imgNew);

            }

        }

    }

    /// <summary>
    /// Language row for teigenschaftwert, read by both TEigenschaftwert conversions through raw SQL
    /// on the same table.
    /// </summary>
    public sealed class TEigenschaftWertSprache : WawiTable {
        public override string TableName { get { return "teigenschaftwertsprache"; } }
        public override bool HasId { get { return true; } }
        public int EigenschaftWert { get; set; }
        public int Sprache { get; set; }
        public string Name { get; set; }

        protected override void RegisterColumns() {

            RegisterColumn("kEigenschaftWert", "EigenschaftWert", CKFlags.NotNull, (x, v) => x.EigenschaftWert = v.ToInt(-1));
            RegisterColumn("kSprache", "Sprache", CKFlags.NotNull, (x, v) => x.Sprache = v.ToInt(-1));
            RegisterColumn("cName", "Name", CKFlags.NotNull, (x, v) => x.Name = v);

        }
    }

    /// <summary>
    /// Row of tfirma. It is only mapped column by column; no conversion is defined for it.
    /// </summary>
    public sealed class TFirma : WawiTable {
        public override string TableName { get { return "tfirma"; } }
        public string Name { get; set; }
        public string Unternehmer { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string WWW { get; set; }
        public string BLZ { get; set; }
        public string KontoNr { get; set; }
        public string Bank { get; set; }
        public string SteuerNr { get; set; }
        public string Inet { get; set; }
        public string IntrashipKdNr { get; set; }
        public string UPSKdNr { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string KopfGrafik { get; set; }
        public string Fusszeile { get; set; }
        public string KontoInhaber { get; set; }
        public string Aktiv { get; set; }
        public string GlaeubigerID { get; set; }
        public string LandISO { get; set; }

        protected override void RegisterColumns() {

            RegisterColumn("cName", "Name", CKFlags.NotNull, (x, v) => x.Name = v);
            RegisterColumn("cUnternehmer", "Unternehmer", CKFlags.NotNull, (x, v) => x.Unternehmer = v);
            RegisterColumn("cStrasse", "Strasse", CKFlags.NotNull, (x, v) => x.Strasse = v);
            RegisterColumn("cPLZ", "PLZ", CKFlags.NotNull, (x, v) => x.PLZ = v);
            RegisterColumn("cOrt", "Ort", CKFlags.NotNull, (x, v) => x.Ort = v);
            RegisterColumn("cLand", "Land", CKFlags.NotNull, (x, v) => x.Land = v);
            RegisterColumn("cTel", "Tel", CKFlags.NotNull, (x, v) => x.Tel = v);
            RegisterColumn("cFax", "Fax", CKFlags.NotNull, (x, v) => x.Fax = v);
            RegisterColumn("cEMail", "EMail", CKFlags.NotNull, (x, v) => x.EMail = v);
            RegisterColumn("cWWW", "WWW", CKFlags.NotNull, (x, v) => x.WWW = v);
            RegisterColumn("cBLZ", "BLZ", CKFlags.NotNull, (x, v) => x.BLZ = v);
            RegisterColumn("cKontoNr", "KontoNr", CKFlags.NotNull, (x, v) => x.KontoNr = v);
            RegisterColumn("cBank", "Bank", CKFlags.NotNull, (x, v) => x.Bank = v);
            RegisterColumn("cSteuerNr", "SteuerNr", CKFlags.NotNull, (x, v) => x.SteuerNr = v);
            RegisterColumn("cInet", "Inet", CKFlags.NotNull, (x, v) => x.Inet = v);
            RegisterColumn("cIntrashipKdNr", "IntrashipKdNr", CKFlags.NotNull, (x, v) => x.IntrashipKdNr = v);
            RegisterColumn("cUPSKdNr", "UPSKdNr", CKFlags.NotNull, (x, v) => x.UPSKdNr = v);
            RegisterColumn("cIBAN", "IBAN", CKFlags.NotNull, (x, v) => x.IBAN = v);
            RegisterColumn("cBIC", "BIC", CKFlags.NotNull, (x, v) => x.BIC = v);
            RegisterColumn("cKopfGrafik", "KopfGrafik", CKFlags.NotNull, (x, v) => x.KopfGrafik = v);
            RegisterColumn("cFusszeile", "Fusszeile", CKFlags.NotNull, (x, v) => x.Fusszeile = v);
            RegisterColumn("cKontoInhaber", "KontoInhaber", CKFlags.NotNull, (x, v) => x.KontoInhaber = v);
            RegisterColumn("cAktiv", "Aktiv", CKFlags.NotNull, (x, v) => x.Aktiv = v);
            RegisterColumn("cGlaeubigerID", "GlaeubigerID", CKFlags.NotNull, (x, v) => x.GlaeubigerID = v);
            RegisterColumn("cLandISO", "LandISO", CKFlags.NotNull, (x, v) => x.LandISO = v);
            
        }

    }

    /// <summary>
    /// Row of thersteller that can be fetched by name or key and converted into a Hersteller.
    /// </summary>
    public sealed class THersteller : WawiTable, ITransformable<Hersteller> {
        public override string TableName { get { return "thersteller"; } }
        public string Name { get; set; }
        public string Homepage { get; set; }
        public int Sort { get; set; }
        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string Beschreibung { get; set; }

        protected override void RegisterColumns() {

            RegisterColumn("cName", "Name", CKFlags.NotNull, (x, v) => x.Name = v);
            RegisterColumn("cHomepage", "Homepage", CKFlags.NotNull, (x, v) => x.Homepage = v);
            RegisterColumn("nSortNr", "Sort", CKFlags.NotNull, (x, v) => x.Sort = v.ToInt(-1));
            RegisterColumn("cMetaTitle", "MetaTitle", CKFlags.NotNull, (x, v) => x.MetaTitle = v);
            RegisterColumn("cMetaKeywords", "MetaKeywords", CKFlags.NotNull, (x, v) => x.MetaKeywords = v);
            RegisterColumn("cMetaDescription", "MetaDescription", CKFlags.NotNull, (x, v) => x.MetaDescription = v);
            RegisterColumn("cBeschreibung", "Beschreibung", CKFlags.NotNull, (x, v) => x.Beschreibung = v);
            
        }

        /// <summary>
        /// Returns the first row whose cName equals name, converted. Returns null when no row
        /// matches, through the ?. operator.
        /// </summary>
        public static Hersteller GetHersteller(DatabaseConnector wawi, string name) {

            DataStore<THersteller> store = TestConnect.GetStore<THersteller>(wawi);
            return store.FirstOrDefault("WHERE cName={0}", name)?.Convert();

        }

        /// <summary>
        /// Same as the name lookup but keyed on kHersteller; null when no row has that key.
        /// </summary>
        public static Hersteller GetHersteller(DatabaseConnector wawi, int id) {

            DataStore<THersteller> store = TestConnect.GetStore<THersteller>(wawi);
            return store.FirstOrDefault("WHERE kHersteller = {0}", id)?.Convert();

        }

        /// <summary>
        /// Copies only the text fields into a new Hersteller; Sort stays on the row.
        /// </summary>
        public Hersteller Convert() {

            Hersteller hersteller = new Hersteller();

            hersteller.Name = this.Name;
            hersteller.Homepage = this.Homepage;
            hersteller.MetaTitle = this.MetaTitle;
            hersteller.MetaKeywords = this.MetaKeywords;
            hersteller.MetaDescription = this.MetaDescription;
            hersteller.Beschreibung = this.Beschreibung;
            
            return hersteller;
        }
    }


}
