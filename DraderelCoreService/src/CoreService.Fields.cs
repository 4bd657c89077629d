using Draderel.Common.Database.Unicorn.Other;

namespace Draderel.Core.Service
{
    public partial class CoreService
    {
        /// <summary>Listens to the Unicorn database (StartTimers starts it, OnStop closes it).</summary>
        private UnicornEventReceiver unicornEventReceiver;
    }
}
