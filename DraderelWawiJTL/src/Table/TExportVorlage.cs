/*
 * Maps export template rows and manages the WMS order export template, which is identified by Type
 * 3. IsVorlageNeedToAdd searches for that template and, if it finds one, stores its id in the
 * export template setting. If the search returns true, AddVorlage inserts a template with fixed
 * values and stores the new id in the same way.
 */
using System.IO;
using Draderel.Common.Database;
using Draderel.Common.Extension;
using Draderel.Helper;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TExportVorlage : WawiTable
    {
        public override string TableName => "texportvorlage";
        public override bool AutoIncrement => true;
        public override bool UsePkProcedure => true;

        public long Type { get; set; }
        public string Name { get; set; }
        public string Beschreibung { get; set; }
        public string ContentXml { get; set; }
        public string FilenameTemplate { get; set; }
        public long ExistingFileAction { get; set; }
        
        protected override void RegisterColumns()
        {
            Add(nameof(Type), WawiTableColumnType.Long, " DEFAULT 0 NOT NULL", true);
            Add(nameof(Name), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci DEFAULT 'NULL' NOT NULL", true);
            Add(nameof(Beschreibung), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci DEFAULT 'NULL' NOT NULL", true);
            Add(nameof(ContentXml), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
            Add(nameof(FilenameTemplate), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci DEFAULT 'NULL' NOT NULL", true);
            Add(nameof(ExistingFileAction), WawiTableColumnType.Long, " DEFAULT 0 NOT NULL");
        }

        /// <summary>
        /// Joins the Wawi directory's absolute path with a fixed relative subfolder; the trailing
        /// backslash makes the result end in a separator.
        /// </summary>
        public static string WmsExportPfad => Path.Combine(Options.Options.WawiDirectory.AbsolutePath, @"CSVImport\WMSBestellImport\");
        
        /// <summary>
        /// Returns true only when no Type 3 row exists; otherwise it writes the found id to the
        /// setting as a side effect.
        /// </summary>
        public static bool IsVorlageNeedToAdd(DatabaseConnector wawi)
        {
            var entry = CreateNew<TExportVorlage>();
            SelectExecuteMethod.GetResult(wawi, entry.TableName, ColumnFilter(entry), "Type = 3", 0);

            if (!entry.HasId)
                return true;
            
            SetWmsExportXmlSetting(entry.Id);
            return false;
        }

        public static long AddVorlage(DatabaseConnector wawi)
        {
            var entry = CreateNew<TExportVorlage>();
            
            // Type 3 is the value IsVorlageNeedToAdd filters on, so later checks find this row and
            // return false.
            entry.Type = 3;
            entry.Name = Globals.WMSBestellimport;
            entry.Beschreibung = Globals.WMSBestellimportDescription;
            entry.ExistingFileAction = 1;
            entry.ContentXml = WmsBestellPosData.ExportXml;
            entry.FilenameTemplate = "wms_bestellungen_export_%s.csv";

            entry.Insert(wawi);
            // Runs after Insert so that the stored value is the id the insert left on entry.
            SetWmsExportXmlSetting(entry.Id);

            return entry.Id;
        }

        public static void SetWmsExportXmlSetting(long id)
        {
            var setting = Options.EntryHandling.GetEntry<Options.EntryData.OExportVorlage_XmlId>();
            setting.SetValue(id);
        }
    }
}
