/*
 * Lists Cortex core variants; zero, the enum's default value, is Unknown.
 */
namespace ELF {
    public enum ELFCortex{
        Unknown = 0,
        Cortex_M3 =1,
        /// <summary>
        /// Implicitly numbered 2, so Cortex_A8 becomes 3.
        /// </summary>
        Cortex_M7,
        Cortex_A8
    }
}
