using Draderel.Common.Exchange;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>A carrier of the Wawi, as a shipping method names it (TVersandart.GetLogistiker).</summary>
    public sealed partial class TLogistik : ILogistiker
    {
    }

    public sealed partial class TVersandart
    {
        /// <summary>The properties whose column RegisterColumns registers under another name: mapped to that column.</summary>
        protected override void ColumnsRegistered()
        {
            MapTo("fPreis", nameof(Price));
            MapTo("cDruckname", nameof(DruckText));
            MapTo("fVersandkostenfreiAb", nameof(VKFreiAB));
            MapTo("cTextAufAuftrag", nameof(AuftragsText));
            MapTo("cTrackingIdentCodeRegEx", nameof(TrackingIDRegex));
            MapTo("nTrackingIdentCodeVon", nameof(TrackingIDVon));
            MapTo("nTrackingIdentCodeBis", nameof(TrackingIDBis));
            MapTo("cTrackingURL", nameof(TrackingUrlTemplate));
            MapTo("kVersanddatenablageExport", nameof(VersanddatenExportVorlage));
            MapTo("kVersanddatenablageImport", nameof(VersanddatenImportVorlage));
            // a number of its own, not the name (cName) that its name without the prefix would give
            MapStored("nName", typeof(int));
        }

        private void MapTo(string column, string property)
        {
            var info = GetType().GetProperty(property);
            MapColumn(column, info.PropertyType, () => info.GetValue(this), v => info.SetValue(this, v));
        }
    }
}
