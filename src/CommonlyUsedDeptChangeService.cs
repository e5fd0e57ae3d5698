/*
 * Page controller that passes a user and application id to the department-change service and
 * returns its string result; the constructor builds the adapter, which resolves the service on
 * first use.
 */
using System;
using VALRELIO.Org.CommonlyUsedDept.Entities;
using VALRELIO.Org.CommonlyUsedDept.Services;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class CommonlyUsedDeptChangeService : ActionBase
    {
        
        public CommonlyUsedDeptChangeService() : base(new EntityServiceAdapter<ICommonlyUsedDeptChangeService>()) { }

        public string GetGroupChg(Int64 userId, string appId)
        {
            try
            {
                return getService<ICommonlyUsedDeptChangeService>().GetGroupChg(userId, appId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
