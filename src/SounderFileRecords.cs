using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.Linq;
using TorlaTec;


namespace TorlaTec
{
    /// <summary>
    /// 2 + 24 + 4 + 4 = 34 bytes, matching Size, so a change to any field width must update Size
    /// too.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 34)]
    public struct DataFile
    {
        /// <summary>
        /// Id File (constant)
        /// </summary>
        public ushort uFileId;

        /// <summary>
        /// File Name.Wav
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String sWavName;

        /// <summary>
        /// Size of file (byte)
        /// </summary>
        public uint uFileSize;

        /// <summary>
        /// Offset of file from begining of structure (byte)
        /// </summary>
        public uint uFileOffset;
    }

    /// <summary>
    /// 2 + 2 + 2 + 24 + 4 = 34 bytes, matching Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size=34)]
    public struct SounderFile
    {
        public UInt16 uFormatId;
        public UInt16 uVersion;
        public UInt16 bVendorId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public String sFileName;
        public uint  uDate;
    }
}
