/*
 * Base for page controllers that reach business services through an injected adapter, which
 * resolves the requested service type.
 */
using System;
using VALRELIO.Runtime.WebUI.Controllers;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class ActionBase : PageUIController
    {
        protected ServiceAdapter serviceAdapter;
        public ActionBase(ServiceAdapter adapter)
        {
            serviceAdapter = adapter;
        }
        protected T getService<T>() { return serviceAdapter.getService<T>(); }

    }
}
