using Draderel.Common.Database;

namespace Draderel.Licence
{
    public static class LicenceTaskfilter
    {
        /// <summary>The licence holder's mail address from the licence database ("" when it names none).</summary>
        public static string Check(DatabaseConnector licence) => licence.Scalar("SELECT Mail FROM licence ORDER BY Id LIMIT 1") as string ?? "";
    }
}
