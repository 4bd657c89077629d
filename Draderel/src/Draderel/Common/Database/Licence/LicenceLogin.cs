/*
 * The login whose class name selects the licence database's connection string.
 */
namespace Draderel.Common.Database.Licence
{
    public class LicenceLogin : DatabaseLogin
    {
    }
}
