namespace Draderel.Common.Database
{
    public class DatabaseConnector
    {
    }
}
