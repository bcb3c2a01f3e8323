/*
 * Holds order-file access state: a file handler loaded on first use, a shared byte block with
 * fixed regions that are handed to that handler, and two structs of per-call working values for
 * order lookups and report rows. The file-call method loads the handler once, writes a two-byte
 * code into the block, and then passes that code and a 216-byte region of the same block to the
 * handler.
 */
using System;
using MicroFocus.COBOL.Info;
using MicroFocus.COBOL.Program;
using System.Data;
using System.Runtime.InteropServices;
#pragma warning disable 0162, 0168, 0219, 0414
#line 55 "CobFileHandle.cbl"
namespace com.mf.demo.CryRpt
{
    [DebugIDYFileAttribute(@"C:\work\YM_Presales\crystalreport\cr_demo\CsharpWeb\COBOLClass\.\bin\Debug\COBOLClass.CobFileHandle.idy")]
    [SettingsAttribute(0, 4, 0)]
    [CharsetAttribute("ASCII")]
#line 3 "CobFileHandle.cbl"
    public partial class CobFileHandle : MicroFocus.COBOL.Program.IObjectControl
    {
        private void _MF_CALLFH_OrderFile_00000156(int _MF_FHPARAM) {
            // The handler is cached in _MF_CIPTR_1, so later calls reuse the same instance.
            if (_MF_CIPTR_1 == null) {
                _MF_CIPTR_1 = Control.Load(typeof(MicroFocus.COBOL.FileHandler.MFFH).TypeHandle, this);
            }
#line 74 "CobFileHandle.cbl"
            // Offsets 1956 and 1957 lie inside the region from 1888 to 2103 that is passed below,
            // so the code written here is also part of that region.
            _MF_OSBLOCK[1888 + 68] = 250;
            // Only the low byte of the parameter is kept; for example, 300 becomes 44.
            _MF_OSBLOCK[1888 + 69] = (byte)_MF_FHPARAM;
#line 74 "CobFileHandle.cbl"
            ((MicroFocus.COBOL.FileHandler.MFFH)_MF_CIPTR_1).EXTFH(new Reference(_MF_OSBLOCK, 1888 + 68, 2), new Reference(_MF_OSBLOCK, 1888, 216));
        }
        #line 3 "CobFileHandle.cbl"
        [DebugNameIDAttribute("000012EA")]
        [DebugProcedureNameAttribute("MFSQLECM-UPD-SQLCA-1")]
        private void _MF_PERFORM_4842_1(ref _MF_LCTYPE_2 _MF_LCDATA)
#line 3 "CobFileHandle.cbl"
        {
            // Reinterprets the signed bits as unsigned; for example, -1 becomes 4294967295.
            _MF_LCDATA.TempUInt = (uint)_MF_LCDATA.TempInt2;
        }
        #pragma warning restore 626, 1591

        /// <summary>
        /// Per-call working storage for order-file work: the order id, scratch numerics, a byte
        /// buffer and the run-unit thread.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2
        {
            public int WkOrderID;
            public int TempInt1;
            public ushort TempUShort1;
            public short TempShort;
            public long TempLong;
            public ushort TempUShort2;
            public uint TempUInt;
            public byte TempByte;
            public MFClrRts.MFClrRts WCLRRTS_00001F9D;
            public int TempInt2;
            public byte[] _MF_LCBLOCK;
            public MicroFocus.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }

        /// <summary>
        /// Per-row working values for building a report table: the DataTable, the current row, name
        /// strings, the quantity, the unit price and the line total.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_3
        {
            public System.Data.DataTable dt;
            public byte TempByte1;
            public System.Data.DataRow WkRow_00002B3B;
            public System.String WProductName_00002B8B;
            public System.String WProductCatName_00002BE2;
            public System.String WCompanyName_00002C3C;
            public System.Int16 WOrderQty_00002C93;
            public decimal WUnitPrice_00002CE0;
            public decimal WLineTotal_00002D35;
            public int TempInt1;
            public long TempLong;
            public ushort TempUShort;
            public uint TempUInt;
            public byte TempByte2;
            public MFClrRts.MFClrRts WCLRRTS_000038EB;
            public int TempInt2;
            public byte[] _MF_LCBLOCK;
            public MicroFocus.COBOL.Program.RunUnitThread _MF_THREAD_ID;
        }
        #line 34 "CobFileHandle.cbl"
        public virtual MicroFocus.COBOL.Program.ObjectControl _MF_CONTROL {get; set; }
        private MicroFocus.COBOL.Program.IObjectControl _MF_CIPTR_1;
        private MicroFocus.COBOL.Program.IObjectControl _MF_CIPTR_2;
        private MicroFocus.COBOL.Program.IObjectControl _MF_CIPTR_3;
        /// <summary>
        /// Must be at least 2104 bytes long to hold the references built in the file-call method.
        /// </summary>
        private byte[] _MF_OSBLOCK;
        #line 57 "CobFileHandle.cbl"
        private int TOrderID;
        #line 59 "CobFileHandle.cbl"
        private uint IDX;
        
        private static readonly byte[] _MF_LITBLOCK;
    }
}
#pragma warning restore 162, 168, 219, 414
