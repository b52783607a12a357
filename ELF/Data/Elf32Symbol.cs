/*
 * Raw 32-bit ELF symbol table entry, with fields in on-disk order; Pack=1 keeps it at 16 bytes.
 */
using System.Runtime.InteropServices;

namespace ELF.Data
{
    [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct Elf32Symbol
    {
        public uint st_name;
        public uint st_value;
        public uint st_size;
        public byte st_info;
        public byte st_other;
        public ushort SectionIndex;
    }
}
