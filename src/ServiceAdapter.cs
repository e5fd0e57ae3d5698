/*
 * Abstract adapter that fills a shared service field through an overridable hook, then casts it to
 * the requested type.
 */
using System;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public abstract class ServiceAdapter
    {
        protected object _service  ;
        public ServiceAdapter()
        { }
        public T getService<T>()
        {
            getService();
            return (T)_service;
        }

        protected virtual void getService()
        {
        }
    }
}
