/*
 * Symbol in readable form, with its name as a string and its type, binding and visibility as
 * enums, plus the reserved section index values.
 */
namespace ELF
{
    public struct ELFSymbol
    {
        public string Name;
        public uint Value;
        public uint Size;
        public SymbolType Type;
        public SymbolBind Bind;
        public SymbolOther Other;
        public ushort SectionIndex;
    }
    public enum SymbolType
    {
        NOTYPE=0,
        OBJECT,
        FUNC,
        SECTION,
        FILE,
        LOPROC=13,
        HIPROC=15
    }
    public enum SymbolBind
    {
        LOCAL=0,
        GLOBAL,
        WEAK,
        LOPROC=13,
        HIPROC=15
    }
    public enum SymbolOther
    {
        DEFAULT=0,
        INTERNAL,
        HIDDEN,
        PROTECTED,
    }
    public enum SymbolNdx
    {
        UND=0,
        /// <summary>
        /// Matches the ELF reserved index 0xFFF1; COMMON follows implicitly as 65522 (0xFFF2).
        /// </summary>
        ABS=65521,
        COMMON,
    }
}
