/*
 * Prints every line of the order numbered by the first argument, one row per line.
 */
#:project ../src/COBOLClass.csproj
using System.Data;
using com.mf.demo.CryRpt;

CobFileHandle handle = new CobFileHandle();
handle.SetOrderID(int.Parse(args[0]));
foreach (DataRow row in handle.GetOrderLines().Rows)
{
    Console.WriteLine(string.Join(" | ", row.ItemArray));
}
