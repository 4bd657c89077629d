/*
 * Maps rows of the tText table onto a WawiTable subclass. The attributes on TableName describe the
 * columns, the properties hold one row's values, and RegisterColumns tells the base class which
 * columns it handles.
 */
using System;
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tText")]
    public sealed class TText : WawiTable
    {
        #region description of table

        /// <summary>
        /// cTyp and cAktiv are one-character nvarchar columns, so Type and Aktiv hold a
        /// single-letter code as a string rather than a bool or enum. nFontSize is a tinyint, which
        /// is why FontSize is a byte and stays within 0 to 255.
        /// </summary>
        [TableColumn("kText", SqlServerTypes.Int, true, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("cName", SqlServerTypes.NVarChar, 30, false)]
        [TableColumn("nFontSize", SqlServerTypes.TinyInt, 3, false)]
        [TableColumn("cFontName", SqlServerTypes.NVarChar, 50, false)]
        [TableColumn("cTyp", SqlServerTypes.NVarChar, 1, false)]
        [TableColumn("cAktiv", SqlServerTypes.NVarChar, 1, false)]
        public override string TableName => "tText";

        #endregion

        #region Columns

        #region kText
        #endregion

        #region cName
        public string Name { get; set; }
        #endregion

        #region cText
        public string Text { get; set; }
        #endregion

        #region nFontSize
        public byte FontSize { get; set; }
        #endregion

        #region cFontName
        public string FontName { get; set; }
        #endregion

        #region cTyp
        public string Type { get; set; }
        #endregion

        #region cAktiv
        public string Aktiv { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        /// <summary>
        /// The key column Id is registered first, followed by the value columns in the same order
        /// as the properties.
        /// </summary>
        protected override void RegisterColumns()
        {
            RegisterColumn(TTextColumn.Id);
            RegisterColumn(TTextColumn.Name);
            RegisterColumn(TTextColumn.Text);
            RegisterColumn(TTextColumn.FontSize);
            RegisterColumn(TTextColumn.FontName);
            RegisterColumn(TTextColumn.Type);
            RegisterColumn(TTextColumn.Aktiv);
        }

        #endregion
    }
}
