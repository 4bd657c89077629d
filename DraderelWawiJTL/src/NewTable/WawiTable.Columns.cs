namespace Draderel.Wawi.JTL.NewTable
{
    public abstract partial class WawiTable
    {
        /// <summary>A column kept in the row's value store, read and written as its type.</summary>
        protected void Add(NewColumn.WawiColumn column) => MapStored(column.Column, column.Type);

        /// <summary>
        /// What a TableColumn says of its column, in MySQL terms; combined with +. Nested here so that it
        /// wins over members of the base class with the same name.
        /// </summary>
        protected static class Column
        {
            public const string Id = " AUTO_INCREMENT";
            public const string Key = " KEY";
            public const string Unsigned = " UNSIGNED";
            public const string NotNull = " NOT NULL";
            public const string Default0 = " DEFAULT 0";
            public const string Description = " COMMENT";
            public const string VarChar = " VARCHAR(255)";
            public const string Varchar50 = " VARCHAR(50)";
            public const string Boolean = " TINYINT(1)";
            public const string TinyInt = " TINYINT";
            public const string Int = " INT";
        }
    }
}
