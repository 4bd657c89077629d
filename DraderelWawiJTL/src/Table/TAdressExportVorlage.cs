using System.IO;
using System.Xml.Serialization;
using Draderel.Common.Data;
using Draderel.Common.Database;
using Draderel.Common.Logging;
using Draderel.Common.Logging.Builder;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.Table
{
    public sealed partial class TAdressExportVorlage : WawiTable
    {
        /// <summary>
        /// TableName names the external table the columns below map to.
        /// </summary>
        public override string TableName => "tAddressExportTemplate";
        
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Beschreibung
        /// </summary>
        public string Beschreibung { get; set; }

        /// <summary>
        /// Standard
        /// </summary>
        public long Standard { get; set; }

        /// <summary>
        /// Erstellt
        /// </summary>
        public string Erstellt { get; set; }

        /// <summary>
        /// Trennzeichen
        /// </summary>
        public string Trennzeichen { get; set; }

        /// <summary>
        /// Komma
        /// </summary>
        public string Komma { get; set; }

        /// <summary>
        /// Kopfzeile
        /// </summary>
        public long Kopfzeile { get; set; }

        /// <summary>
        /// Pfad
        /// </summary>
        public string Pfad { get; set; }

        /// <summary>
        /// Zusatzzeile
        /// </summary>
        public long Zusatzzeile { get; set; }

        /// <summary>
        /// Column names, flags and lengths must match the external schema exactly. The trailing 255
        /// is the column length the mapper uses for each text column.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn("cName", ColumnFlag.VarChar, () => Name, val => Name = val, 255);
            AddColumn("cBeschreibung", ColumnFlag.VarChar, () => Beschreibung, val => Beschreibung = val, 255);
            AddColumn("nStandard", ColumnFlag.Int, () => Standard, val => Standard = val);
            // The creation date is kept as text, so the string is written as given and no date
            // conversion happens here.
            AddColumn("dErstellt", ColumnFlag.Text, () => Erstellt, val => Erstellt = val, 255);
            AddColumn("cTrennzeichen", ColumnFlag.VarChar, () => Trennzeichen, val => Trennzeichen = val, 255);
            AddColumn("cKomma", ColumnFlag.VarChar, () => Komma, val => Komma = val, 255);
            AddColumn("nKopf", ColumnFlag.Int, () => Kopfzeile, val => Kopfzeile = val);
            AddColumn("cPfad", ColumnFlag.VarChar, () => Pfad, val => Pfad = val, 255);
            AddColumn("nZusatz", ColumnFlag.Int, () => Zusatzzeile, val => Zusatzzeile = val);
        }

        /// <summary>
        /// Wawi Standardpfad für Exporte.
        /// </summary>
        public static string WawiExportDirectory
        {
            // The path is rebuilt on every read, so a changed documents folder is picked up
            // without a restart.
            get
            {
                var myDocuments = NativeDllLoader.FindMyDocumentsDirectory();
                // The folder names must match what the merchandise system itself uses, or the
                // exported file lands where it never looks.
                var wawiData = Path.Combine(myDocuments, "JTL-Software",
                    // Hard Coded folder name from Wawi
                    "JTL-Wawi");
                return Path.Combine(wawiData, "Temp");
            }
        }

        /// <summary>
        /// IsVorlageNeedToAdd recognises the template by the substring "Unicorn-Adressen", so
        /// renaming this file without updating that check would add a duplicate template on every
        /// run.
        /// </summary>
        public static string WawiExportFilename => "Unicorn-Adressen.csv";

        public static string WawiExportPfad => Path.Combine(WawiExportDirectory, WawiExportFilename);

        /// <summary>
        /// Prüft ob bereits eine Exportvorlage hinzugefügt wurde. Funktion, die eine Dateinamensreferenz in der WAWI kreiert.
        /// </summary>
        public static bool IsVorlageNeedToAdd(DatabaseConnector wawi)
        {
            // Every template is read, because the own template is found only by its path and not
            // by its id.
            using (var cmd = wawi.CreateQuery("SELECT `kAddressExportTemplate`, `cPfad` FROM `tAddressExportTemplate`"))
            {
                foreach (var row in cmd.Result)
                {
                    // The direct cast throws if kAddressExportTemplate is not an int; a template
                    // without a path (null cPfad) counts as an empty path.
                    int id = (int)row["kAddressExportTemplate"];
                    var path = row["cPfad"] as string ?? "";

                    // A substring match means any template whose path contains this text,
                    // including one set up by hand, counts as already present.
                    if (!path.Contains("Unicorn-Adressen"))
                        continue;

                    _Log.Verbose($"Exportvorlage existiert (kAddressExportTemplate: {id})!");
                    _Log.Info("Wawi AdressenExport Vorlage existiert, kreiere Dateinamensreferenz");
                    return false;
                }
            }

            // With no rows, or no matching path, the template is reported as missing.
            return true;
        }

        /// <summary>
        /// Fügt dem Wawi zum Exportieren der Adressen einen Exportvorlage hinzu. Sorgt dafür, dass die entsprechenden Felder ausgewählt sind.
        /// </summary>
        public static long AddVorlage(DatabaseConnector wawi)
        {
            // Returning 0 means no new template was added; callers cannot tell this apart from an
            // id of 0.
            if (!IsVorlageNeedToAdd(wawi))
                return 0;

            long id = 0;

            // The template and its relations are saved in one transaction, so a failure in
            // CreateRelations does not leave a template without selected fields.
            wawi.RunInTransaction(() =>
            {
                // Exporttemplate Table erzeugen.
                var template = CreateTAddressExportTemplate();
                wawi.Save(template);

                // The id is read after Save, which is where it gets assigned; the relations need
                // it as a foreign key.
                id = template.Id;
                CreateRelations(wawi, template.Id);
            });

            _Log.Info("Wawi AdressenExport Vorlage hinzugefügt!");
            return id;
        }
    }
}
