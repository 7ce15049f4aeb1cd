using System;
using System.IO;
using System.Text;

namespace TalvoVik
{
    /// <summary>
    /// Writes one worksheet as an Excel 97-2003 file (BIFF8) without Excel: the cells are
    /// collected as BIFF records, and EOF puts the Workbook stream into an OLE2 compound file,
    /// writes it to the stream, and closes the stream. Rows and columns are 0-based.
    /// </summary>
    public class Excel_
    {
        public enum xlsver { v8 }

        private const int XF_GENERAL = 15;
        private const int XF_DATE = 16;
        private Stream stOut;
        private MemoryStream msCells = new MemoryStream();
        private int iRows, iCols;

        public Excel_(Stream stream, xlsver version)
        {
            stOut = stream;
        }

        public void Cell(int row, int col, string text)
        {
            // LABEL with an uncompressed UTF-16 string; null is written as an empty cell text.
            text = text ?? "";
            byte[] ab = Encoding.Unicode.GetBytes(text);
            Record(msCells, 0x0204, Cat(Head(row, col, XF_GENERAL), BitConverter.GetBytes((ushort)text.Length), new byte[] { 1 }, ab));
        }

        public void Cell(int row, int col, DateTime date)
        {
            // A date is a NUMBER holding the OLE date, shown through the date-time XF.
            Record(msCells, 0x0203, Cat(Head(row, col, XF_DATE), BitConverter.GetBytes(date.ToOADate())));
        }

        public void Cell(int row, int col, double value)
        {
            Record(msCells, 0x0203, Cat(Head(row, col, XF_GENERAL), BitConverter.GetBytes(value)));
        }

        /// <summary>
        /// Writes the workbook (globals and the one sheet), flushes and closes the stream.
        /// </summary>
        public void EOF()
        {
            MemoryStream ms = new MemoryStream();
            // Workbook globals: BOF, CODEPAGE (UTF-16), WINDOW1, fonts 0-3, the date format 164,
            // 15 style XFs, the default cell XF 15, the date cell XF 16, STYLE Normal, BOUNDSHEET.
            Record(ms, 0x0809, Bof(0x0005));
            Record(ms, 0x0042, BitConverter.GetBytes((ushort)1200));
            Record(ms, 0x003D, Words(0, 0, 0x4000, 0x2000, 0x0038, 0, 0, 1, 0x0258));
            for (int i = 0; i < 4; i++)
            {
                Record(ms, 0x0031, Cat(Words(200, 0, 0x7FFF, 400, 0, 0, 0), new byte[] { 5, 0 }, Encoding.ASCII.GetBytes("Arial")));
            }
            string sFormat = "DD.MM.YYYY hh:mm:ss";
            Record(ms, 0x041E, Cat(Words(164, sFormat.Length), new byte[] { 1 }, Encoding.Unicode.GetBytes(sFormat)));
            for (int i = 0; i < 15; i++)
            {
                Record(ms, 0x00E0, Xf(0, 0xFFF5, 0x00));
            }
            Record(ms, 0x00E0, Xf(0, 0x0001, 0x00));
            Record(ms, 0x00E0, Xf(164, 0x0001, 0x04));
            Record(ms, 0x0293, Cat(Words(0x8000), new byte[] { 0, 0xFF }));
            // BOUNDSHEET: the sheet's BOF follows the globals' EOF directly.
            byte[] abName = Encoding.ASCII.GetBytes("Werte");
            int iSheetPos = (int)ms.Length + 4 + 8 + abName.Length + 4;
            Record(ms, 0x0085, Cat(BitConverter.GetBytes(iSheetPos), Words(0), new byte[] { (byte)abName.Length, 0 }, abName));
            Record(ms, 0x000A, new byte[0]);
            // Worksheet: BOF, DIMENSIONS, width of the date column, WINDOW2, cells, EOF.
            Record(ms, 0x0809, Bof(0x0010));
            Record(ms, 0x0200, Cat(BitConverter.GetBytes(0), BitConverter.GetBytes(iRows), Words(0, iCols, 0)));
            Record(ms, 0x007D, Words(0, 0, 20 * 256, XF_GENERAL, 0, 0));
            Record(ms, 0x023E, Words(0x06B6, 0, 0, 64, 0, 0, 0, 0, 0));
            msCells.WriteTo(ms);
            Record(ms, 0x000A, new byte[0]);
            // A stream below 4096 bytes would belong in the mini stream: pad it.
            if (ms.Length < 4096) ms.SetLength(4096);
            WriteCompoundFile(ms.ToArray());
            stOut.Flush();
            stOut.Close();
        }

        /// <summary>
        /// Compound file, version 3 with 512-byte sectors: the Workbook stream from sector 0,
        /// then the directory sector, then the FAT sectors.
        /// </summary>
        private void WriteCompoundFile(byte[] abWorkbook)
        {
            int nData = (abWorkbook.Length + 511) / 512;
            int nFat = 1;
            while (nFat * 128 < nData + 1 + nFat) nFat++;
            int iDir = nData;
            byte[] abHead = new byte[512];
            new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }.CopyTo(abHead, 0);
            Words(0x003E, 0x0003, 0xFFFE, 9, 6).CopyTo(abHead, 24);
            Ints(nFat, iDir, 0, 0x1000, -2, 0, -2, 0).CopyTo(abHead, 44);
            for (int i = 0; i < 109; i++)
            {
                BitConverter.GetBytes(i < nFat ? iDir + 1 + i : -1).CopyTo(abHead, 76 + 4 * i);
            }
            stOut.Write(abHead, 0, 512);
            stOut.Write(abWorkbook, 0, abWorkbook.Length);
            stOut.Write(new byte[nData * 512 - abWorkbook.Length], 0, nData * 512 - abWorkbook.Length);
            byte[] abDir = new byte[512];
            DirEntry("Root Entry", 5, 1, -2, 0).CopyTo(abDir, 0);
            DirEntry("Workbook", 2, -1, 0, abWorkbook.Length).CopyTo(abDir, 128);
            DirEntry("", 0, -1, 0, 0).CopyTo(abDir, 256);
            DirEntry("", 0, -1, 0, 0).CopyTo(abDir, 384);
            stOut.Write(abDir, 0, 512);
            // FAT: the data chain, the directory's end of chain, FATSECT for each FAT sector.
            int[] aiFat = new int[nFat * 128];
            for (int i = 0; i < aiFat.Length; i++)
            {
                aiFat[i] = i < nData - 1 ? i + 1 : i <= iDir ? -2 : i <= iDir + nFat ? -3 : -1;
            }
            byte[] abFat = Ints(aiFat);
            stOut.Write(abFat, 0, abFat.Length);
        }

        private static byte[] DirEntry(string sName, byte bType, int iChild, int iStart, int iSize)
        {
            byte[] ab = new byte[128];
            Encoding.Unicode.GetBytes(sName).CopyTo(ab, 0);
            BitConverter.GetBytes((ushort)(sName.Length == 0 ? 0 : 2 * sName.Length + 2)).CopyTo(ab, 64);
            ab[66] = bType;
            Ints(-1, -1, iChild).CopyTo(ab, 68);
            if (bType != 0)
            {
                ab[67] = 1;
                Ints(iStart, iSize).CopyTo(ab, 116);
            }
            return ab;
        }

        private void Record(MemoryStream ms, int iType, byte[] abData)
        {
            ms.Write(Words(iType, abData.Length), 0, 4);
            ms.Write(abData, 0, abData.Length);
        }

        private byte[] Head(int row, int col, int xf)
        {
            iRows = Math.Max(iRows, row + 1);
            iCols = Math.Max(iCols, col + 1);
            return Words(row, col, xf);
        }

        private static byte[] Bof(int iType)
        {
            return Cat(Words(0x0600, iType, 0x0DBB, 0x07CC), Ints(0, 6));
        }

        /// <summary>
        /// XF record: font 0, format, type and parent, bottom alignment, no borders, default
        /// pattern colours.
        /// </summary>
        private static byte[] Xf(int iFormat, int iTypeProt, byte bUsed)
        {
            return Cat(Words(0, iFormat, iTypeProt), new byte[] { 0x20, 0, 0, bUsed }, Ints(0, 0), Words(0x20C0));
        }

        private static byte[] Words(params int[] ai)
        {
            byte[] ab = new byte[2 * ai.Length];
            for (int i = 0; i < ai.Length; i++) BitConverter.GetBytes((ushort)ai[i]).CopyTo(ab, 2 * i);
            return ab;
        }

        private static byte[] Ints(params int[] ai)
        {
            byte[] ab = new byte[4 * ai.Length];
            for (int i = 0; i < ai.Length; i++) BitConverter.GetBytes(ai[i]).CopyTo(ab, 4 * i);
            return ab;
        }

        private static byte[] Cat(params byte[][] aab)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] ab in aab) ms.Write(ab, 0, ab.Length);
            return ms.ToArray();
        }
    }
}
