/*
 * Maps tTextattr rows to a WawiTable type. Each row pairs a kText key with a short cWert value,
 * and the key is registered before Value.
 */
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tTextattr")]
    public sealed class TTextattr : WawiTable
    {
        #region description of table

        [TableColumn("kText", SqlServerTypes.Int, true, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("cWert", SqlServerTypes.NVarChar, 10, false)]
        public override string TableName => "tTextattr";

        #endregion

        #region Columns

        #region kText
        #endregion

        #region cWert
        /// <summary>
        /// cWert is nvarchar(10), so the column holds at most ten characters.
        /// </summary>
        public string Value { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TTextattrColumn.Id);
            RegisterColumn(TTextattrColumn.Value);
        }

        #endregion
    }
}
