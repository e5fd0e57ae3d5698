/*
 * Adapter that obtains a T service from the factory on first request and caches it for later
 * calls.
 */
using System;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class EntityServiceAdapter<T> : ServiceAdapter , IserviceAdapter where T : IStronglyTypedService 
    {
        protected override void getService()
        {
            // If the factory throws, the field stays null, so the next call tries again.
            if (_service == null)
            {
                try
                { _service = ServiceFactory.GetService<T>(); }
                catch (Exception) { throw; }
                
            }
            base.getService();
        }        
    }

    public interface IserviceAdapter
    {
        T getService<T>();
    }
}
