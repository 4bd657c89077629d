namespace Draderel.Wawi.CYLATRO.Table
{
    using System.Collections.Generic;
    using Draderel.Common.Database;
    using Draderel.Common.Database.Unicorn;
    using Draderel.Common.Log;
    using Draderel.Common.Util;

    // Language Representation Media File CYLATRO
    public sealed class TMedienDateiSprache : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "tMedienDateiSprache";
            }
        }

        public override bool HasId
        {
            get
            {
                return true;
            }
        }

        public int MedienDatei { get; set; }

        public int Sprache { get; set; }

        public string Name { get; set; }

        public string Beschreibung { get; set; }

        protected override void RegisterColumns()
        {
            // The column names are listed in the same order as the properties above; keep both
            // lists aligned when adding a column.
            this.ColumnsList.Add("kMedienDatei");
            this.ColumnsList.Add("kSprache");
            this.ColumnsList.Add("cName");
            this.ColumnsList.Add("cBeschreibung");
        }

        /// <summary>
        /// Returns the language of the given media file.
        /// When none is in the database, a new one will be added
        /// using the name saved in Unicorn.
        /// When the associated language can't be retrieved,
        /// eg. KShop is the foreign shop, null will be returned.
        /// Relation: Language - ShopLanguage - MediaFile.
        /// </summary>
        public static TMedienDateiSprache GetLanguage(
            DatabaseConnector wawi,
            DatabaseConnector unicorn,
            UShop shop,
            TMedienDatei tMedienDatei)
        {
            // The file's id and shop id form the lookup key, and the shop's language supplies the
            // name for a new row.
            var fKMedienDatei = tMedienDatei.Id;
            var fKShop = tMedienDatei.MediaFileShopId;
            var foreignLanguage =
                tMedienDatei.MediaShopLanguage.Language;

            var dictCriteria = new Dictionary<string, string>();
            dictCriteria.Add("kShop", fKShop.ToString());
            dictCriteria.Add("kMedienDatei", fKMedienDatei.ToString());

            // A negative result means no matching row, which triggers the insert below.
            var kMedienDateiSprache = wawi.GetIntByCriteria(
                "kMedienDateiSprache",
                "tMedienDateiSprache",
                StringUtil.BuildCriteria(dictCriteria));

            // New language, store it
            if (kMedienDateiSprache < 0)
            {
                var tMedienDateiSprache = new TMedienDateiSprache();
                tMedienDateiSprache.MedienDatei = fKMedienDatei;
                tMedienDateiSprache.Sprache = shop.Language;
                // Prefers the localized language name and falls back to the title when there is
                // none.
                tMedienDateiSprache.Name =
                    foreignLanguage.LocalizedName != null ?
                        foreignLanguage.LocalizedName.Name :
                        foreignLanguage.Title;
                // The insert's returned id replaces the negative lookup result, so the final read
                // always uses a real row id.
                kMedienDateiSprache = wawi.InsertAndGetId(tMedienDateiSprache);
            }
            
            // The row is always read back from the database, whether it was found or just
            // inserted, so callers get its stored values.
            return new TMedienDateiSprache().GetById(wawi, kMedienDateiSprache);
        }
    }
}
