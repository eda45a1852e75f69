using System;
using System.Runtime.InteropServices;
using TorlaTec;


namespace TorlaTec
{
    /// <summary>
    /// Pack = 1 removes padding, so the fields total 35 bytes, with the two-byte wTransferSize
    /// starting at offset 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DFUContext
    {
        public int Operation;
        public uint dwTag;
        public byte Percent;
        public UInt16 wTransferSize;
        public int CurrentRequest;
        public int CurrentNBlock;
        public int CurrentLength;
        /* Address of the next byte to be received during the reception of a binary file. */
        public uint CurrentAddress;
        public uint CurrentImageElement;
        public uint ErrorCode;
    }
}
