// Does the web UI's part: one request a line from standard input, a new action for each, its answer printed.
using System;
using System.Text.Json;
using VALRELIO.Org.CommonlyUsedDept.Action;

string line;
// ReadLine returns null at end of input, which ends the loop.
while ((line = Console.ReadLine()) != null)
{
    try
    {
        Console.WriteLine(Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)));
    }
    catch (Exception ex)
    {
        // Any failure prints only its message, and the loop goes on to the next line. An empty
        // line leaves words empty, so words[0] throws and its message is printed.
        Console.WriteLine(ex.Message);
    }
}

static string Run(string[] words)
{
    // A missing word throws IndexOutOfRangeException, and a non-numeric word throws
    // FormatException.
    Int64 Number(int i) => Int64.Parse(words[i]);
    switch (words[0])
    {
        case "AddDailyDep":
            Int64 sortNo = Number(4);
            int recId = new CommonlyUsedDeptService().AddDailyDep(Number(1), words[2], Number(3), ref sortNo, Number(5));
            // Prints the record id, then sortNo as the call left it after being passed by ref.
            return recId + " " + sortNo;
        case "ModDailyDep":
            return new CommonlyUsedDeptService().ModDailyDep(Number(1), Number(2)).ToString();
        case "DelDailyDep":
            return new CommonlyUsedDeptService().DelDailyDep(Number(1)).ToString();
        case "GetDailyDepInfo":
            return new CommonlyUsedDeptService().GetDailyDepInfo(Number(1), words[2]);
        case "GetDailyDepts":
            // The array is serialized here, while GetDailyDepInfo already returns a JSON string.
            return JsonSerializer.Serialize(new CommonlyUsedDeptService().GetDailyDepts(Number(1)));
        case "GetGroupChg":
            return new CommonlyUsedDeptChangeService().GetGroupChg(Number(1), words[2]);
        default:
            throw new ArgumentException("Unknown request: " + words[0]);
    }
}
