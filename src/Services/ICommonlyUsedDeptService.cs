using System;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.CommonlyUsedDept.Services
{
    /// <summary>
    /// The back-end service that keeps each user's commonly used departments.
    /// </summary>
    public interface ICommonlyUsedDeptService : IStronglyTypedService
    {
        /// <summary>
        /// Stores a new record and returns its id.
        /// </summary>
        int AddDailyDep(Int64 userId, string appId, Int64 depId, Int64 sortNo, Int64 paltForm);
        Int64 GetUsedDeptSortNo(Int64 recId);
        int ModDailyDep(Int64 recId, Int64 sortNo);
        int DelDailyDep(Int64 recId);
        string GetDailyDepInfo(Int64 userId, string appId);
        VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept[] GetDailyDepts(Int64 userId);
    }

    public interface ICommonlyUsedDeptChangeService : IStronglyTypedService
    {
        string GetGroupChg(Int64 userId, string appId);
    }
}
