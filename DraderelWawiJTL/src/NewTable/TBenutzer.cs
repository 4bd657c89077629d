/*
 * Holds one row's fields as typed properties on a sealed WawiTable subclass: mostly strings, plus
 * the int Firma and the nullable Guid Salt. It also declares two static helpers that take
 * DatabaseConnector arguments. The helpers and RegisterColumns have empty bodies, so every value a
 * TBenutzer carries comes only from whoever sets its properties.
 */
using System;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Wawi.JTL.NewColumn;
using Column = Draderel.Wawi.JTL.NewColumn.WawiColumn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBenutzer : WawiTable
    {
        #region Overrides of WawiTable

        public override string TableName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Declaring a static constructor, even an empty one, stops the type being marked
        /// beforefieldinit, so type initialization happens exactly on the first use of TBenutzer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBenutzer()
        {
        }

        #endregion

        #region Columns

        public string Login { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Passwort { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Firma { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Tel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string EMail { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Abteilung { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Fax { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Mobil { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Hinweis { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Salt is nullable, so a new instance starts with Salt null and HasValue false, while the
        /// int Firma starts at 0.
        /// </summary>
        public Guid? Salt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestoreUnicornBenutzerpass(DatabaseConnector wawi)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// The body returns default(TBenutzer), which is null for this class, so a caller must
        /// check the result before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TBenutzer GetOrCreateUnicornBenutzer(DatabaseConnector wawi, DatabaseConnector unicorn, UShop ushop)
        {
            return default(TBenutzer);
        }
        #endregion
    }
}
