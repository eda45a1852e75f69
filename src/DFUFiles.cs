/*
 * Builds a flash image named temp.ful with four regions: a header and a table of file records from
 * offset 0, 16-bit program settings at 0x700, and, from 0x800, the settings text followed by each
 * wav file, every item starting on a 256-byte boundary. The constructor fills the header once.
 * Write lays out the data first and notes each item's offset and size in the record table, then
 * seeks back to offset 0 to write the header and the table. Structs become bytes by marshaling
 * them through unmanaged memory.
 */
using System;
using TorlaTec.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace TorlaTec
{
    public class DFUFiles
    {
 
        //SounderFile to be written to file
        private SounderFile m_SounderFile;

        //constructor
        public DFUFiles(int CustID, string filename)
        {
            m_SounderFile = new SounderFile();

            m_SounderFile.uFormatId = 0x7E7E;

            //File Version
            m_SounderFile.uVersion = 0x00000001;


            //VendorId
            m_SounderFile.bVendorId = 1;

            //File name
            if (filename.Length > 23)
            {
                filename = filename.Substring(0, 23);
            }
            // Names longer than 23 characters were cut above; shorter ones get leading spaces, so
            // "abc" becomes 20 spaces then "abc".
            m_SounderFile.sFileName = filename.PadLeft(23,' ');

            //uDate - Time
            System.DateTime refDate = new System.DateTime(1900, 1, 1);
            long elapsedTicks = DateTime.Now.Ticks - refDate.Ticks;

            // Ticks count 100-nanosecond steps since 1900; in the default unchecked context the
            // cast to UInt32 keeps only the low 32 bits.
            m_SounderFile.uDate = (UInt32)elapsedTicks;
            
        }

        //writes DFU file
        public bool Write(List<string>wavFileList, List<Int32>progSetList, string progSet ,int maxNoWavFiles)
        {
            const int SektorSize = 256;
            // Stays false unless every step completes; any exception lands in the empty catch, and
            // Write then returns false.
            bool fRc = false;

            FileInfo fileInfo;

            // The header and the record table, written from offset 0, must fit below 0x700, where
            // the settings list goes.
            long FilePos = 0x800;
            int count = 1;
            FileStream fS = null;

            try
            {
                //create new ful file in temp
                String dir1 = TorlaTec.Properties.Settings.Default.DFU_File_Path;
                if (File.Exists(dir1 + "temp.ful"))
                {
                    File.Delete(dir1 + "temp.ful");
                }
                // Open the file for writing (used to write multi-store directory and contents)
                String dir = TorlaTec.Properties.Settings.Default.Wav_File_Path;

                // Paths are joined by plain concatenation, so each settings path must end with a
                // separator. The old temp.ful is deleted first because CreateNew fails on an
                // existing file.
                fS = new FileStream(dir1 + "temp.ful", FileMode.CreateNew, FileAccess.ReadWrite);

                //setup flash recordset
                DataFile[] dFile = new DataFile[maxNoWavFiles ];

                //write program settings
                dFile[0].uFileId = 0x0001;

                //create file name - pad left with spaces
                string fname="MessageFile";

                if (fname.Length > 23)
                {
                    fname = fname.Substring(0, 23);
                }
                dFile[0].sWavName = fname.PadLeft(23, ' ');

                // ASCII gives one byte per character, so the string length equals the number of
                // bytes written.
                dFile[0].uFileSize = (UInt32)progSet.Length;
                dFile[0].uFileOffset = (UInt32)FilePos;

                fS.Seek(FilePos, SeekOrigin.Begin);
                fS.Write(Encoding.ASCII.GetBytes(progSet), 0, progSet.Length);
                // Example: 300 bytes gives (300 / 256 + 1) * 256 = 512, so the next item starts
                // 512 bytes further on.
                FilePos += ((progSet.Length / SektorSize) + 1) * SektorSize; //align on 256 byte boundary

                //write wav files
                foreach (string currentWav in wavFileList)
                {
                    fileInfo = new FileInfo(dir + currentWav);
                    FileStream fStream = new FileStream(dir + currentWav, FileMode.Open, FileAccess.Read);
                    byte[] inFileBuf = new byte[fStream.Length];
                    fStream.Read(inFileBuf, 0, (int)fStream.Length);
                    fStream.Close();

                    fS.Seek(FilePos, SeekOrigin.Begin);
                    fS.Write(inFileBuf, 0, inFileBuf.Count());

                    //write recordset
                    dFile[count].uFileId = 0x0002;

                    //create file name - pad left with spaces
                    fname = currentWav;
                    if (fname.Length > 23)
                    {
                        fname = fname.Substring(0, 23);
                    }
                    dFile[count].sWavName = fname.PadLeft(23, ' ');
                    dFile[count].uFileSize = (UInt32)fileInfo.Length;
                    dFile[count].uFileOffset = (UInt32)FilePos;

                    FilePos += ((fileInfo.Length / SektorSize) + 1) * SektorSize; //align on 256 byte boundary

                    // Slot 0 holds the settings record, so wav n lands in slot n, and the list may
                    // hold at most maxNoWavFiles - 1 names.
                    count++;
                 }


                //write flash files record set
                fS.Seek(0x0, SeekOrigin.Begin);
                BinaryWriter bw = new BinaryWriter(fS);

                //write sounder file - header
                byte[] bdata = convertToByteArray(m_SounderFile);
                fS.Write(bdata, 0, bdata.Length);

                // Unfilled slots keep default zero values and are written too, so the table is
                // always maxNoWavFiles records long.
                foreach (DataFile df in dFile)
                {
                    bdata = convertToByteArray(df);
                    fS.Write(bdata, 0, bdata.Length);

                }

                fS.Seek(0x700, SeekOrigin.Begin);
                foreach (Int32 i in progSetList)
                {
                    // BinaryWriter writes each value little-endian in 2 bytes, keeping its low 16
                    // bits.
                    bw.Write((UInt16)i);
                }

                fS.Close();

                fRc = true;

            }
            catch
            {
            }
            finally
            {
                // Closed on every path, so a failed build leaves no locked temp file.
                if (fS != null)
                {
                    fS.Close();
                }
            }

            return fRc;
        }

        /// <summary>
        /// Returns the marshaled layout of a struct as Marshal.SizeOf bytes, copied out of a
        /// temporary unmanaged buffer that is freed before returning.
        /// </summary>
        public byte[] convertToByteArray(object dfile)
        {
            byte[] rawData = new byte[Marshal.SizeOf(dfile)];

            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(dfile));
            Marshal.StructureToPtr(dfile, ptr, true);
            Marshal.Copy(ptr, rawData, 0, Marshal.SizeOf(dfile));
            Marshal.FreeHGlobal(ptr);

            return rawData;
        }
    }
}
