using System.Collections.Generic;
using System.Linq;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Maps one row of dbo.tartikelattribut, a name/value pair attached to an item by kArtikel.
	/// </summary>
	public sealed class TArtikelAttribute : WawiTable
	{
		public override string TableName => "dbo.tartikelattribut";

		public int Artikel { get; set; }
		public string Name { get; set; }
		public string Value { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "kArtikel"));
			this.RegisterColumn(() => Name, new QColumn("cName      ", "cName"));
			this.RegisterColumn(() => Value, new QColumn("cWert      ", "cWert"));
		}

		/// <summary>
		/// The item's attributes for the marketplace, as name/value pairs: those whose name starts
		/// with the prefix that the marketplace's mapping gives, named without it (as
		/// TKategorieAttribute does for categories). Empty when the marketplace has no mapping.
		/// </summary>
		public static Dictionary<string, string> GetAttributes(DatabaseConnector wawi, Interface.Marketplaces marketplace, long artikelId)
		{
			var result = new Dictionary<string, string>();
			KategorieAttributeMapping mapping = wawi.Query<KategorieAttributeMapping>(q => q[nameof(KategorieAttributeMapping.Marketplace)] == (int)marketplace).FirstOrDefault();
			if (mapping == null)
				return result;
			foreach (TArtikelAttribute attribute in wawi.Query<TArtikelAttribute>(q => q[nameof(Artikel)] == artikelId))
				if (attribute.Name.StartsWith(mapping.Prefix))
					result[attribute.Name.Substring(mapping.Prefix.Length)] = attribute.Value;
			return result;
		}
	}
}
