using Draderel.Common.Database.Unicorn.Other;

namespace Draderel.Core.Service
{
    public partial class CoreService
    {
        /// <summary>Listens to the Unicorn database (StartTimers starts it).</summary>
        private UnicornEventReceiver unicornEventReceiver;

        /// <summary>The event receiver that OnStop closes: the one StartTimers started.</summary>
        private UnicornEventReceiver shellyEventReceiver => unicornEventReceiver;
    }
}
