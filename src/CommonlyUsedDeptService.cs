/*
 * Page controller for adding, modifying, deleting and querying a user's commonly used departments.
 * Each operation is forwarded to one service, resolved lazily through the adapter built in the
 * parameterless constructor. Exceptions from the service reach the caller.
 */
using System;
using VALRELIO.Org.CommonlyUsedDept.Entities;
using VALRELIO.Org.CommonlyUsedDept.Services;

namespace VALRELIO.Org.CommonlyUsedDept.Action
{
    public class CommonlyUsedDeptService : ActionBase
    {
        
        public CommonlyUsedDeptService() : base(new EntityServiceAdapter<ICommonlyUsedDeptService>()) { }

        /// <summary>
        /// The sortNo passed in goes to the service by value; after the add it is replaced with the
        /// sort number the service reports for the returned id, so the caller sees the stored
        /// value.
        /// </summary>
        public int AddDailyDep(Int64 userId, string appId, Int64 depId, ref Int64 sortNo, Int64 paltForm)
        {
            int resultValue = 0;
            try
            {
                resultValue = getService<ICommonlyUsedDeptService>().AddDailyDep(userId, appId, depId, sortNo, paltForm);
                // Runs only if AddDailyDep returned without throwing; its result is used as the
                // record id to look up.
                sortNo = getService<ICommonlyUsedDeptService>().GetUsedDeptSortNo(resultValue);
                return resultValue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int ModDailyDep(Int64 recId, Int64 sortNo)
        {
            try
            {
                return getService<ICommonlyUsedDeptService>().ModDailyDep(recId, sortNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int DelDailyDep(Int64 recId)
        {
            try
            {
                return getService<ICommonlyUsedDeptService>().DelDailyDep(recId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetDailyDepInfo(Int64 userId, string appId)
        {
            try
            {
                return getService<ICommonlyUsedDeptService>().GetDailyDepInfo(userId, appId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept[] GetDailyDepts(Int64 userId)
        {
            try
            {
                return getService<ICommonlyUsedDeptService>().GetDailyDepts(userId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
