using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Draderel.Common.Database;

namespace Draderel.Wawi.CYLATRO.Table
{
    /// <summary>
    /// Base of the CYLATRO tables: RegisterColumns lists the column names in ColumnsList in the order of the
    /// class's properties, so the n-th column maps to the n-th property.
    /// </summary>
    public abstract class WawiTable : TableObject
    {
        private ColumnList columnsList;

        protected ColumnList ColumnsList => columnsList ?? (columnsList = new ColumnList(this));

        public class ColumnList : List<string>
        {
            private readonly WawiTable owner;

            public ColumnList(WawiTable owner)
            {
                this.owner = owner;
            }

            public new void Add(string column)
            {
                var properties = owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanRead && p.CanWrite).ToList();
                var property = properties[Count];
                base.Add(column);
                owner.MapColumn(column, property.PropertyType, () => property.GetValue(owner),
                    v => property.SetValue(owner, ChangeType(v, property.PropertyType)));
            }
        }
    }

    /// <summary>A media file of a shop and the language it is shown in.</summary>
    public sealed class TMedienDatei : WawiTable
    {
        public override string TableName => "tMedienDatei";

        public int MediaFileShopId { get; set; }

        public MediaShopLanguage MediaShopLanguage { get; set; } = new MediaShopLanguage();

        protected override void RegisterColumns()
        {
            ColumnsList.Add("kShop");
        }
    }

    public class MediaShopLanguage
    {
        public MediaLanguage Language { get; set; } = new MediaLanguage();
    }

    public class MediaLanguage
    {
        public LocalizedName LocalizedName { get; set; }

        public string Title { get; set; }
    }

    public class LocalizedName
    {
        public string Name { get; set; }
    }
}
