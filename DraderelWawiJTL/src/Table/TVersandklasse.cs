/*
 * Maps the tVersandklasse table of shipping classes and, through ITransformable, converts a row
 * into the exchange type Versandklasse.
 */
using System.Diagnostics.CodeAnalysis;
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    [SuppressMessage("ReSharper", "ArrangeRedundantParentheses")]
    [Table("tVersandklasse")]
    public sealed class TVersandklasse : WawiTable, ITransformable<Versandklasse>
    {
        #region description of table

        [TableColumn("kVersandklasse", SqlServerTypes.VarChar, 10, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("cName", SqlServerTypes.VarChar, 255, false)]
        public override string TableName => "tVersandklasse";

        #endregion

        #region Columns

        #region kVersandklasse
        #endregion

        #region cName
        public string Name { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TVersandklasseColumn.Id);
            RegisterColumn(TVersandklasseColumn.Name);
        }

        #endregion

        #region methods

        /// <summary>
        /// The table key reaches the result only as ExternalId, converted to a string, while the
        /// result's own Id is set to 0. Name fills both Name and Description. System.Convert is
        /// written out in full because inside this class the bare name Convert binds to this
        /// method.
        /// </summary>
        public Versandklasse Convert()
        {
            return new Versandklasse
            {
                Description = Name,
                ExternalId = System.Convert.ToString(Id),
                Id = 0,
                Name = Name
            };
        }

        #endregion
    }
}
