/*
 * Maps rows of the Wawi table tPlattform to objects holding a platform's text id, name, integer
 * Inet value and three-character currency.
 */
using JetBrains.Annotations;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    ///     Plattform
    /// </summary>
    public sealed class TPlattform : WawiTable
    {
        /// <summary>
        /// Table that rows of this type are read from and written to.
        /// </summary>
        public override string TableName => "tPlattform";

        /// <summary>Len=255</summary>
        [CanBeNull]
        public string CID { get; set; }

        /// <summary>Len=255</summary>
        [CanBeNull]
        public string Name { get; set; }

        /// <summary>Default=20170326</summary>
        public int Inet { get; set; }

        /// <summary>Len=3</summary>
        [CanBeNull]
        public string Waehrung { get; set; }

        protected override void RegisterColumns()
        {
        }
    }
}
