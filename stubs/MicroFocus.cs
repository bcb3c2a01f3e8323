// Stand-in for the COBOL runtime src/ was compiled against: only what src/ uses.
// MFFH's FCD: 0-1 status ("00" done, "10" end of file), 4-7 record length, 8-11 record area offset
// in the same block, 12-67 file name (space-padded), 68-69 operation code (FA00 open, FAF5 read, FA80 close).
using System;
using System.IO;
using System.Text;
using MicroFocus.COBOL.Program;

namespace MicroFocus.COBOL.Info
{
    public class DebugIDYFileAttribute : Attribute
    {
        public DebugIDYFileAttribute(string file)
        {
        }
    }

    public class SettingsAttribute : Attribute
    {
        public SettingsAttribute(int a, int b, int c)
        {
        }
    }

    public class CharsetAttribute : Attribute
    {
        public CharsetAttribute(string charset)
        {
        }
    }

    public class DebugNameIDAttribute : Attribute
    {
        public DebugNameIDAttribute(string id)
        {
        }
    }

    public class DebugProcedureNameAttribute : Attribute
    {
        public DebugProcedureNameAttribute(string name)
        {
        }
    }
}

namespace MicroFocus.COBOL.Program
{
    public interface IObjectControl
    {
    }

    public class ObjectControl
    {
    }

    public class RunUnitThread
    {
    }

    public class Reference
    {
        public byte[] Block;
        public int Offset;
        public int Length;

        public Reference(byte[] block, int offset, int length)
        {
            Block = block;
            Offset = offset;
            Length = length;
        }
    }

    public static class Control
    {
        public static IObjectControl Load(RuntimeTypeHandle type, IObjectControl caller)
        {
            return (IObjectControl)Activator.CreateInstance(Type.GetTypeFromHandle(type));
        }
    }
}

namespace MFClrRts
{
    public class MFClrRts
    {
    }
}

namespace MicroFocus.COBOL.FileHandler
{
    public class MFFH : IObjectControl
    {
        private StreamReader reader;

        /// <summary>
        /// Only open, read-next and close are handled, each record read as one text line padded to
        /// the record length, and every other code just writes status 00, whereas the Micro Focus
        /// file handler carries out many more operations.
        /// </summary>
        public void EXTFH(Reference opcode, Reference fcd)
        {
            byte[] block = fcd.Block;
            int fcdOffset = fcd.Offset;
            string status = "00";
            switch (opcode.Block[opcode.Offset + 1])
            {
                case 0x00:
                    reader = new StreamReader(Encoding.ASCII.GetString(block, fcdOffset + 12, 56).TrimEnd(), Encoding.ASCII);
                    break;
                case 0xF5:
                    string line = reader.ReadLine();
                    if (line == null)
                    {
                        status = "10";
                        break;
                    }
                    int length = BitConverter.ToInt32(block, fcdOffset + 4);
                    Encoding.ASCII.GetBytes(line.PadRight(length), 0, length, block, BitConverter.ToInt32(block, fcdOffset + 8));
                    break;
                case 0x80:
                    reader.Dispose();
                    break;
            }
            Encoding.ASCII.GetBytes(status, 0, 2, block, fcdOffset);
        }
    }
}
