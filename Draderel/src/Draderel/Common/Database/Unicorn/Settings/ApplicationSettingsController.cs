/*
 * Reads and writes the application settings. Get maps the first row of applicationsettings onto
 * ApplicationSettings, and each Update method writes one integer column through the shared Update
 * helper.
 */
using System.Collections.Generic;
using System.Linq;

namespace Draderel.Common.Database.Unicorn.Settings
{
    /// <summary>The application settings (the one row of applicationsettings).</summary>
    public class ApplicationSettings
    {
        public string MailWarningMail { get; set; }

        public int PingProblemCounter { get; set; }

        public int FirewallProblemCounter { get; set; }

        public int ClrProblemCounter { get; set; }
    }

    public class ApplicationSettingsController : UnicornController
    {
        /// <summary>
        /// Null when the table has no row.
        /// </summary>
        public ApplicationSettings Get() => Unicorn.Read<ApplicationSettings>("SELECT * FROM applicationsettings LIMIT 1").FirstOrDefault();

        public void UpdatePingProblem(ApplicationSettings settings) => Update("PingProblemCounter", settings.PingProblemCounter);

        public void UpdateFirewallProblem(ApplicationSettings settings) => Update("FirewallProblemCounter", settings.FirewallProblemCounter);

        public void UpdateClrProblemCounter(ApplicationSettings settings) => Update("ClrProblemCounter", settings.ClrProblemCounter);

        public void UpdateRunnerActive(ApplicationSettings settings, int runnerActive) => Update("RunnerActive", runnerActive);

        public void UpdateCoreLutzMode(ApplicationSettings settings, int coreLutzMode) => Update("CoreLutzMode", coreLutzMode);

        private void Update(string column, int value)
        {
            // The statement has no WHERE, so it sets the column in every row of the table. The
            // column name is spliced into the SQL and comes only from this class's methods, while
            // the value is a parameter.
            Unicorn.Execute($"UPDATE applicationsettings SET {column} = @value", new Dictionary<string, object> { { "value", value } });
        }
    }
}
