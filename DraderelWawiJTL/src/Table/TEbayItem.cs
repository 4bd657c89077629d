/*
 * Maps an eBay item row to its primary category id and WawiID; the second column name comes from
 * nameof, so it follows the property name.
 */
namespace Draderel.Wawi.JTL.Table {
    public sealed class TEbayItem : WawiTable {
		public override string TableName {
			get;
		}

		public long PrimaryCategoryId {
			get;
			set;
		}

		public long WawiID {
			get;
			set;
		}

		protected override void RegisterColumns() {
			Register("PrimaryCategoryId", c => PrimaryCategoryId = c, () => PrimaryCategoryId);
			Register(nameof(WawiID), c => WawiID = c, () => WawiID);
		}
	}
}
