using System;

namespace VALRELIO.Org.CommonlyUsedDept.Entities
{
    /// <summary>
    /// One department on a user's list of commonly used departments for an application.
    /// </summary>
    public class CommonlyUsedDept
    {
        public Int64 RecId { get; set; }
        public Int64 UserId { get; set; }
        public string AppId { get; set; }
        public Int64 DepId { get; set; }
        public Int64 SortNo { get; set; }
        public Int64 PaltForm { get; set; }
    }
}
