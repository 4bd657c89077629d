using System.Threading;
using Draderel.Common.Logging;

namespace Draderel.Common.Database.Unicorn.Other
{
    /// <summary>Listens to the Unicorn database on the thread that runs Run, until IsRunning is false (Close).</summary>
    public class UnicornEventReceiver
    {
        public bool IsRunning { get; set; }

        public void Run()
        {
            Log.Info("* listening to the database");
            while (IsRunning)
            {
                Thread.Sleep(200);
            }
            Log.Info("* no longer listening to the database");
        }

        public void Close()
        {
            IsRunning = false;
        }
    }
}
