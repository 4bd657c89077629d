namespace Draderel.Updater.Model
{
    public static class Versions
    {
        /// <summary>The versions file of an installation: a line folder|size|file for each installed file.</summary>
        public const string FILE_NAME = "versions.txt";
    }
}
