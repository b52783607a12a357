using System;
using System.IO;
using System.Collections.Generic;

namespace CIntellisenseNS.CTags
{
    #region Structs

    /// <summary>
    /// Value type, so assigning or passing it copies both strings; edits to a copy do not reach the
    /// original.
    /// </summary>
    public struct CFileContent
    {        
        public string FileName;                         // Name of the file
        public string FileText;                         // Text of the file
    }

    public struct CSourceStruct
    {
        public CFileContent SourceFile;                 // Source file (*.c/*.cpp)
        /// <summary>
        /// This is a reference type, so copies of the struct share one list, and a default struct
        /// holds null here.
        /// </summary>
        public List<CFileContent> IncHeadFiles;         // List containing all the included *.h files inside source file
    }

    /// <summary>
    /// Codes 0 to 13 are contiguous; InvalidValue sits at 101, outside that range.
    /// </summary>
    public enum TagType
    {
        Class = 0,          // Class name
        Macro = 1,          // Define
        Enumerator = 2,     // Enumerator
        Function = 3,       // Function definition
        Enum = 4,           // Enumeration name
        Local = 5,          // Local variable
        Member = 6,         // Member(class, struct or union)
        Namespace = 7,      // Namespace
        Prototype = 8,      // Function prototype or declaration
        Struct = 9,         // Structure name
        Typedef = 10,       // Typedef
        Union = 11,         // Union name
        Variable = 12,      // Variable definition
        ExternVar = 13,     // External and Forward variable declaration

        /// <summary>
        /// A default TagType is Class (0), not InvalidValue, so unset tags must be set to this
        /// explicitly.
        /// </summary>
        InvalidValue = 101,     // Invalid tag value
    }

    public struct TagInfo
    {
        public string TagName;          // Name of tag
        public string File;             // Name of tag's file
        public string TagDefine;        // Where Tag is defined in code. Generally, entire line, but sometimes only partial
        public TagType TagType;         // Type of tag (Variable / Member / Function / Structure)
        public int TagLineNum;          // Line number
        /// <summary>
        /// Nested struct, so a tag without a parent still holds one with both fields null.
        /// </summary>
        public TagParentSt TagParent;   // Parent of Tag
    }

    public struct TagParentSt
    {
        public string ParentType;       // Type of parent tag
        public string ParentName;       // Name of parent Tag
    }
    #endregion Structs
}
