/*
 * Checks the binary Excel export by parsing the written file by hand. Workbook follows the
 * compound file's FAT to pull out the Workbook stream. Cells walks that stream's records into a
 * map keyed by "row,col". The test compares header, times, values and the one event cell with what
 * it put into an unbuilt FrmMainMed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace TalvoVik.Tests
{
    public class ExcelRawTests : WindowTests
    {
        /// <summary>The Workbook stream of a compound file, found through its FAT and directory.</summary>
        static byte[] Workbook(byte[] f)
        {
            // Reads a little-endian int at a byte offset of the file.
            Func<int, int> I = p => BitConverter.ToInt32(f, p);
            var fat = new List<int>();
            // The header gives the FAT sector count at 44 and those sectors' numbers from 76 on;
            // each 512-byte sector holds 128 entries, and sector s starts at 512 + 512·s, right
            // after the header.
            for (int i = 0; i < I(44); i++) for (int j = 0; j < 128; j++) fat.Add(I(512 + 512 * I(76 + 4 * i) + 4 * j));
            // Follows the next-sector links until a negative entry ends the chain, copying each
            // whole sector.
            Func<int, byte[]> chain = s => { var ms = new MemoryStream(); for (; s >= 0; s = fat[s]) ms.Write(f, 512 + 512 * s, 512); return ms.ToArray(); };
            // The directory starts at the sector stored at 48.
            byte[] dir = chain(I(48));
            // Directory entries are 128 bytes with a UTF-16 name first; 16 bytes hold exactly the
            // eight characters of Workbook.
            for (int e = 0; e < dir.Length; e += 128)
                if (Encoding.Unicode.GetString(dir, e, 16) == "Workbook")
                {
                    // Start sector is at 116 and stream size at 120; the resize drops the padding
                    // of the last sector.
                    byte[] wb = chain(BitConverter.ToInt32(dir, e + 116));
                    Array.Resize(ref wb, BitConverter.ToInt32(dir, e + 120));
                    return wb;
                }
            return null;
        }

        /// <summary>"row,col" to string, DateTime (a NUMBER whose XF's format shows hh:mm) or double.</summary>
        static Dictionary<string, object> Cells(byte[] wb)
        {
            var cells = new Dictionary<string, object>();
            var formats = new Dictionary<int, string>();
            var xfFormat = new List<int>();
            Func<int, int> W = p => BitConverter.ToUInt16(wb, p);
            // Every record is a 2-byte type and a 2-byte length followed by its body; p then skips
            // len bytes to the next record.
            for (int p = 0; p + 4 <= wb.Length; )
            {
                int type = W(p), len = W(p + 2);
                p += 4;
                if (type == 0x0085) Assert.Equal(0x0809, W(BitConverter.ToInt32(wb, p)));   // BOUNDSHEET points to the sheet's BOF
                // Maps a format index to its string, read as UTF-16 with the character count at
                // p+2.
                if (type == 0x041E) formats[W(p)] = Encoding.Unicode.GetString(wb, p + 5, 2 * W(p + 2));
                // These records come in order, so the list index is the XF index, and each entry
                // keeps that XF's format index.
                if (type == 0x00E0) xfFormat.Add(W(p + 2));
                // String cell: row, column, character count at p+6 and a flag at p+8; flag 1 means
                // two bytes per character, otherwise one Latin-1 byte.
                if (type == 0x0204) cells[W(p) + "," + W(p + 2)] = (wb[p + 8] == 1 ? Encoding.Unicode : Encoding.GetEncoding(28591)).GetString(wb, p + 9, W(p + 6) * (wb[p + 8] + 1));
                if (type == 0x0203)
                {
                    double d = BitConverter.ToDouble(wb, p + 6);
                    string fmt;
                    // Number cell: the double follows row, column and XF index, and becomes a
                    // DateTime when that XF's format contains hh:mm.
                    cells[W(p) + "," + W(p + 2)] = formats.TryGetValue(xfFormat[W(p + 4)], out fmt) && fmt.Contains("hh:mm") ? (object)DateTime.FromOADate(d) : d;
                }
                p += len;
            }
            return cells;
        }

        [Fact]
        public void RawXlsHoldsHeaderTimesValuesAndEvents()
        {
            // Creates an instance without running its constructor, so no window or controls are
            // built; only the fields set below are filled.
            var frm = (FrmMainMed)FormatterServices.GetUninitializedObject(typeof(FrmMainMed));
            GC.SuppressFinalize(frm);                                   // never built, so never disposed
            var ib = new iButton.TalvoVikHandling(null, null);
            var t0 = new DateTime(2024, 3, 5, 14, 7, 33);
            ib.xval = new[] { t0, t0.AddSeconds(600), t0.AddSeconds(1200) };
            ib.yval = new[] { 36.5, -4.0625, 37.125 };
            FrmMainMed.asEvents = new string[] { null, "Mahlzeit – Kaffee ä", null };
            FrmMainMed.chpMessung.sTitle = "Nacht Ü";
            frm.sbClientNo = new StatusBarPanel { Text = "K-42" };
            frm.sbClientName = new StatusBarPanel { Text = "Jörg Müller" };
            Set(frm, "iButton", ib);
            Set(frm, "intSelVon", 0);
            Set(frm, "intSelBis", 2);
            string file = Path.GetTempFileName();
            Call(frm, "ExcelRawExport", file);

            var cells = Cells(Workbook(File.ReadAllBytes(file)));
            Assert.Equal(new object[] { "K-42", "Jörg Müller", "Nacht Ü" }, new[] { cells["0,0"], cells["0,1"], cells["0,2"] });
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(ib.xval[i], cells[(i + 1) + ",0"]);
                Assert.Equal(ib.yval[i], cells[(i + 1) + ",1"]);
            }
            Assert.Equal("Mahlzeit – Kaffee ä", cells["2,2"]);
            // 3 header cells, 3 times, 3 values and the one event: samples with no event write no
            // cell.
            Assert.Equal(10, cells.Count);
            File.Delete(file);
        }
    }
}
