using System;
using System.ServiceProcess;

namespace Draderel.Core.Service
{
    /// <summary>The base of the product's services: a ServiceBase, also where no service control manager takes requests (mono-service).</summary>
    public class ServiceExpander : ServiceBase
    {
        /// <summary>Asks the service control manager for more time; mono-service has none to ask, and the service goes on.</summary>
        protected new void RequestAdditionalTime(int milliseconds)
        {
            try
            {
                base.RequestAdditionalTime(milliseconds);
            }
            catch (NotImplementedException)
            {
            }
        }
    }
}
