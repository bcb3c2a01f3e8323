/*
 * Returns one order's lines from the fixed-width order file as a DataTable. SetOrderID stores the
 * order number that GetOrderLines matches, so it must run first. Each instance owns one buffer
 * holding a 74-byte record area and a file control block, and GetOrderLines opens, reads and
 * closes the file through it.
 */
using System;
using System.Data;
using System.Text;

namespace com.mf.demo.CryRpt
{
    public partial class CobFileHandle
    {
        static CobFileHandle()
        {
            // Data file name, copied into each instance's control block.
            _MF_LITBLOCK = Encoding.ASCII.GetBytes("OrderFile.dat");
        }

        public CobFileHandle()
        {
            // Record area at offset 0, the FCD at 1888.
            _MF_OSBLOCK = new byte[1888 + 216];
            // Record length 74 and record-area offset 0; 74 is where the last field ends, 65 plus
            // 9.
            BitConverter.TryWriteBytes(new Span<byte>(_MF_OSBLOCK, 1888 + 4, 4), 74);
            BitConverter.TryWriteBytes(new Span<byte>(_MF_OSBLOCK, 1888 + 8, 4), 0);
            // Blank the 56-byte name field first so the name ends up space-padded, because the
            // handler trims trailing spaces to get the path.
            Array.Fill(_MF_OSBLOCK, (byte)' ', 1888 + 12, 56);
            _MF_LITBLOCK.CopyTo(_MF_OSBLOCK, 1888 + 12);
        }

        public void SetOrderID(int WkOrderID)
        {
            TOrderID = WkOrderID;
        }

        public DataTable GetOrderLines()
        {
            _MF_LCTYPE_3 _MF_LCDATA = new _MF_LCTYPE_3();
            _MF_LCDATA.dt = new DataTable();
            _MF_LCDATA.dt.Columns.Add("ProductName");
            _MF_LCDATA.dt.Columns.Add("ProductCatName");
            _MF_LCDATA.dt.Columns.Add("CompanyName");
            _MF_LCDATA.dt.Columns.Add("OrderQty", typeof(short));
            _MF_LCDATA.dt.Columns.Add("UnitPrice", typeof(decimal));
            _MF_LCDATA.dt.Columns.Add("LineTotal", typeof(decimal));
            _MF_CALLFH_OrderFile_00000156(0x00);
            _MF_CALLFH_OrderFile_00000156(0xF5);
            // The status is in FCD bytes 0-1, and anything but 00, such as 10 at end of file, ends
            // the loop, so an empty file gives an empty table.
            while (Encoding.ASCII.GetString(_MF_OSBLOCK, 1888, 2) == "00")
            {
                string record = Encoding.ASCII.GetString(_MF_OSBLOCK, 0, 74);
                if (int.Parse(record.Substring(0, 5)) == TOrderID)
                {
                    _MF_LCDATA.WProductName_00002B8B = record.Substring(5, 20).TrimEnd();
                    _MF_LCDATA.WProductCatName_00002BE2 = record.Substring(25, 10).TrimEnd();
                    _MF_LCDATA.WCompanyName_00002C3C = record.Substring(35, 20).TrimEnd();
                    _MF_LCDATA.WOrderQty_00002C93 = short.Parse(record.Substring(55, 3));
                    // Seven digits with two implied decimals: 0035694 becomes 356.94.
                    _MF_LCDATA.WUnitPrice_00002CE0 = new decimal(int.Parse(record.Substring(58, 7)), 0, 0, false, 2);
                    _MF_LCDATA.WLineTotal_00002D35 = new decimal(int.Parse(record.Substring(65, 9)), 0, 0, false, 2);
                    _MF_LCDATA.WkRow_00002B3B = _MF_LCDATA.dt.Rows.Add(_MF_LCDATA.WProductName_00002B8B, _MF_LCDATA.WProductCatName_00002BE2, _MF_LCDATA.WCompanyName_00002C3C, _MF_LCDATA.WOrderQty_00002C93, _MF_LCDATA.WUnitPrice_00002CE0, _MF_LCDATA.WLineTotal_00002D35);
                }
                _MF_CALLFH_OrderFile_00000156(0xF5);
            }
            _MF_CALLFH_OrderFile_00000156(0x80);
            return _MF_LCDATA.dt;
        }
    }
}
