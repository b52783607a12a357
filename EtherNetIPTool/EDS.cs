/*
 * Declares the value types that describe one slave. SlaveInfo nests the vendor and
 * connection-parameter structs and is kept in each slave tree node's Tag. MasterConfigForm reads
 * and rewrites it, and AddIPForm sets its IP. SlaveInfoSet lists every primitive or string field
 * by reflection, so a field added here becomes a row on the slave's tab without further code.
 */
namespace EtherNetIPTool
{
    /// <summary>
    /// An EDS file of the device library, and the slaves made from it.
    /// </summary>
    public class EDS
    {
        /// <summary>
        /// Value type: a copy taken from a node's Tag must be written back to change the node.
        /// </summary>
        public struct SlaveInfo
        {
            /// <summary>
            /// Nested struct: SlaveInfoSet skips this member itself and lists each of its fields as
            /// a separate row.
            /// </summary>
            public VendorInformation VendorInformationInfo;
            public InformationEquipment InformationEquipmentInfo;
            public string EDS_Path;
            public int SlaveNum;
            /// <summary>
            /// MasterConfigForm sets this to an empty string when the slave's tab is closed with
            /// the tab's close box.
            /// </summary>
            public string data;
            public string IP;           //从站IP地址，由AddIPForm设置
        }

        public struct VendorInformation
        {
            public ushort EdsMajRev;
            public ushort EdsMinRev;
            public ushort EdsProdCode;
            public string EdsProdName;
            public ushort EdsProdType;
            public ushort EdsVendCode;
            public string EdsVendName;
            public string EdsDescText;
        }

        /// <summary>
        /// Every field here is a char, int or uint, so each one appears as its own row on the
        /// slave's tab.
        /// </summary>
        public struct InformationEquipment
        {
            public char ConnectType;
            public int ETrigger;
            public int Support;
            public int ProduceAdapterConnectType;
            public int ProduceApplicationType;
            public int ProducePriority;
            public int ProduceConnectPointMax;
            public int ProduceConnectPointMin;
            public uint ProduceDataSizeMax;
            public uint ProduceDataSizeMin;
            public uint ProduceRPIMax;
            public uint ProduceRPIMin;
            public int ConsumerAdapterConnectType;
            public int ConsumerApplicationType;
            public int ConsumerPriority;
            public int ConsumerConnectPointMax;
            public int ConsumerConnectPointMin;
            public uint ConsumerDataSizeMax;
            public uint ConsumerDataSizeMin;
            public uint ConsumerRPIMax;
            public uint ConsumerRPIMin;
        }
    }
}
