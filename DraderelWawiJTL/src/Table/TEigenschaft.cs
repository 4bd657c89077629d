/*
 * Maps rows of an article property table onto typed properties through named columns, and turns a
 * row into an EigenschaftBase through the ITransformable contract.
 */
using System;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Common.Helper;
using Draderel.Common.Logging;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TEigenschaft : WawiTable, ITransformable<EigenschaftBase>
    {
        /// <summary>
        /// The mapped table name follows the class name through nameof.
        /// </summary>
        public override string TableName => nameof(TEigenschaft);
        public long Artikel { get; set; }
        public string Name { get; set; }
        public string Waehlbar { get; set; }
        public int Sort { get; set; }
        public string Typ { get; set; }
        public string Aktiv { get; set; }

        /// <summary>
        /// Binds each column name to its property; cWaehlbar and cAktiv are held as strings, not
        /// booleans.
        /// </summary>
        protected override void RegisterColumns()
        {
            Column("kArtikel").As(() => Artikel);
            Column("cName").As(() => Name);
            Column("cWaehlbar").As(() => Waehlbar);
            Column("nSort").As(() => Sort);
            Column("cTyp").As(() => Typ);
            Column("cAktiv").As(() => Aktiv);
        }

        /// <summary>
        /// Convert to Eigenschaft instance
        /// </summary>
        public EigenschaftBase Convert()
        {
            // Only Id and Name carry over, with Name becoming Bezeichnung; Artikel, Waehlbar,
            // Sort, Typ and Aktiv are not in the result.
            return new EigenschaftBase { Id = Id, Bezeichnung = Name };
        }
    }
}
