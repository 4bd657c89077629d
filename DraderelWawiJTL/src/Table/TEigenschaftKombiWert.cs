/*
 * Describes a table for the WawiTable base, named after the class, whose RegisterColumns binds
 * three properties to column names; unlike TBestellStueckliste it leaves HasId as the base defines
 * it.
 */
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Common.Helper;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TEigenschaftKombiWert : WawiTable
    {
        public override string TableName => nameof(TEigenschaftKombiWert);

        /// <summary>
        /// Held as a string, unlike the two int ids below, and bound to the kEigenschaftKombi
        /// column.
        /// </summary>
        public string EigenschaftKombi { get; set; }

        /// <summary>
        /// Eigenschaft id
        /// </summary>
        public int Eigenschaft { get; set; }

        /// <summary>
        /// kEigenschaftWert (property value) id
        /// </summary>
        public int EigenschaftWert { get; set; }


        protected override void RegisterColumns()
        {
            Column("kEigenschaftKombi").As(() => EigenschaftKombi);
            Column("kEigenschaft").As(() => Eigenschaft);
            Column("kEigenschaftWert").As(() => EigenschaftWert);
        }
    }
}
