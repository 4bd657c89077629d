/*
 * Records actions as rows of tLog. Write builds a TLog stamped with the current local time and the
 * user id from the connector's current data context, casts the given type and action enums to
 * their int codes and saves it. The helpers in the Standardmessages region only compose a German
 * message from an entity's ids and pass it to Write with a fixed type and action.
 */
using System;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    public sealed partial class TLog : WawiTable
    {
        public override string TableName => "tLog";
        public override bool HasId => true;

        public DateTime? Datum { get; set; }
        public int Benutzer { get; set; }
        public string Log { get; set; }
        public int Typ { get; set; }
        public int Vorgang { get; set; }

        protected override void RegisterColumns()
        {
            AddPrimaryColumn();
            // The timestamp is kept in a nullable VarChar column, so it is written as a string via
            // ToMySqlFormat and parsed back via ReadMySqlFormat; a null Datum is written as null
            // because of the ?. operator.
            AddColumn("dDatum", ColumnFlag.VarChar | ColumnFlag.Nullable, 255, () => Datum?.ToMySqlFormat(), val => Datum = val.ReadMySqlFormat());
            AddColumn("kBenutzer", ColumnFlag.Int, () => Benutzer, val => Benutzer = val);
            AddColumn("cLog", ColumnFlag.VarChar, 255, () => Log, val => Log = val);
            AddColumn("nTyp", ColumnFlag.Int, () => Typ, val => Typ = val);
            AddColumn("nVorgang", ColumnFlag.Int, () => Vorgang, val => Vorgang = val);
        }

        /// <summary>
        /// Each call saves one row at once through wawi.Save. Datum is DateTime.Now, so entries
        /// carry the local clock of the machine running this code, not the database server's.
        /// </summary>
        public static void Write(DatabaseConnector wawi , string message, TLog.LogType type, TLog.LogAction action)
        {
            var user = wawi.DataController.Current.UserId;
            var log = new TLog()
            {
                Datum = DateTime.Now,
                Benutzer = user,
                Log = message,
                Typ = (int) type,
                Vorgang = (int) action
            };

            wawi.Save(log);
        }

        #region Standardmessages

        /// <summary>
        /// For Sku A-1 and Id 7 the message reads "Artikel A-1 (ID 7) wurde von Unicorn geändert",
        /// then whatever BuildMessageTag makes of the annotation, then a final period; the other
        /// helpers follow the same pattern.
        /// </summary>
        public static void ArticleChanged(DatabaseConnector wawi, Artikel artikel, string annotation = null) => Write(wawi, $"Artikel {artikel.Sku} (ID {artikel.Id}) wurde von Unicorn geändert{BuildMessageTag(annotation)}."
            , LogType.Artikel, LogAction.Aktualisiert);

        public static void OrderAdded(DatabaseConnector wawi, Bestellung bestellung, string annotation = null) => Write(wawi, $"Bestellung {bestellung.ExternalOrderId} (ID {bestellung.OrderId}) wurde von Unicorn eingegangen{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Erstellt);

        public static void OrderChanged(DatabaseConnector wawi, Bestellung bestellung, string annotation = null) => Write(wawi, $"Bestellung {bestellung.ExternalOrderId} (ID {bestellung.OrderId}) wurde von Unicorn aktualisiert{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Aktualisiert);

        public static void OrderRollup(DatabaseConnector wawi, Bestellung bestellung, string annotation = null) => Write(wawi, $"Bestellung {bestellung.ExternalOrderId} (ID {bestellung.OrderId}) wurde von Unicorn abgerechnet{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Abgerechnet);

        public static void OrderSetPaid(DatabaseConnector wawi, Bestellung bestellung, string annotation = null) => Write(wawi, $"Bestellung {bestellung.ExternalOrderId} (ID {bestellung.OrderId}) wurde von Unicorn als bezahlt gekennzeichnet{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Bezahlt);

        public static void CustomerAdded(DatabaseConnector wawi, Kunde kunde, string annotation = null) => Write(wawi, $"Kunde {kunde.ExternalId} (ID {kunde.CustomerId}) wurde von Unicorn erstellt{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Erstellt);

        public static void CustomerChanged(DatabaseConnector wawi, Kunde kunde, string annotation = null) => Write(wawi, $"Kunde {kunde.ExternalId} (ID {kunde.CustomerId}) wurde von Unicorn aktualisiert{BuildMessageTag(annotation)}."
            , LogType.Bestellung, LogAction.Aktualisiert);

        #endregion
    }
}
