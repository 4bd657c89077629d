using System.Collections.Generic;
using System.Data;
using Draderel.Common.Database.General;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Database.Unicorn.Settings;

namespace Draderel.Common.Database
{
    /// <summary>The controllers of the Unicorn database (the product's own), each working on this connection.</summary>
    public partial class DatabaseConnector
    {
        public ApplicationSettingsController ApplicationSettingsController => new ApplicationSettingsController { Unicorn = this };

        public ProcessController ProcessController => new ProcessController { Unicorn = this };

        public ShopController ShopController => new ShopController { Unicorn = this };

        public ShopSettingsController ShopSettingsController => new ShopSettingsController { Unicorn = this };

        public WawiShopController WawiShopController => new WawiShopController { Unicorn = this };

        /// <summary>The rows of the query (SQL with @name values), each column into the settable property of its name.</summary>
        public List<T> Read<T>(string sql, Dictionary<string, object> values = null) where T : new()
        {
            var rows = new List<T>();
            foreach (DataRow row in ReadTable(sql, values).Rows)
            {
                var item = new T();
                foreach (DataColumn column in row.Table.Columns)
                {
                    var property = typeof(T).GetProperty(column.ColumnName);
                    if (property != null && property.CanWrite)
                    {
                        property.SetValue(item, TableObject.ChangeType(row[column], property.PropertyType));
                    }
                }
                rows.Add(item);
            }
            return rows;
        }
    }

    /// <summary>A controller of the Unicorn database: the statements of one table, run on its connection.</summary>
    public abstract class UnicornController
    {
        public DatabaseConnector Unicorn { get; set; }
    }
}
