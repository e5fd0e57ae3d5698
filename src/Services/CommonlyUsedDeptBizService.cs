/*
 * Keeps commonly used department records in one static list that every instance shares, so a
 * record added through one action is seen by the next. Record ids come from a static counter that
 * only goes up, so a deleted id is not handed out again while the process runs. Reads go through
 * GetDailyDepts, which filters by user and orders by SortNo. The per-application queries narrow
 * that result further, so they keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace VALRELIO.Org.CommonlyUsedDept.Services
{
    /// <summary>
    /// The back-end service behind both interfaces; each action builds a new instance, so all share one list.
    /// </summary>
    public class CommonlyUsedDeptBizService : ICommonlyUsedDeptService, ICommonlyUsedDeptChangeService
    {
        private static readonly List<VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept> records = new();
        private static Int64 lastRecId = 0;

        /// <summary>
        /// A sortNo of 0 or less puts the record after the highest SortNo of the user's records in that application.
        /// </summary>
        public int AddDailyDep(Int64 userId, string appId, Int64 depId, Int64 sortNo, Int64 paltForm)
        {
            if (sortNo <= 0)
            {
                // Only this user's records in this application count. For example, "app" records
                // with SortNo 3 and 1 give Max 3, so the new SortNo is 4. With no such records,
                // DefaultIfEmpty(0) makes it 1.
                sortNo = GetDailyDepts(userId).Where(r => r.AppId == appId).Select(r => r.SortNo).DefaultIfEmpty(0).Max() + 1;
            }
            records.Add(new VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept { RecId = ++lastRecId, UserId = userId, AppId = appId, DepId = depId, SortNo = sortNo, PaltForm = paltForm });
            return (int)lastRecId;
        }

        public Int64 GetUsedDeptSortNo(Int64 recId)
        {
            // First throws InvalidOperationException when no record has this id, while ModDailyDep
            // returns 0 in that case.
            return records.First(r => r.RecId == recId).SortNo;
        }

        public int ModDailyDep(Int64 recId, Int64 sortNo)
        {
            var record = records.FirstOrDefault(r => r.RecId == recId);
            if (record == null)
            {
                return 0;
            }
            record.SortNo = sortNo;
            return 1;
        }

        public int DelDailyDep(Int64 recId)
        {
            // Returns the number removed. Ids are unique, so this is 1 for an existing id and 0
            // otherwise.
            return records.RemoveAll(r => r.RecId == recId);
        }

        public string GetDailyDepInfo(Int64 userId, string appId)
        {
            return JsonSerializer.Serialize(GetDailyDepts(userId).Where(r => r.AppId == appId));
        }

        public VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept[] GetDailyDepts(Int64 userId)
        {
            // OrderBy is stable, so records with equal SortNo stay in the order they were added.
            return records.Where(r => r.UserId == userId).OrderBy(r => r.SortNo).ToArray();
        }

        public string GetGroupChg(Int64 userId, string appId)
        {
            // A user with no records in the application gets an empty string.
            return string.Join(",", GetDailyDepts(userId).Where(r => r.AppId == appId).Select(r => r.DepId));
        }
    }
}
