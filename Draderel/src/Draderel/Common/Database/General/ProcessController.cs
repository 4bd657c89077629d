/*
 * Records the program's events in the process table and the last service state of each application
 * and machine in processinformation. AddProcess inserts an event's type and its data as text, then
 * returns a DatabaseProcess carrying the new row's id. That id is what UpdateState later takes to
 * set the row's State. Every statement runs through the Unicorn connector the controller was
 * created with.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Draderel.Common.Database.General
{
    public enum DatabaseProcessTypes
    {
        UNHANDLED_EXCEPTION,
        CORE_FOREACH_SHOP,
        CORE_FOREACH_SHOP_STOPPED_EXECUTION,
        CORE_FOREACH_SHOP_FAILURE,
        CORE_FOREACH_SHOP_FINISHED,
        CORE_FOREACH_SHOP_FOREACH_OTHERS_FAILURE,
        STOP_WINDOWSSERVICE
    }

    public enum DatabaseProcessState
    {
        DONE
    }

    /// <summary>A row of the process table.</summary>
    public class DatabaseProcess
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// The processes of the program in the Unicorn database: what happened (type and data), and its state once handled;
    /// processinformation keeps the last service state of each program and machine.
    /// </summary>
    public class ProcessController : UnicornController
    {
        public DatabaseProcess AddProcess(DatabaseProcessTypes type, object data = null)
        {
            // The type is stored as the enum member's name, so renaming a member changes the text
            // written for new rows.
            var values = new Dictionary<string, object> { { "type", type.ToString() }, { "data", Describe(data) } };
            using (var command = Unicorn.CreateCommand("INSERT INTO process (Type, Data) VALUES (@type, @data)", values))
            {
                command.ExecuteNonQuery();
                // LastInsertedId is read from the same command right after the insert, giving the
                // id that UpdateState needs.
                return new DatabaseProcess { Id = command.LastInsertedId };
            }
        }

        /// <summary>The data as text; a list among its values (e.g. the shops' ids) with its items.</summary>
        private static string Describe(object data)
        {
            bool Listed(object value) => value is IEnumerable && !(value is string);
            // Null data gives no properties, so Any is false and the result is null.
            var properties = data?.GetType().GetProperties() ?? new System.Reflection.PropertyInfo[0];
            // A list value is written out item by item, e.g. new { Shops = new[] { 1, 2 }, Count =
            // 3 } becomes "{ Shops = [1, 2], Count = 3 }"; with no list among the values, ToString
            // is used as is.
            return properties.Any(p => Listed(p.GetValue(data)))
                ? "{ " + string.Join(", ", properties.Select(p => p.Name + " = " + (Listed(p.GetValue(data)) ? "[" + string.Join(", ", ((IEnumerable)p.GetValue(data)).Cast<object>()) + "]" : p.GetValue(data)))) + " }"
                : data?.ToString();
        }

        public void UpdateState(long id, DatabaseProcessState state)
        {
            Unicorn.Execute("UPDATE process SET State = @state WHERE Id = @id", new Dictionary<string, object> { { "state", state.ToString() }, { "id", id } });
        }

        public void UpdateProcessInformationByServiceState(string application, string hardwareHash, int serviceState, string information)
        {
            // On a duplicate key the existing row is updated instead, with its Updated time reset,
            // so each key keeps one row.
            Unicorn.Execute("INSERT INTO processinformation (Application, HardwareHash, ServiceState, Information) VALUES (@application, @hardwareHash, @serviceState, @information) " +
                            "ON DUPLICATE KEY UPDATE ServiceState = @serviceState, Information = @information, Updated = NOW()",
                new Dictionary<string, object> { { "application", application }, { "hardwareHash", hardwareHash }, { "serviceState", serviceState }, { "information", information } });
        }
    }
}
