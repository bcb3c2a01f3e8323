/*
 * Checks that GetOrderLines returns only the chosen order's lines, and that calling SetOrderID
 * again on the same handle rereads the file from the start for another order.
 */
using System.Data;
using com.mf.demo.CryRpt;
using Xunit;

public class CobFileHandleTests
{
    [Fact]
    public void GetOrderLinesReadsTheChosenOrderFromOrderFile()
    {
        CobFileHandle handle = new CobFileHandle();
        handle.SetOrderID(71774);
        DataTable dt = handle.GetOrderLines();
        Assert.Equal(2, dt.Rows.Count);
        Assert.Equal(new object[] { "Road Frame Red 58", "Frames", "Harbor Cycle Supply", (short)1, 356.94m, 356.94m }, dt.Rows[0].ItemArray);

        handle.SetOrderID(71776);
        dt = handle.GetOrderLines();
        Assert.Equal(2, dt.Rows.Count);
        Assert.Equal("Water Bottle", dt.Rows[1]["ProductName"]);
    }
}
