/*
 * Tests the department actions through a new action instance on every call, and relies on those
 * instances seeing the same records. Seed gives a user two "app" records with SortNo 3 and 1 and
 * one "other" record with SortNo 5. It also adds an "app" record with SortNo 9 under userId+100.
 * With these, filtering by user, filtering by application and ordering by SortNo can each be
 * checked against known DepIds.
 */
using System;
using System.Linq;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedDept.Action;
using Xunit;

namespace VALRELIO.Org.CommonlyUsedDept.Tests
{
    // The store is shared, so each test keeps to a userId of its own.
    public class CommonlyUsedDeptTests
    {
        private static int Add(Int64 userId, string appId, Int64 depId, Int64 sortNo)
        {
            // sortNo is this method's own copy, so any value written back through ref is dropped
            // and only the record id is returned.
            return new CommonlyUsedDeptService().AddDailyDep(userId, appId, depId, ref sortNo, 1);
        }

        // The user's records in two applications, and another user's.
        private static void Seed(Int64 userId)
        {
            // The records go in out of SortNo order, so the ordering checks can't pass on
            // insertion order alone.
            Add(userId, "app", 30, 3);
            Add(userId, "other", 40, 5);
            Add(userId, "app", 20, 1);
            Add(userId + 100, "app", 50, 9);
        }

        [Fact]
        public void AddReadsTheStoredSortNoBack()
        {
            Int64 sortNo = 0;
            int recId = new CommonlyUsedDeptService().AddDailyDep(1, "app", 10, ref sortNo, 1);
            // User 1 has no other records, so the 0 passed in comes back as the computed SortNo,
            // 1.
            Assert.Equal(1, sortNo);
            Assert.Equal(recId, new CommonlyUsedDeptService().GetDailyDepts(1).Single().RecId);
        }

        [Fact]
        public void ZeroSortNoLandsAfterTheHighestOfThatUserAndApp()
        {
            Seed(2);
            Int64 sortNo = 0;
            new CommonlyUsedDeptService().AddDailyDep(2, "app", 60, ref sortNo, 1);
            // The "app" SortNos 3 and 1 give a maximum of 3, hence 4. The "other" record's 5 and
            // user 102's 9 are ignored.
            Assert.Equal(4, sortNo);
        }

        [Fact]
        public void ModSetsTheSortNoOfAKnownRecord()
        {
            int recId = Add(3, "app", 10, 1);
            Assert.Equal(1, new CommonlyUsedDeptService().ModDailyDep(recId, 9));
            Assert.Equal(9, new CommonlyUsedDeptService().GetDailyDepts(3).Single().SortNo);
            // No test creates a record with id Int64.MaxValue, so the update finds nothing and
            // returns 0.
            Assert.Equal(0, new CommonlyUsedDeptService().ModDailyDep(Int64.MaxValue, 1));
        }

        [Fact]
        public void DelRemovesAKnownRecord()
        {
            int recId = Add(4, "app", 10, 1);
            Assert.Equal(1, new CommonlyUsedDeptService().DelDailyDep(recId));
            Assert.Empty(new CommonlyUsedDeptService().GetDailyDepts(4));
            // Deleting the same id a second time finds nothing and returns 0.
            Assert.Equal(0, new CommonlyUsedDeptService().DelDailyDep(recId));
        }

        [Fact]
        public void ListHoldsOnlyTheUsersRecordsBySortNo()
        {
            Seed(5);
            // This is 20 (SortNo 1), then 30 (3), then 40 (5). DepId 50 belongs to user 105 and is
            // left out.
            Assert.Equal(new Int64[] { 20, 30, 40 }, new CommonlyUsedDeptService().GetDailyDepts(5).Select(d => d.DepId));
        }

        [Fact]
        public void InfoHoldsOnlyThatAppsRecordsBySortNo()
        {
            Seed(6);
            string info = new CommonlyUsedDeptService().GetDailyDepInfo(6, "app");
            // DepId 40 is missing because it is in "other".
            Assert.Equal(new Int64[] { 20, 30 }, JsonSerializer.Deserialize<VALRELIO.Org.CommonlyUsedDept.Entities.CommonlyUsedDept[]>(info).Select(d => d.DepId));
        }

        [Fact]
        public void GroupChgJoinsThatAppsDepIdsBySortNo()
        {
            Seed(7);
            Assert.Equal("20,30", new CommonlyUsedDeptChangeService().GetGroupChg(7, "app"));
            // No test adds records for user 8, so the join of nothing is an empty string.
            Assert.Equal("", new CommonlyUsedDeptChangeService().GetGroupChg(8, "app"));
        }
    }
}
