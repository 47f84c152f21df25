using System.Runtime.InteropServices;

namespace RMP_Utils
{
    /// <summary>
    /// GetNativeSystemInfo class is for calling GetNativeSystemInfo win32 api without passing garbage entries into the structure fields.
    /// GetSystemInfo doesn't return garbage since it already has that info.
    /// </summary>
    public static class NativeSystemInfo
    {
        public enum Platform
        {
            X86 = 0,
            X64,
            Unknown
        }

        /// <summary>
        /// Field order and sizes must match the native SYSTEM_INFO layout, because the API writes
        /// into it by position.
        /// </summary>
        internal struct SYSTEM_INFO
        {
            public ushort wProcessorArchitecture;
            public ushort wReserved;
            public uint dwPageSize;
            public System.IntPtr lpMinimumApplicationAddress;
            public System.IntPtr lpMaximumApplicationAddress;
            public System.UIntPtr dwActiveProcessorMask;
            public uint dwNumberOfProcessors;
            public uint dwProcessorType;
            public uint dwAllocationGranularity;
            public ushort wProcessorLevel;
            public ushort wProcessorRevision;
        }

        internal const ushort PROCESSOR_ARCHITECTURE_INTEL = 0;
        internal const ushort PROCESSOR_ARCHITECTURE_IA64 = 6;
        internal const ushort PROCESSOR_ARCHITECTURE_AMD64 = 9;
        internal const ushort PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF;

        [DllImport("kernel32.dll")]
        internal static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        [DllImport("kernel32.dll")]
        internal static extern void GetSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        public static Platform GetPlatform()
        {
            // Zero-initialised so any field the API leaves untouched reads as zero rather than
            // leftover memory.
            SYSTEM_INFO sysInfo = default(SYSTEM_INFO);
            // windows XP+
            if (System.Environment.OSVersion.Version.Major > 5 || (System.Environment.OSVersion.Version.Major == 5 && System.Environment.OSVersion.Version.Minor >= 1))
            {
                // GetNativeSystemInfo reports the real processor architecture even from a 32-bit
                // process on 64-bit Windows, where GetSystemInfo would report x86.
                GetNativeSystemInfo(ref sysInfo);
            }
            else
            {
                GetSystemInfo(ref sysInfo);
            }

            // IA64 and AMD64 both map to X64; any other code, including 0xFFFF, gives Unknown.
            switch (sysInfo.wProcessorArchitecture)
            {
                case PROCESSOR_ARCHITECTURE_IA64:
                case PROCESSOR_ARCHITECTURE_AMD64:
                    return Platform.X64;
                case PROCESSOR_ARCHITECTURE_INTEL:
                    return Platform.X86;
                default:
                    return Platform.Unknown;
            }
        }
    }
}
