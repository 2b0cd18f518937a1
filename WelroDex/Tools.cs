/*
 * Static helper routines for a Windows Forms program: selection and confirmation helpers for
 * DataGridView and ListView, starting and stopping processes, byte and bit conversions, text, ini
 * and XML configuration files, pattern checks, control capture and border drawing, and reflection
 * lookups of forms, controls and types by name, in the running program or in an executable or
 * library read from disk. Every member is static, and the only shared state is the detected
 * operating-system field and one kS instance used by the two file routines that take a user name
 * and password. Text is read through TxtDosyasiOku and written through TxtDosyaYaz, and the XML
 * configuration readers and writers load the file through the first and save it back through the
 * second, which needs the file to exist already. Many failures are reported with a MessageBox and
 * turned into a false, null or empty result instead of being thrown.
 */
using System;
using System.Text;
using System.IO;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace WelroDex
{
    /// <summary>
    /// Holds no instance state; every member is static, so callers use Tools.Member directly and
    /// the two static fields below are shared across the whole program.
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Defaults to Windows. isletim_Sistemi_Belirle overwrites it, and being public and static
        /// it can also be assigned by any caller, so reads made before detection see the default.
        /// </summary>
        public static isletim_Sistemi isletimSistemi = isletim_Sistemi.Windows;
        /// <summary>
        /// One instance, created when the class is first used, shared by Sifreli_DosyaOku and
        /// Sifreli_DosyaYaz; both hand it the file text together with their KullaniciAdi and Sifre
        /// arguments.
        /// </summary>
        static KriptoSinifi kS = new KriptoSinifi();

        /// <summary>
        /// Declares the GDI BitBlt call that CaptureControl uses to copy a block of pixels from one
        /// device context to another; its boolean result is not checked by that caller.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        static extern bool BitBlt(
        IntPtr hdcDest, // handle to destination DC 
        int nXDest,     // x-coord of destination upper-left corner 
        int nYDest,     // y-coord of destination upper-left corner 
        int nWidth,     // width of destination rectangle 
        int nHeight,    // height of destination rectangle 
        IntPtr hdcSrc,  // handle to source DC 
        int nXSrc,      // x-coordinate of source upper-left corner 
        int nYSrc,      // y-coordinate of source upper-left corner 
        int dwRop);     // raster operation code

        public static void isletim_Sistemi_Belirle()
        {
            var osVersion = Environment.OSVersion;
            // Environment.OSVersion.VersionString begins with Microsoft Windows on Windows, so the
            // lowered search text is found there; any other system, not only Linux, falls into the
            // else branch and is recorded as Linux.
            if (osVersion.VersionString.Trim().ToLower().IndexOf("microsoft windows") != -1) { isletimSistemi = isletim_Sistemi.Windows; }
            else { isletimSistemi = isletim_Sistemi.Linux; }
        }

        /// <summary>
        /// Özellik listesinde verilen isimde bir özellik var mı kontrol eder
        /// </summary>
        /// <param name="xac"></param>
        /// <param name="ozellikAdi"></param>
        /// <returns></returns>
        public static bool xmlAttributeKontrol(XmlAttributeCollection xac, string ozellikAdi)
        {
            // Counts attributes whose Name equals ozellikAdi exactly, so the match is
            // case-sensitive and includes any namespace prefix; ozellikAdi id does not match an
            // attribute written ID. The collection must not be null, because Cast cannot enumerate
            // null.
            int count = (from n in xac.Cast<XmlAttribute>()
                         where n.Name == ozellikAdi
                         select n).Count();
            if (count == 0) return false;
            return true;
        }

        /// <summary>
        /// Datagrid Satır Başlarında Yer Alan Hücreleri Baz Alan Seçim
        /// </summary>
        /// <param name="d"></param>
        /// <param name="secilecekSatirDegeri"></param>
        /// <param name="secimeYardimciHucre"></param>
        /// <param name="secilecekSatirinSutunAdi"></param>
        public static void DataGrid_SecimYap(DataGridView d, int secilecekSatirDegeri, string secimeYardimciHucre = "ID", string secilecekSatirinSutunAdi = "ID")
        {
            // Clears every row's selection first so that a successful match below is the only
            // selected row; if no row matches, the grid is left with nothing selected and its
            // current cell unchanged.
            foreach (DataGridViewRow rw in d.Rows) rw.Selected = false;
            foreach (DataGridViewRow dr in d.Rows)
            {
                // Both sides are compared as strings, so a cell holding the int 42, the long 42 or
                // the text 42 all match secilecekSatirDegeri 42; a null cell value becomes an
                // empty string and never matches. The named column must exist or the Cells indexer
                // throws.
                if (Convert.ToString(dr.Cells[secilecekSatirinSutunAdi].Value) == secilecekSatirDegeri.ToString())
                {
                    dr.Selected = true;
                    // Focuses the grid before moving the current cell to the secimeYardimciHucre
                    // column of the matched row, which also brings that row into view; the loop
                    // stops at the first match, so later rows with the same value are ignored.
                    d.Select();
                    d.CurrentCell = dr.Cells[secimeYardimciHucre];
                    break;
                }
            }
        }
        /// <summary>
        /// Basit Mantık İle Seçim Yaptırıyor Index Değeri İle
        /// </summary>
        /// <param name="seciliEleman_index"></param>
        /// <param name="d"></param>
        public static void DataGrid_Basit_Eleman_Secimi(int seciliEleman_index, DataGridView d)
        {
            // Clears both the row selection and the first cell of every row, covering grids in
            // row-select and cell-select modes before the new selection is applied.
            foreach (DataGridViewRow rw in d.Rows)
            {
                rw.Selected = false;
                if (rw.Cells.Count != 0)
                    rw.Cells[0].Selected = false;
            }

            // An index below zero or at or past Rows.Count leaves the grid with the selection
            // cleared above and returns without focusing it; with 5 rows, index 5 returns here.
            if (seciliEleman_index < 0) return;
            if (seciliEleman_index >= d.Rows.Count) return;

            d.Rows[seciliEleman_index].Selected = true;

            if (d.Rows[seciliEleman_index].Cells.Count != 0)
            {
                // Selects the first visible cell of the row, skipping hidden leading columns: with
                // column 0 hidden and column 1 shown, cell 1 becomes selected.
                for (int i = 0; i < d.Rows[seciliEleman_index].Cells.Count; i++)
                {
                    if (d.Rows[seciliEleman_index].Cells[i].Visible == true)
                    {
                        d.Rows[seciliEleman_index].Cells[i].Selected = true;
                        break;
                    }
                }
            }

            // In CellSelect mode cell 0 of the row is also selected, alongside the first visible
            // cell chosen by the loop above.
            if (d.SelectionMode == DataGridViewSelectionMode.CellSelect)
                if (d.Rows[seciliEleman_index].Cells.Count != 0)
                    d.Rows[seciliEleman_index].Cells[0].Selected = true;

            // Focus moves to the grid only on the in-range path, after the selection has been set.
            d.Select();
        }
        /// <summary>
        /// Basit Mantık İle Seçim Yaptırıyor
        /// </summary>
        /// <param name="seciliEleman_index"></param>
        /// <param name="d"></param>
        public static void DataGrid_Silme_Sonra_Eleman_Secimi(int seciliEleman_index, DataGridView d)
        {
            // Deselects every row, then picks the row to show after a deletion, clamping to the
            // last row when the old index now lies past the end.
            foreach (DataGridViewRow dr in d.Rows) dr.Selected = false;

            if (seciliEleman_index == 0 && d.Rows.Count > 0)
            {
                d.Rows[0].Selected = true;
                d.Select();
            }
            else if (seciliEleman_index >= d.Rows.Count && d.Rows.Count > 0)
            {
                // Reached when the removed row was the last one: with 6 rows and row 5 removed, 5
                // rows remain, index 5 is out of range and row 4 is selected instead.
                d.Rows[d.Rows.Count - 1].Selected = true;
                d.Select();
            }
            else if (d.Rows.Count > 0)
            {

                // Any index from 1 to Rows.Count - 1 selects that row, which after a deletion is
                // the row that moved up into the removed one's place; callers must pass an index
                // of 0 or more.
                d.Rows[seciliEleman_index].Selected = true;
                d.Select();
            }
        }
        /// <summary>
        ///  DataGridView'de Silme Öncesi Communa Kontrolu
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool DataGrid_SilmeKontrolu(DataGridView d)
        {
            // Checks run in order: an empty grid, then no selection at all, then the user's
            // confirmation; each failing check shows its message and returns false, so true means
            // rows exist, something is selected and OK was pressed.
            if (d.Rows.Count == 0)
            {
                MessageBox.Show("Listede Satır Bulunmamaktadır");
                return false;
            }
            else if (d.SelectedRows.Count == 0 && d.SelectedCells.Count == 0)
            {
                MessageBox.Show("Lütfen Seçim Yapınız");
                return false;
            }
            // A selection counts if either whole rows or single cells are selected, so this also
            // works in cell-select mode; the second button, Cancel, is the default, so pressing
            // Enter declines, and closing the dialog also yields Cancel.
            DialogResult result1 = MessageBox.Show("Silmek İstediğinize Emin misiniz ?", "Silme İşlemi",
           MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result1 == DialogResult.Cancel) return false;
            return true;
        }
        /// <summary>
        /// DataGridView'de Değiştirme Öncesi Commun Kontrolu
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool DataGrid_DegistirmeKontrolu(DataGridView d)
        {
            // Unlike DataGrid_SilmeKontrolu this needs SelectedRows, so in a grid where the user
            // has selected only cells, not whole rows, it reports no selection and returns false;
            // no confirmation is asked.
            if (d.Rows.Count == 0)
            {
                MessageBox.Show("Listede Satır Bulunmamaktadır");
                return false;
            }
            else if (d.SelectedRows.Count == 0)
            {
                MessageBox.Show("Lütfen Seçim Yapınız");
                return false;
            }
            return true;
        }
        /// <summary>
        /// DataGrid Hücrelerdeki Değerleri Tarayarak istenilen Sütundaki Maksimum Değeri döndürür
        /// </summary>
        /// <param name="d"></param>
        /// <param name="sutunAdi"></param>
        /// <returns></returns>
        public static double DataGrid_Sutundaki_Maksimum_Deger(DataGridView d, string sutunAdi)
        {
            // Scans every row of the named column and keeps the largest value that parses as a
            // double in the current culture; rows whose cell is null, whose column name is unknown
            // or whose text is not a number are skipped by the empty catch or the failed TryParse.
            bool sonuc = false;
            double yeniSayi = 0;
            // double.MinValue marks that nothing has been parsed yet, so all-negative columns
            // still work: values -8 and -3 give -3, while an empty grid or a column of text gives
            // 0 at the end.
            double sayi = double.MinValue;
            for (int i = 0; i < d.Rows.Count; i++)
            {
                try
                {
                    // Example in a culture with a period as decimal mark: cells 3, abc and 7.5
                    // give 3, then a skip, then 7.5 as the result.
                    sonuc = Double.TryParse(d.Rows[i].Cells[sutunAdi].Value.ToString(), out yeniSayi);
                    if (sonuc)
                        if (yeniSayi > sayi) sayi = yeniSayi;
                }
                catch (Exception)
                {
                }
            }

            return sayi == double.MinValue ? 0 : sayi;
        }

        /// <summary>
        /// ListView'de Silme Öncesi Communa Kontrolu
        /// </summary>
        /// <param name="lw"></param>
        /// <returns></returns>
        public static bool ListView_SilmeKontrolu(ListView lw)
        {
            // The same three-step check as DataGrid_SilmeKontrolu applied to ListView items: no
            // items, no selected item, then an OK/Cancel question whose default button is Cancel.
            if (lw.Items.Count == 0)
            {
                MessageBox.Show("Listede Satır Bulunmamaktadır");
                return false;
            }
            else if (lw.SelectedItems.Count == 0)
            {
                MessageBox.Show("Lütfen Seçim Yapınız");
                return false;
            }
            DialogResult result1 = MessageBox.Show("Silmek İstediğinize Emin misiniz ?", "Silme İşlemi",
           MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result1 == DialogResult.Cancel) return false;
            return true;
        }
        /// <summary>
        /// ListView'de Değiştirme Öncesi Commun Kontrolu
        /// </summary>
        /// <param name="lw"></param>
        /// <returns></returns>
        public static bool ListView_DegistirmeKontrolu(ListView lw)
        {
            // Only the first two checks of ListView_SilmeKontrolu; true means at least one item is
            // selected, and no confirmation is shown.
            if (lw.Items.Count == 0)
            {
                MessageBox.Show("Listede Satır Bulunmamaktadır");
                return false;
            }
            else if (lw.SelectedItems.Count == 0)
            {
                MessageBox.Show("Lütfen Seçim Yapınız");
                return false;
            }
            return true;
        }

        /// <summary>
        /// programı başlat arguman yolla (tam program adresi verilmekte) 
        /// </summary>
        /// <param name="programAdi"></param>
        /// <param name="arguman"></param>
        /// <returns></returns>
        public static bool ProgramCalistir(string programAdi, string arguman = "")
        {
            // Any exception while starting, such as a missing file, turns into false; true only
            // means the start call returned without throwing, not that the program kept running.
            try
            {
                // Without arguments the started process's name is shown in a message box before
                // returning; with arguments the process is started without that message.
                if (arguman == "")
                {
                    System.Diagnostics.Process process = System.Diagnostics.Process.Start(programAdi);
                    MessageBox.Show(process.ProcessName);
                }
                else
                    System.Diagnostics.Process.Start(programAdi, arguman);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Process İsmiyle Kapatır
        /// </summary>
        /// <param name="programAdi"></param>
        /// <returns></returns>
        public static bool ProgramKapat(string programAdi)
        {
            // Takes a snapshot of all processes and kills the first whose ProcessName equals
            // programAdi exactly, so the name is given without the .exe extension and with
            // matching case; later processes with the same name keep running.
            System.Diagnostics.Process[] islemler = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process program in islemler)
            {
                if (program.ProcessName == programAdi)
                {
                    // WaitForExit blocks the calling thread until the process has ended, so true
                    // comes back only after it is gone; exceptions from Kill, for example when
                    // access is refused, are not caught here.
                    program.Kill();
                    program.WaitForExit();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Process Nesnesiyle Kapatır
        /// </summary>
        /// <param name="program"></param>
        /// <returns></returns>
        public static bool ProgramKapat(System.Diagnostics.Process program)
        {
            // Looks the process up again in a fresh snapshot by Id and name, so the kill acts on a
            // live entry; requiring the name as well keeps an unrelated process that now has the
            // same Id from matching.
            System.Diagnostics.Process[] islemler = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process islem in islemler)
            {
                if (islem.ProcessName == program.ProcessName && islem.Id == program.Id)
                {
                    islem.Kill();
                    islem.WaitForExit();
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True yollarsa Sadece Name Olarak yollar False Yollarsa Process Nesnesi Olarak
        /// </summary>
        /// <param name="sadeceNameYolla"></param>
        /// <returns></returns>
        public static ArrayList CalisanProgramlarinListesi(bool sadeceNameYolla = true)
        {
            // Each call takes a new snapshot; with sadeceNameYolla true the list holds strings,
            // otherwise Process objects, so callers must cast items to the matching type.
            ArrayList programlar = new ArrayList();
            System.Diagnostics.Process[] islemler = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process program in islemler)
            {
                if (sadeceNameYolla)
                    programlar.Add(program.ProcessName);
                else
                    programlar.Add(program);
            }
            return programlar;
        }
        /// <summary>
        /// Bu program 2 kez çalıştırılmış durumdamı ?
        /// </summary>
        /// <returns></returns>
        public static bool programCalisiyorMu()
        {
            // Counts processes whose name equals this executable's file name without extension;
            // the running program is one of them, so a count above 1 means another process with
            // that name exists. For App.exe with two processes named App the result is true,
            // whether or not the second one is this program.
            int bulNo = 0;
            string bulunan = System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            ArrayList calisanProgramlar = CalisanProgramlarinListesi(true);
            foreach (object item in calisanProgramlar)
            {
                if (item.ToString() == bulunan)
                {
                    bulNo++;
                }
            }
            if (bulNo > 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Byte tipindeki bir değeri bit tipinde dizi olarak geri döndürür.
        /// </summary>
        /// <param name="veri"></param>
        /// <returns></returns>
        public static bool[] ByteToBit(byte veri)
        {
            // BitArray numbers bits from the least significant one, so bitler[0] is the lowest
            // bit: veri 5, binary 00000101, gives true, false, true, then five false.
            byte[] bytelar = new byte[] { veri };
            bool[] bitler = new bool[8];

            BitArray ba = new BitArray(bytelar);
            for (int i = 0; i < 8; i++)
            {
                bitler[i] = ba[i];
            }
            return bitler;

        }
        /// <summary>
        /// Bir bit tipi diziyi 1 byte bir değere çevirmeye yarar. 
        /// </summary>
        /// <param name="bitler"></param>
        /// <returns></returns>
        public static byte BitToByte(bool[] bitler)
        {
            // Exactly eight flags are required; any other length throws ArgumentException before
            // any conversion.
            if (bitler.Length != 8)
            {
                throw new ArgumentException("Veri Byte Çevrilemez");
            }
            // CopyTo packs flag 0 into the lowest bit, making this the inverse of ByteToBit: true,
            // false, true followed by five false gives 5.
            BitArray ba = new BitArray(bitler);
            Byte[] bytedizi = new Byte[1];
            ba.CopyTo(bytedizi, 0);
            return bytedizi[0];
        }
        /// <summary>
        /// int tipinden byte tipine dönüştürür
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] IntToByte(int value)
        {
            // BitConverter follows the machine's byte order and the reversal then puts the most
            // significant byte first on a little-endian machine: value 1 gives 00 00 00 01, which
            // BytesToInt with its default reversal turns back into 1.
            var data = BitConverter.GetBytes(value);
            Array.Reverse(data);
            return data;
        }
        /// <summary>
        /// short tipinden Byte tipine çevirir
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static byte[] ShortToByte(short value)
        {
            // Same order as IntToByte for two bytes: on a little-endian machine 258 gives 01 02.
            var data = BitConverter.GetBytes(value);
            Array.Reverse(data);
            return data;
        }
        /// <summary>
        ///  Metin Veriyi Byte Cevirme
        /// </summary>
        /// <param name="Metin"></param>
        /// <returns></returns>
        public static byte[] StringToBytes(string Metin)
        {
            // Encoding.ASCII maps each character to one byte and replaces any character above 127,
            // such as a Turkish letter, with the question mark byte 63.
            return Encoding.ASCII.GetBytes(Metin);
        }
        /// <summary>
        /// Floata dönüşüm değeri. Unsafe Safe Seçeneği İleHata almayı engelledim
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static unsafe byte[] FloatToBytes(float value)
        {
            // Reinterprets the float's four bytes as a uint without numeric conversion, so the
            // IEEE 754 bit pattern is kept: 1.0f gives 0x3F800000.
            uint intValue = *(uint*)&value;
            return GetBytes(intValue);
        }
        /// <summary>
        /// Splits the value into four bytes, lowest first, regardless of the machine's byte order:
        /// 0x3F800000 gives 00 00 80 3F. This is the opposite order to IntToByte on a little-endian
        /// machine, so bytes from FloatToBytes are read back there by BytesToFloat with
        /// diziyiTersle false.
        /// </summary>
        static byte[] GetBytes(uint value)
        {
            return new byte[]
    {
        (byte)(value & 0xFF),
        (byte)((value >> 8) & 0xFF),
        (byte)((value >> 16) & 0xFF),
        (byte)((value >> 24) & 0xFF)
    };
        }
        /// <summary>
        /// Agır çalışan bir fonksiyon.
        /// </summary>
        /// <param name="veri"></param>
        /// <param name="diziyiTersle"></param>
        /// <returns></returns>
        public static float BytesToFloat(byte[] veri, bool diziyiTersle = true)
        {
            // Array.Reverse works in place, so the caller's array stays reversed after the call
            // and reusing it in a second call reads it in the opposite order; ToSingle then reads
            // the first four bytes in the machine's order.
            if (diziyiTersle) Array.Reverse(veri);
            return System.BitConverter.ToSingle(veri, 0);
        }
        /// <summary>
        /// Agır çalışan bir fonksiyon.
        /// </summary>
        /// <param name="veri"></param>
        /// <param name="diziyiTersle"></param>
        /// <returns></returns>
        public static int BytesToInt(byte[] veri, bool diziyiTersle = true)
        {
            // Example on a little-endian machine: 00 00 00 01 is reversed to 01 00 00 00 and read
            // as 1. The whole array is reversed, so with more than four bytes the last four move
            // to the front and are the ones read.
            if (diziyiTersle) Array.Reverse(veri);
            return BitConverter.ToInt32(veri, 0);
        }
        /// <summary>
        /// Agır çalışan bir fonksiyon.
        /// </summary>
        /// <param name="veri"></param>
        /// <param name="diziyiTersle"></param>
        /// <returns></returns>
        public static int BytesToShortInt(byte[] veri, bool diziyiTersle = true)
        {
            // Reads two bytes after the same in-place reversal: 01 02 becomes 02 01 and is read as
            // 258 on a little-endian machine; the short is widened to int, so FF FF gives -1.
            if (diziyiTersle) Array.Reverse(veri);
            return BitConverter.ToInt16(veri, 0);
        }
        /// <summary>
        /// Byte Dizisinden Stringe dönüşüm
        /// </summary>
        /// <param name="veri"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] veri)
        {
            // ISO-8859-9 is a single-byte code page, so each input byte becomes exactly one
            // character, including bytes above 127 that ASCII cannot represent.
            return Encoding.GetEncoding("iso-8859-9").GetString(veri);
        }
        /// <summary>
        /// ini dosyasını 0. satırdan okur.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <returns></returns>
        public static SortedList iniDosyasiOku(string dosyaYolu)
        {
            // Returns null when the file is missing; otherwise a SortedList keyed by int and
            // ordered by key, holding whatever was read before any error.
            SortedList diziler = null;
            if (!File.Exists(dosyaYolu)) { return diziler; }
            int anahtarNo = 0;
            string anahtar = "";
            StreamReader oku = null;
            try
            {
                diziler = new SortedList();

                using (FileStream dosyaAc = new FileStream(dosyaYolu, FileMode.Open, FileAccess.Read))
                {
                    using (oku = new StreamReader(dosyaAc, Encoding.Default))
                    {

                        while (true)
                        {
                            string dosyadan = oku.ReadLine();
                            if (dosyadan == null)
                                break;

                            // Lines that are empty or start with an opening bracket, such as
                            // section headers, are skipped; the next check also drops lines ending
                            // in a closing bracket, and lines with no equals sign are ignored.
                            if (dosyadan.Length > 0) { if (dosyadan[0] == '[') { continue; } } else { continue; }
                            if (dosyadan.Length > 1 && dosyadan[dosyadan.Length - 1] == ']') { continue; }
                            if (dosyadan.IndexOf("=") == -1) { continue; }

                            // The key is the text before the first equals sign and must parse as
                            // an int, surrounding spaces allowed: 3=abc stores key 3 with value
                            // abc, 3=a=b stores a=b, name=abc is skipped because the key is not a
                            // number, and 4= is skipped because nothing follows the sign.
                            anahtar = dosyadan.Substring(0, dosyadan.IndexOf("="));
                            bool sonuc = int.TryParse(anahtar, out anahtarNo);
                            // SortedList.Add throws on a repeated key, so a second line with key 3
                            // ends reading: the catch below shows the message and the list is
                            // returned with the entries read before it.
                            if (sonuc)
                                if ((dosyadan.IndexOf("=") + 1) < dosyadan.Length)
                                    diziler.Add(anahtarNo, dosyadan.Substring(dosyadan.IndexOf("=") + 1));
                        }
                    }
                }

            }
            catch (Exception hata)
            {
                MessageBox.Show("Hata : " + hata.Message);
            }

            return diziler;
        }
        /// <summary>
        /// program config dosyasını satır olarak okur
        /// </summary>
        /// <param name="ayarSiraNo"></param>
        /// <returns></returns>
        public static object prgCnfgAyarAl(int ayarSiraNo, string dosyaYolu)
        {
            // Reads the file as text through TxtDosyasiOku and then parses it; a file that is not
            // well-formed XML makes LoadXml throw, and that exception is not caught here.
            XmlDocument doc = new XmlDocument();
            XmlNode root;

            if (File.Exists(dosyaYolu))
            {
                string veri = TxtDosyasiOku(dosyaYolu);
                doc.LoadXml(veri);
            }
            else
            {
                MessageBox.Show(dosyaYolu + " dosyasını oluşturunuz");
                return null;
            }
            root = doc.DocumentElement;
            // Returns the text of the root's child at position ayarSiraNo counting from 0; for a
            // root holding A with 1 and B with 2, index 1 gives 2. Comment nodes inside the root
            // count as children too, so adding one shifts the positions of the settings after it.
            return root.ChildNodes[ayarSiraNo].InnerText;
        }
        /// <summary>
        /// program config dosyasını isim tanımı yaparak okur
        /// </summary>
        /// <param name="ayarGrubu"></param>
        /// <param name="ayarAdi"></param>
        /// <returns></returns>
        public static object prgCnfgAyarAl(string ayarGrubu, string ayarAdi, string dosyaYolu)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root, childNode, childAdiIlk;

            if (File.Exists(dosyaYolu))
            {
                string veri = TxtDosyasiOku(dosyaYolu);
                doc.LoadXml(veri);
            }
            else
            {
                MessageBox.Show(dosyaYolu + " dosyasını oluşturunuz");
                return null;
            }

            root = doc.DocumentElement;

            // Group and setting names are compared after lowering both sides, so Baglanti and
            // baglanti match; SingleOrDefault throws if two siblings share the same name, and that
            // exception leaves this method.
            childNode = root.ChildNodes.Cast<XmlNode>().Where(node => node.Name.ToLower() == ayarGrubu.ToLower()).SingleOrDefault();
            // A missing group or setting gives an empty string while a missing file gives null, so
            // callers can tell the two cases apart.
            if (childNode == null) return "";
            childAdiIlk = childNode.ChildNodes.Cast<XmlNode>().Where(node => node.Name.ToLower() == ayarAdi.ToLower()).SingleOrDefault();
            if (childAdiIlk == null) return "";

            return childAdiIlk.InnerText;
        }
        /// <summary>
        /// program config dosyasın ayar değerini satır olrak belirterek değiştirir.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="ayarSiraNo"></param>
        /// <param name="deger"></param>
        /// <returns></returns>
        public static bool prgCnfgAyarDegistir(string dosyaYolu, int ayarSiraNo, string deger)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode root;

            if (File.Exists(dosyaYolu))
            {
                string veri = TxtDosyasiOku(dosyaYolu);
                doc.LoadXml(veri);
            }
            else
            {
                MessageBox.Show(dosyaYolu + " dosyasını oluşturunuz");
                return false;
            }
            root = doc.DocumentElement;
            try
            {
                // Only the text of the chosen child changes; the whole document is then written
                // back with veriXML true so line feeds in the markup become the system newline. An
                // exception, such as from an index past the last child, gives false.
                root.ChildNodes[ayarSiraNo].InnerText = deger;
                TxtDosyaYaz(dosyaYolu, doc.InnerXml, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// isim tanımını vererek config dosyasını değiştirir.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="ayarGrubu"></param>
        /// <param name="ayarAdi"></param>
        /// <param name="deger"></param>
        public static bool prgCnfgAyarDegistir(string dosyaYolu, string ayarGrubu, string ayarAdi, string deger)
        {
            XmlDocument doc = new XmlDocument();
           
            if (File.Exists(dosyaYolu))
            {
                string veri = TxtDosyasiOku(dosyaYolu);
                doc.LoadXml(veri);
            }
            else
            {
                MessageBox.Show(dosyaYolu + " dosyasını oluşturunuz");
                return false;
            }
            try
            {
                XmlNode childNode;
                XmlNode childAdiIlk;
                // The same case-insensitive two-level lookup as the named prgCnfgAyarAl, but
                // inside the try, so duplicate names and other exceptions give false instead of
                // escaping; a missing group or setting also gives false and leaves the file
                // untouched.
                childNode = doc.DocumentElement.ChildNodes.Cast<XmlNode>().Where(node => node.Name.ToLower() == ayarGrubu.ToLower()).SingleOrDefault();
                if (childNode == null) return false;
                childAdiIlk = childNode.ChildNodes.Cast<XmlNode>().Where(node => node.Name.ToLower() == ayarAdi.ToLower()).SingleOrDefault();
                if (childAdiIlk == null) return false;
                // Setting InnerText replaces any child markup of the setting with the plain text
                // deger, which is escaped as needed when the document is written out.
                childAdiIlk.InnerText = deger;
                TxtDosyaYaz(dosyaYolu, doc.InnerXml, true);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Beklemek için bu fonksiyonu kullan Thread.Sleep Donma Yaratıyor.
        /// </summary>
        /// <param name="miliSaniye"></param>
        public static void Bekleme(int miliSaniye)
        {
            // Busy-waits while pumping the message loop with Application.DoEvents, so the window
            // keeps repainting and reacting; other event handlers, including ones that call back
            // into this code, can run during the wait. A zero or negative time returns at once
            // without pumping.
            DateTime eskiZaman = DateTime.Now;
            TimeSpan zaman = TimeSpan.Zero;
            while (zaman.TotalMilliseconds < miliSaniye)
            {
                Application.DoEvents();
                // Elapsed time comes from DateTime.Now, so the wait can end early or late if the
                // system clock is changed while waiting.
                zaman = DateTime.Now - eskiZaman;
            }
        }
        /// <summary>
        /// Kontrol Getirme Fonksiyonu
        /// </summary>
        /// <param name="kontrolAdi"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static object KontrolGetir(string kontrolAdi, Control c)
        {
            // Searches depth first and looks inside each child's own children before checking the
            // child's name, returning the first match or null; the container c itself is never
            // compared.
            foreach (Control kontrol in c.Controls)
            {
                if (kontrol.Controls.Count > 0)
                {
                    // A non-null result from a nested container ends the search at once, so a
                    // deeper match inside an earlier child wins over a later sibling with the same
                    // name.
                    object deger = KontrolGetir(kontrolAdi, kontrol);
                    if (deger != null) return deger;
                }
                if (kontrol.Name == kontrolAdi)
                {
                    return kontrol;
                }
            }
            return null;
        }
        /// <summary>
        /// Bir kontroldeki tüm kontrolleri getirmek için te Yazıldı
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static object[] KontroldakiTumKontroller(Control c)
        {
            // Returns null for a null control or one with no children, never an empty array.
            ArrayList kontroller = new ArrayList();
            if (c == null) return null;
            if (c.Controls == null) return null;

            foreach (Control kontrol in c.Controls)
            {
                if (kontrol.Controls.Count > 0)
                {
                    // The recursive call only happens for a child with at least one control, so it
                    // never returns null here; each child's descendants are added before the child
                    // itself, so a panel holding two buttons gives button1, button2, panel.
                    kontroller.AddRange(KontroldakiTumKontroller(kontrol));
                }
                kontroller.Add(kontrol);
            }
            if (kontroller.Count == 0) return null;
            return kontroller.ToArray();
        }
        /// <summary>
        /// txt dosyası okuma aracı
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <returns></returns>
        public static string TxtDosyasiOku(string dosyaYolu)
        {
            // A missing file gives an empty string, the same value as an empty file or a read
            // error.
            if (!File.Exists(dosyaYolu)) { return ""; }
            string dosyaIcerigi = "";

            StreamReader oku = null;
            FileStream dosyaOku = null;
            try
            {
                int kereSayisi = 0;
                // Tries to open the file up to 200 times, waiting 25 ms between attempts through
                // Bekleme, so a file briefly held elsewhere is waited for about five seconds at
                // most while the window keeps responding.
                while (true)
                {
                    Application.DoEvents();
                    if (kereSayisi == 200) break;
                    try
                    {
                        dosyaOku = new FileStream(dosyaYolu, FileMode.Open, FileAccess.Read);
                        break;
                    }
                    catch (Exception)
                    {
                        Tools.Bekleme(25);
                    }
                    kereSayisi += 1;
                }

                // If every attempt failed, dosyaOku is still null and creating the reader throws;
                // the catch below then shows the message and an empty string is returned.
                using (oku = new StreamReader(dosyaOku, Encoding.Default))
                {
                    string dosyadanAlinanSatir = "";
                    bool basMi = true;
                    // Lines are joined with a single line feed whatever the file used, and nothing
                    // follows the last line: a file with lines a and b, each ending in CR LF,
                    // reads back as a, a line feed, and b.
                    while (true)
                    {
                        dosyadanAlinanSatir = oku.ReadLine();
                        if (dosyadanAlinanSatir == null)
                            break;
                        if (basMi)
                        {
                            basMi = false;
                            // The first line is added without a leading separator; every later
                            // line is prefixed with one.
                            dosyaIcerigi += dosyadanAlinanSatir;
                            continue;
                        }

                        dosyaIcerigi += "\n" + dosyadanAlinanSatir;
                    }
                }
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message + "  Dosya Hatası");
            }
            finally
            {
                // Both closes are wrapped so that a null reader or stream left by an early failure
                // does not raise an error out of finally; closing an already disposed reader does
                // nothing.
                try
                {
                    oku.Close();
                    dosyaOku.Close();
                }
                catch (Exception)
                {
                }
            }
            return dosyaIcerigi;
        }

        /// <summary>
        /// Şifrelenmiş dosyayı okuyarak döndür.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="KullaniciAdi"></param>
        /// <param name="Sifre"></param>
        /// <returns></returns>
        public static string Sifreli_DosyaOku(string dosyaYolu, string KullaniciAdi, string Sifre)
        {
            string okunanVeri = "";

            string dosyaIcerigi = TxtDosyasiOku(dosyaYolu);
            // Empty content, which includes a missing file, returns an empty string without
            // calling kS.Coz.
            if (dosyaIcerigi != "")
                okunanVeri = kS.Coz(dosyaIcerigi, KullaniciAdi, Sifre);

            return okunanVeri;
        }
        /// <summary>
        /// Txt dosyası yazma aracı
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="yazilacakVeri"></param>
        /// <param name="veriXML"></param>
        /// <returns></returns>
        public static bool TxtDosyaYaz(string dosyaYolu, string yazilacakVeri, bool veriXML = false)
        {
            if (veriXML)
            {
                // With veriXML each line feed becomes Environment.NewLine before writing, which on
                // Windows turns the line-feed-joined text from TxtDosyasiOku and from XML InnerXml
                // into CR LF lines.
                yazilacakVeri = yazilacakVeri.Replace("\n", Environment.NewLine);
            }
            // The file must already exist: a missing file returns false with no message, and
            // FileMode.Truncate below empties the existing file before writing, so this method
            // never creates a file.
            if (!File.Exists(dosyaYolu)) { return false; }
            StreamWriter yaz = null;
            try
            {

                using (FileStream dosyaYaz = new FileStream(dosyaYolu, FileMode.Truncate, FileAccess.Write))
                {
                    using (yaz = new StreamWriter(dosyaYaz, Encoding.Default))
                    {
                        char[] tmp = yazilacakVeri.ToCharArray();
                        // Writes every character of the text with Encoding.Default, the same
                        // encoding TxtDosyasiOku and iniDosyasiOku read with.
                        yaz.Write(tmp, 0, yazilacakVeri.Length);
                        yaz.Close();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Kaydetme İşlemi Gerçekleştirilemedi \n");
                return false;
            }
            finally
            {
                try
                {
                    // This Close runs even after the using block has closed the writer, where a
                    // second Close does nothing; a null writer from an early failure is caught
                    // silently.
                    yaz.Close();
                }
                catch (Exception)
                {
                }
            }
            return true;
        }
        /// <summary>
        /// Şifreli yazma işlemi
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="yazilacakVeri"></param>
        /// <param name="KullaniciAdi"></param>
        /// <param name="Sifre"></param>
        /// <returns></returns>
        public static bool Sifreli_DosyaYaz(string dosyaYolu, string yazilacakVeri, string KullaniciAdi, string Sifre)
        {
            try
            {
                // The text from kS.Sifrele is written with veriXML false, so its line feeds are
                // kept as they are; an exception from kS.Sifrele gives false, and TxtDosyaYaz's
                // own result, including false for a missing file, is passed through.
                string sifrelenmisVeri = kS.Sifrele(yazilacakVeri, KullaniciAdi, Sifre);

                bool sonuc = TxtDosyaYaz(dosyaYolu, sifrelenmisVeri, false);
                return sonuc;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ListView Silme Sonrası veya ekleme Son Eleman Seçim Fonksiyonu
        /// </summary>
        /// <param name="seciliEleman"></param>
        /// <param name="lw"></param>
        public static void ListView_Silme_Sonra_Eleman_Secimi(int seciliEleman, ListView lw)
        {
            // Adds the chosen item to the current selection without clearing others, so with
            // MultiSelect on, earlier selected items stay selected; index 0 picks the first item,
            // an index past the end picks the last, and an empty list does nothing.
            if (seciliEleman == 0 && lw.Items.Count > 0)
            {
                lw.Items[0].Selected = true;
                lw.Select();
            }
            else if (seciliEleman >= lw.Items.Count && lw.Items.Count > 0)
            {
                // With 4 items left after deleting the last of 5, index 4 is out of range and item
                // 3 is selected.
                lw.Items[lw.Items.Count - 1].Selected = true;
                lw.Select();
            }
            else if (lw.Items.Count > 0)
            {

                // Indexes from 1 to Items.Count - 1 select that item; the index must not be
                // negative.
                lw.Items[seciliEleman].Selected = true;
                lw.Select();
            }
        }

        /// <summary>
        /// ListView de Değiştirme sonra Seçim Yaptırır
        /// </summary>
        /// <param name="seciliEleman"></param>
        /// <param name="lw"></param>
        public static void ListView_Degistirmeden_Sonra_Eleman_Secimi(int seciliEleman, ListView lw)
        {
            // Only checks that the list is not empty; the index is used as given, so it must lie
            // between 0 and Items.Count - 1.
            if (lw.Items.Count > 0)
            {
                lw.Items[seciliEleman].Selected = true;
                lw.Select();
            }
        }
        /// <summary>
        /// ListView'de İstenilen Elemanın Seçimini Bage Döndürülür
        /// </summary>
        /// <param name="eleman"></param>
        /// <param name="lw"></param>
        public static void ListView_SecimYap(int eleman, ListView lw)
        {
            if (lw.Items.Count > 0)
            {
                // An index outside 0 to Items.Count - 1 is ignored here, and nothing is selected
                // or focused.
                if (eleman < lw.Items.Count && eleman >= 0)
                {
                    lw.Items[eleman].Selected = true;
                    lw.Select();
                }
            }
        }
        /// <summary>
        /// Veri Tabanı Metin Uygunluk Kontrolu
        /// </summary>
        /// <param name="yazi"></param>
        /// <returns></returns>
        public static bool DB_Metin_Gecerlilik_Kontrol(string yazi)
        {
            // The pattern is not anchored, so it only has to occur somewhere in the text, and its
            // unescaped period matches any character. db12.dbx3@int matches as db, digits 12, any
            // character, dbx, the digit 3, @ and int; db12.dbx34@int fails because exactly one
            // digit must come right before the @.
            string test = @"(db)([0-9])+.(d|w|dbx|r)([0-9])(@)(test|bool|int|dint|real)";

            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(test);

            bool sonuc = reg.IsMatch(yazi);

            return sonuc;
        }
        /// <summary>
        /// Email Adresini Test Etmek İçin
        /// </summary>
        /// <param name="emailAdres"></param>
        /// <returns></returns>
        public static bool TestEmailRegex(string emailAdres)
        {
            // The whole text must match: the part before @ is either dot-separated runs of
            // characters other than brackets, quotes, spaces, commas, semicolons, colons,
            // backslashes and @, or a quoted string; the part after is either four groups of 1 to
            // 3 digits in square brackets or dot-separated labels of letters, digits and hyphens
            // ending in a label of at least two letters.
            string pattern = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);
            bool sonuc = reg.IsMatch(emailAdres);
            return sonuc;
        }
        /// <summary>
        /// internet adresini test etmek için
        /// </summary>
        /// <param name="webAdres"></param>
        /// <returns></returns>
        public static bool TestWebRegex(string webAdres)
        {
            string pattern = @"^http(s)?://([\w-]+.)+[\w-]+(/[\w- ./?%&=])?$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);
            bool sonuc = reg.IsMatch(webAdres);
            return sonuc;
        }
        /// <summary>
        /// '#,##0.00' Numeric Format Testi
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static bool Test_SayiFormat_Regex(string format)
        {
            // Accepts an optional u or U, one or more #, an optional comma followed by more #, any
            // number of zeros and an optional period with at least one zero. #,##0.00 matches as
            // #, ,##, 0 and .00; 0.00 fails because a # must come first, and #,##0. fails because
            // the period needs a following zero.
            string pattern = @"^(u|U)?#+([,]#+)?0*(\.0+)?$";
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(pattern);
            bool sonuc = reg.IsMatch(format);
            return sonuc;
        }
        /// <summary>
        /// Controle imaj Olarak Alma
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Bitmap CaptureControl(Control control)
        {
            // Copies the pixels the control currently shows into a new bitmap of the control's
            // size; the caller owns the returned bitmap and must dispose it.
            Bitmap bitmap;
            using (Graphics gSrc = control.CreateGraphics())
            {
                // Creating the bitmap from gSrc gives it the same resolution as the control's
                // drawing surface.
                bitmap = new Bitmap(control.Width, control.Height, gSrc);
                using (Graphics gDest = Graphics.FromImage(bitmap))
                {
                    // Raw device context handles are taken from both Graphics objects for BitBlt
                    // and released before the using blocks dispose those objects; while a handle
                    // is held its Graphics object cannot be drawn on.
                    IntPtr hdcSrc = gSrc.GetHdc();
                    IntPtr hdcDest = gDest.GetHdc();

                    // SourceCopy copies source pixels unchanged into the destination from the
                    // top-left corner, across the control's full width and height.
                    BitBlt(hdcDest, 0, 0, control.Width, control.Height, hdcSrc, 0, 0, (int)CopyPixelOperation.SourceCopy);

                    gSrc.ReleaseHdc(hdcSrc);
                    gDest.ReleaseHdc(hdcDest);
                }
            }
            return bitmap;
        }
        /// <summary>
        /// Color tipini Hex dönüşümü yapıyor
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static string Color_To_HexConverter(Color c)
        {
            // Alpha is dropped and each channel is written as two upper-case hex digits: red 255,
            // green 128, blue 0 gives #FF8000.
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
        /// <summary>
        /// Color Tipini RGB Dönüşümü
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static byte[] Color_To_RGBConverter(Color c)
        {
            // Returns red, green and blue in that order, leaving out alpha.
            byte[] rgb = new byte[3];
            rgb[0] = c.R;
            rgb[1] = c.G;
            rgb[2] = c.B;
            return rgb;
        }
        /// <summary>
        /// Kaynak Gösterilerek Hazırlanmış Güzel Bir Method
        /// Bir Değişkenin Adını String olarak döndürür
        /// Örnek : Tools.DegiskenAdi_To_String<object>(() => OrnekDegisken)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="memberExpression"></param>
        /// <returns></returns>
        public static string DegiskenAdi_To_String<T>(Expression<Func<T>> memberExpression)
        {
            // The lambda body must be a member access such as a field or property; any other body,
            // such as a constant or a method call, makes the cast throw InvalidCastException.
            MemberExpression expressionBody = (MemberExpression)memberExpression.Body;           
            return expressionBody.Member.Name;
        }
        /// <summary>
        /// Çerçeve Yerleştirme İşlemi
        /// </summary>
        /// <param name="color"></param>
        /// <param name="BorderSize"></param>
        /// <param name="dashStyle"></param>
        public static void CerceveYerlestir(Control nesne, int BorderSize, Color color, DashStyle dashStyle)
        {
            // Draws once on the control's current surface through CreateGraphics, so the border is
            // not kept: the next repaint of the control erases it, and it has to be drawn again
            // after painting to stay visible.
            Pen KalemBoyutlari = new Pen(color, BorderSize);
            KalemBoyutlari.DashStyle = dashStyle;
            Graphics GraphicFonksiyonlarim;

            int GenislikToplam = nesne.Width;
            int YukseklikToplam = nesne.Height;
            GraphicFonksiyonlarim = nesne.CreateGraphics();
            // Left and top lines lie on x 0 and y 0, while the right and bottom lines are pulled
            // in by 1 plus BorderSize: width 100 and BorderSize 2 put the right line at x 97.
            GraphicFonksiyonlarim.DrawLine(KalemBoyutlari, 0, 0, 0, YukseklikToplam);
            GraphicFonksiyonlarim.DrawLine(KalemBoyutlari, GenislikToplam - 1 - BorderSize, 0, GenislikToplam - 1 - BorderSize, YukseklikToplam);
            GraphicFonksiyonlarim.DrawLine(KalemBoyutlari, 0, 0, GenislikToplam, 0);
            GraphicFonksiyonlarim.DrawLine(KalemBoyutlari, 0, YukseklikToplam - 1 - BorderSize, GenislikToplam, YukseklikToplam - 1 - BorderSize);
            // Both the Graphics object and the pen are disposed here, so nothing from this call
            // stays allocated.
            GraphicFonksiyonlarim.Dispose();
            KalemBoyutlari.Dispose();
        }
        /// <summary>
        /// Kaynak Gösterilerek Hazırlanmış Güzel Bir Method
        /// Bir Sınıftaki Hedef Özellik Değerini Almak
        /// Örnek : Tools.Nesne_Ozellik_Degeri_Al(txt_isim, "Size")
        /// </summary>
        /// <param name="propName"></param>
        /// <returns></returns>
        private static PropertyDescriptor GetPropertyByName(string propName, Control Kontrol)
        {

            // Looks the property up by name among the control's component properties; an unknown
            // name throws ArgumentException with the message Hata and propName as the parameter
            // name rather than returning null.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(Kontrol)[propName];
            if (prop == null)
                throw new ArgumentException("Hata", propName);
            return prop;
        }
        /// <summary>
        /// Bir Sınıftaki Hedef Özellik Değerini Almak
        /// </summary>
        /// <param name="Nesne"></param>
        /// <param name="ozellikAdi"></param>
        /// <returns></returns>
        public static object Nesne_Ozellik_Degeri_Al(Control Nesne, string ozellikAdi)
        {
            // Goes through the property descriptor, so the value comes back as object and must be
            // cast by the caller, for example to Size for the Size property.
            return GetPropertyByName(ozellikAdi, Nesne).GetValue(Nesne);
        }
        /// <summary>
        /// Kaynak Gösterilerek Hazırlanmış Güzel Bir Method
        /// Bir Sınıftaki Hedef Özellik Değerini Değiştirmek
        /// Örnek : Tools.Nesne_Ozellik_Degeri_Degistir(txt_isim, "Size", new Size(143, 20))
        /// </summary>
        /// <param name="Nesne"></param>
        /// <param name="ozellikAdi"></param>
        /// <param name="yeniDeger"></param>
        public static void Nesne_Ozellik_Degeri_Degistir(Control Nesne, string ozellikAdi, object yeniDeger)
        {
            // yeniDeger must be of the property's type; the descriptor sets it on the control
            // directly, so an incompatible value makes SetValue throw.
            GetPropertyByName(ozellikAdi, Nesne).SetValue(Nesne, yeniDeger);
        }
        /// <summary>
        /// maksimum 2147483647 int max değeri ile sınırlıdır
        /// </summary>
        /// <param name="maksSayi"></param>
        /// <returns></returns>
        public static int Rastgele_Tam_Sayi(int maksSayi = -1)
        {
            // A new Random seeded from a fresh Guid's hash is made on every call, so each call
            // draws from its own seed.
            Random random = new Random(Guid.NewGuid().GetHashCode());
            // The default -1 returns a value from 0 up to but not including int.MaxValue; any
            // other value n gives 0 to n - 1, so 10 gives 0 to 9 and 0 gives 0, while other
            // negative values make Next throw ArgumentOutOfRangeException.
            if (maksSayi == -1) return random.Next();
            return random.Next(maksSayi);
        }
        /// <summary>
        /// Kaynak Gösterilere Hazırlanmış Güzel Bir Method
        /// İsmini Yazarak Form Aratma
        /// Örnek : Tools.String_ile_Form_Cagirma("Form2")
        /// </summary>
        /// <param name="formAdi"></param>
        /// <returns></returns>
        public static Form String_ile_Form_Cagirma(string formAdi)
        {

            // Type.GetType takes a namespace-qualified name and, without an assembly-qualified
            // name, searches only the assembly containing this code and the core library; a name
            // it cannot resolve returns null here.
            Type type = Type.GetType(formAdi);

            if (type == null)
                return null;

            // The type's public parameterless constructor runs even if the type is not a Form, and
            // as then turns such an instance into null; the new form is not shown.
            var formInstance = Activator.CreateInstance(type) as Form;
            return formInstance;

        }
        /// <summary>
        /// Formları Tip Kontrolu Yaparak Gönderir
        /// </summary>
        /// <returns></returns>
        public static ArrayList Design_Mode_Form_Listesi()
        {
            ArrayList DLLFormListesi = new ArrayList();
            Type baseform = typeof(System.Windows.Forms.Form);
            // GetCallingAssembly is the assembly of the method that called this one, so the list
            // describes the caller's forms, not necessarily this library's.
            Assembly asm = System.Reflection.Assembly.GetCallingAssembly();
            foreach (Type t in asm.GetTypes())
                if (baseform.IsAssignableFrom(t))
                {
                    // IsAssignableFrom accepts every class deriving from Form, directly or through
                    // another form, abstract ones included; only the short type names are stored.
                    DLLFormListesi.Add(t.Name);
                }

            return DLLFormListesi;
        }

        /// <summary>
        /// Designer Modda  Açık başlığı olan Formdan Control Nesnesi Bulma Bu Programa Sahip olan Forma Mahsus Arayüz
        /// Basit Nesne Cağrımı Örn : TextBox txt = (TextBox)selectedForm.Controls.Find("txt_isim");
        /// </summary>
        /// <param name="formAdi"></param>
        /// <returns></returns>
        public static object Formdan_Nesne_Getir(string formAdi, string nesneAdi)
        {
            // Builds a new, unshown instance of the form through String_ile_Form_Cagirma, so its
            // controls hold their initial values rather than those of an open window; formAdi must
            // resolve to a form type, as the loop needs a non-null form.
            Form selectedForm = String_ile_Form_Cagirma(formAdi);
            // Only the form's direct children are checked; a control inside a panel or group box
            // is not found and null is returned.
            foreach (Control Kont in selectedForm.Controls)
            {
                if (Kont != null)
                    if (Kont.Name == nesneAdi)
                    {
                        return Kont;
                    }
            }
            return null;
        }
        /// <summary>
        /// Formdan Namespace Alma
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public static string Formdan_NameSpace_Adi(Form form)
        {
            return form.GetType().Namespace;
        }
        /// <summary>
        /// NameSpace işlemi için
        /// </summary>
        /// <returns></returns>
        public static string NameSpace_Adi()
        {
            // Returns the simple name of the assembly that contains Tools, which need not equal
            // any namespace inside it.
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            return asm.GetName().Name;
        }

        /// <summary>
        /// Method Çağırma İşlemi Sınıf veya Aktif Form İçin
        /// Tools.String_ile_Method_Cagirma(this, "Method");  => "Form1 Dosyasındaki Form1(Onload Methodu) çağırmak için
        /// Tools.String_ile_Method_Cagirma(x, "Method");      => "Sınıf1 Dosyasındaki Sınıf1(cek Methodu) çağırmak için
        /// </summary>
        /// <param name="c"></param>
        /// <param name="methodAdi"></param>
        public static void String_ile_Method_Cagirma(object c, string methodAdi)
        {
            // GetMethod finds only public methods by exact name; the method must take no
            // parameters because Invoke passes none, the name must not be overloaded or GetMethod
            // throws, and an unknown name leaves myMethod null. Exceptions from the invoked method
            // come back wrapped in TargetInvocationException.
            Type myType = c.GetType();
            MethodInfo myMethod = myType.GetMethod(methodAdi);
            myMethod.Invoke(c, null); //Örn : Tools.String_ile_Method_Cagirma(this, "Method")
        }

        /// <summary>
        /// Resources Dosyasındaki Resimleri Getirmek İçin...
        /// Bitmap imageForm2 = Tools.Resourceden_Resim_Getir("picture2.jpg")  //"jpg" Uzantıyı da kapsıyauyor proje ismi sonraki isimler de kullanılır
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static Bitmap Resourceden_Resim_Getir(string imageName)
        {
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The resource base name is the executing assembly's simple name followed by
            // .Properties.Resources.
            string kaynakAdi = asm.GetName().Name + ".Properties.Resources";
            System.Resources.ResourceManager kaynaklar = new System.Resources.ResourceManager(kaynakAdi, asm);
            // GetObject takes the resource key rather than a file name; an unknown key returns
            // null, and a resource that is not a bitmap makes the cast throw.
            Bitmap bmp = (Bitmap)kaynaklar.GetObject(imageName); //.jpg yapmadan yazabiliyoruz sadece
            return bmp;
        }
        /// <summary>
        /// Gönderdiğimiz control için kullanılır
        /// </summary>
        /// <param name="cerceve_Genislik"></param>
        /// <param name="cerceve_Yukseklik"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static Image Resmi_Cerceveye_Ayarla(int cerceve_Genislik, int cerceve_Yukseklik, Image image)
        {
            // Scales an image down to fit inside the frame while keeping its aspect ratio; an
            // image that already fits comes back as the same object, otherwise a new Bitmap is
            // returned, so the caller cannot assume it holds a separate copy.
            Image sonResim = null;
            double oran = 0d;
            bool genislikdenB = false;
            bool yuksekliktenB = false;
            bool genislikOraniBuyuk = false;
            if (image.Width > cerceve_Genislik) genislikdenB = true;
            if (image.Height > cerceve_Yukseklik) yuksekliktenB = true;
            // The side whose size-to-frame ratio is larger decides the scale. With a 200 by 200
            // frame, an 800 by 400 image has ratios 4 and 2, so width rules, oran is 4 and the
            // result is 200 by 100; a 100 by 300 image has ratios 0.5 and 1.5, so height rules and
            // the result is 66 by 200 after truncation.
            if (image.Width / (double)cerceve_Genislik > image.Height / (double)cerceve_Yukseklik) genislikOraniBuyuk = true;


            // The single bar evaluates both flags; either side being larger than the frame
            // triggers scaling.
            if (genislikdenB | yuksekliktenB)
            {
                if (genislikOraniBuyuk)
                {
                    if (image.Width > cerceve_Genislik)
                    {
                        oran = image.Width / ((double)cerceve_Genislik);
                        int x = cerceve_Genislik;
                        // Dividing by the same ratio keeps the proportions; the cast truncates, so
                        // a height of 99.9 becomes 99.
                        int y = (int)(image.Height / oran);
                        sonResim = new Bitmap(image, x, y);
                    }
                    else
                        sonResim = image;
                }
                else
                {
                    if (image.Height > cerceve_Yukseklik)
                    {
                        oran = image.Height / ((double)cerceve_Yukseklik);
                        int x = (int)(image.Width / oran);
                        int y = cerceve_Yukseklik;
                        sonResim = new Bitmap(image, x, y);
                    }
                    else
                        sonResim = image;
                }
            }
            else
                return image;
            return sonResim;
        }
        /// <summary>
        /// Direk Nesnenin Bulunduğu Formu Getirir
        /// this.Nesnenin_Bulundugu_Form  //this parametresi formu getiriyor
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Form Nesnenin_Bulundugu_Form(object control)
        {
            Form form = null;
            if (control is Control)
            {
                Control Control = (Control)control;
                // Walks up the Parent chain starting from the given control itself, so passing a
                // Form returns that form; a value that is not a Control, or a control not placed
                // on any form, gives null.
                while (Control != null)
                {
                    if (Control is Form)
                    {
                        break;
                    }
                    Control = Control.Parent;
                }
                if (Control == null)
                {
                    form = null;
                }
                else
                {
                    form = (Form)Control;
                }
            }
            return form;
        }
        /// <summary>
        /// Form İsmi İle Başka Projedeki Formu Metod Gibi Çağırma Netframework Kullanımı
        /// NameSpace_ile_Form_Cagirma("OrnekProje","Form1")
        /// </summary>
        /// <param name="nameSpaceAdi"></param>
        /// <param name="formAdi"></param>
        /// <returns></returns>
        public static Form NameSpace_ile_Form_Cagirma(string nameSpaceAdi, string formAdi)
        {
            // The type is looked up as the namespace, a period and the form name, under the same
            // Type.GetType rules as String_ile_Form_Cagirma, so OrnekProje and Form1 look for
            // OrnekProje.Form1.
            Type type = Type.GetType(nameSpaceAdi + "." + formAdi);
            if (type == null) return null;

            // A type that exists but is not a Form is still constructed, then discarded, giving
            // null.
            var formInstance = Activator.CreateInstance(type) as Form;

            if (formInstance != null)
            {
                return formInstance;
            }

            return null;

        }
        /// <summary>
        /// Dış Sınıfların Adreslerini Alma Class2.cs Gibi Boşluklu Olanlar da Çalışmıyor Quest
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="tamAdresiDonder"></param>
        /// <returns></returns>
        public static ArrayList Adres_ile_Sinif_Listesi_Getir(string dosyaYolu, bool tamAdresiDonder = false)
        {
            // Climbs three levels from the given path: for a path ending in
            // Proje\bin\Debug\App.exe the folders are Debug, then bin, then Proje, and the .cs
            // entries are listed from Proje only, without subfolders.
            string[] dizin = Directory.GetFileSystemEntries(Directory.GetParent(Directory.GetParent(Directory.GetParent(dosyaYolu).ToString()).ToString()).ToString(), "*.cs");
            ArrayList dosyaListe = new ArrayList();
            dosyaListe.Clear();
            for (int i = 0; i < dizin.Length; i++)
            {
                // Entries whose full path contains .Designer or .designer anywhere are skipped, so
                // designer files are left out; tamAdresiDonder chooses between the full path and
                // the name without .cs.
                if (dizin[i].IndexOf(".Designer") == -1)
                    if (dizin[i].IndexOf(".designer") == -1)
                    {
                        if (!tamAdresiDonder)
                            dosyaListe.Add(System.IO.Path.GetFileNameWithoutExtension(dizin[i]));
                        else
                            dosyaListe.Add(dizin[i]);
                    }
            }

            return dosyaListe;
        }
        /// <summary>
        /// Sadece Dış Formları Almak için yazıldı...
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <returns></returns>
        public static ArrayList Adres_ile_Form_Listesi_Getir(string dosyaYolu)
        {
            // Uses the same three-level climb but keeps only files ending in Designer.cs and
            // strips the designer part, so Form1.Designer.cs gives Form1.
            string[] dizin = Directory.GetFileSystemEntries(Directory.GetParent(Directory.GetParent(Directory.GetParent(dosyaYolu).ToString()).ToString()).ToString(), "*Designer.cs");
            ArrayList dosyaListe = new ArrayList();
            dosyaListe.Clear();
            for (int i = 0; i < dizin.Length; i++)
            {
                dosyaListe.Add(Path.GetFileNameWithoutExtension(dizin[i]).Replace(".Designer", "").Replace(".designer", ""));
            }
            return dosyaListe;
        }
        /// <summary>
        /// Gönderdiğimiz Path'e Ait Formu Dönderiyor.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="formAdi"></param>
        /// <returns></returns>
        public static Form ExeDLL_Dosyasindan_Form_Cagirma(string dosyaYolu, string formAdi)
        {
            // An empty or blank path returns null before any file access.
            if (dosyaYolu.Trim() == "") return null;

            // The file's bytes are loaded only to read its AssemblyName; the assembly searched is
            // the one AppDomain.Load returns for that name.
            Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(File.ReadAllBytes(dosyaYolu)).GetName());
            if (AssemblyCheck == null) return null;

            // Types are matched by short name, so namespaces are ignored; two types with the same
            // name make SingleOrDefault throw, and none gives null. The form is created with its
            // public parameterless constructor and is not shown.
            Type _SelectedType = AssemblyCheck.GetTypes().Where(x => x.Name == formAdi).ToList().SingleOrDefault();
            if (_SelectedType == null) return null;
            var formInstance = Activator.CreateInstance(_SelectedType) as Form;
            return formInstance;
        }
        /// <summary>
        /// Gönderdiğimiz Path'e Ait Nesneyi Dönderiyor Label textBox vs..
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="nesneAdi"></param>
        /// <returns></returns>
        public static object ExeDLL_Dosyasindan_Nesne_Cagirma(string dosyaYolu, string nesneAdi)
        {
            // The same name-based load and type lookup as ExeDLL_Dosyasindan_Form_Cagirma, but any
            // type with a public parameterless constructor is created and returned as object, not
            // only forms.
            Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(File.ReadAllBytes(dosyaYolu)).GetName());
            if (AssemblyCheck == null) return null;

            Type _SelectedType = AssemblyCheck.GetTypes().Where(x => x.Name == nesneAdi).ToList().SingleOrDefault();
            if (_SelectedType == null) return null;
            var Instance = Activator.CreateInstance(_SelectedType);
            return Instance;
        }
        /// <summary>
        /// Path İle Bulduğumuz Form İçinde Bulunan Formları Alıyoruz
        /// Sadece Form Bilgilerini Alma Controler Gözükmüyor.
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <returns></returns>
        public static ArrayList ExeDLL_Dosyasindaki_Tum_Formlar(string dosyaYolu)
        {
            try
            {
                ArrayList DLLFormListesi = new ArrayList();
                
                // Reads the file byte by byte into an array sized to its length, giving the same
                // array that File.ReadAllBytes gives the neighbouring methods.
                FileStream fs = new FileStream(dosyaYolu, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);

                int sayac = 0;
                long size = br.BaseStream.Length;
                byte[] data = new byte[size];

                byte okunanByte;
                while (size != sayac)
                {
                    okunanByte = br.ReadByte();
                    data[sayac] = okunanByte;
                    sayac++;

                }
                fs.Close();
                br.Close();

             

                // As in the other loaders, the bytes only supply the assembly name passed to
                // AppDomain.Load.
                Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(data).GetName());
                if (AssemblyCheck == null) return null;
                List<Type> _SelectedTypes = AssemblyCheck.GetTypes().ToList();
                if (_SelectedTypes == null) return null;

                foreach (var item in _SelectedTypes)
                {
                    // Only types whose direct base class is named Form, in any case, are listed; a
                    // form derived from another project form has that form as base and is left
                    // out. Any exception, including a missing file or a type that fails to load,
                    // shows a message with the path and returns null.
                    if (item.BaseType != null)
                        if (item.BaseType.Name.Trim().ToLower() == "form")
                        {
                            DLLFormListesi.Add(item.Name);
                        }
                }

                return DLLFormListesi;
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message + "  " + dosyaYolu);   
                return null;
            }

        }
        /// <summary>
        /// Seçilen Form Değerleri Döndüren Method Control Adları Alır
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="formAdi"></param>
        /// <returns></returns>
        public static ArrayList ExeDLL_Dosyasindaki_Formdaki_Degisken_ve_Kontroller(string dosyaYolu, string formAdi)
        {
            ArrayList Kontroller = new ArrayList();

            Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(File.ReadAllBytes(dosyaYolu)).GetName());
            if (AssemblyCheck == null) return null;

            Type _SelectedType = AssemblyCheck.GetTypes().Where(x => x.Name == formAdi).ToList().SingleOrDefault();
            if (_SelectedType == null) return null;

            // Public and non-public instance fields are listed by name; for a designer-built form
            // these include the fields holding its controls.
            BindingFlags access = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            List<FieldInfo> privateFields = (_SelectedType.GetFields(access)).ToList();
            foreach (FieldInfo info in privateFields)
            {
                Kontroller.Add(info.Name);
            }

            return Kontroller;
        }
        /// <summary>
        /// Gönderdiğimiz Dosyadaki Tüm Kontroller Geliyor
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <param name="nesneTipAdi"></param>
        /// <returns></returns>
        public static ArrayList ExeDLL_Dosyasindan_Nesne_Alma(string dosyaYolu, string nesneTipAdi)
        {
            ArrayList Kontroller = new ArrayList();
            Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(File.ReadAllBytes(dosyaYolu)).GetName());
            if (AssemblyCheck == null) return null;

            List<Type> _SelectedTypes = AssemblyCheck.GetTypes().ToList();
            if (_SelectedTypes == null) return null;

            foreach (Type item in _SelectedTypes)
            {
                // Compares each type's direct base class name with nesneTipAdi ignoring case and
                // surrounding spaces: UserControl lists types declared directly on UserControl,
                // but not types deriving from it through an intermediate class.
                if (item.BaseType != null)
                    if (item.BaseType.Name.Trim().ToLower() == nesneTipAdi.Trim().ToLower())
                    {
                        Kontroller.Add(item.Name);
                    }
            }

            return Kontroller;
        }
        /// <summary>
        /// Path'e Dayalı Formları Alır
        /// </summary>
        /// <param name="dosyaYolu"></param>
        /// <returns></returns>
        public static ArrayList ExeDLL_Dosyasindaki_Form_Listesi(string dosyaYolu)
        {
            ArrayList Formlar = new ArrayList();
            Assembly AssemblyCheck = AppDomain.CurrentDomain.Load(Assembly.Load(File.ReadAllBytes(dosyaYolu)).GetName());
            if (AssemblyCheck == null) return null;

            List<Type> _SelectedTypes = AssemblyCheck.GetTypes().ToList();
            bool bilesenMi = false;
            bool kapsayiciMi = false;
            if (_SelectedTypes != null)
            {
                foreach (Type item in _SelectedTypes)
                {
                    // Both flags are reset for every type so that a match on one type does not
                    // carry over to the next.
                    bilesenMi = false;
                    kapsayiciMi = false;
                    // A type is listed when its interfaces, which include those inherited from
                    // base classes, contain ones named IComponent and IContainerControl; in
                    // Windows Forms ContainerControl provides IContainerControl, so UserControl
                    // types are listed alongside forms.
                    if (item.GetInterfaces() != null)
                        if (item.GetInterfaces().Length > 0)
                        {
                            for (int i = 0; i < item.GetInterfaces().Length; i++)
                            {
                                if (item.GetInterfaces()[i].Name == "IComponent")
                                {
                                    bilesenMi = true;
                                }

                                if (item.GetInterfaces()[i].Name == "IContainerControl")
                                {
                                    kapsayiciMi = true;
                                }

                            }
                        }
                    if (bilesenMi == true && kapsayiciMi == true)
                    {
                        Formlar.Add(item.Name);
                    }
                }
            }
            return Formlar;
        }
        /// <summary>
        /// Açık Formların Tüm Nesnelerini Alır
        /// </summary>
        /// <param name="nesneTipAdi"></param>
        /// <returns></returns>
        public static ArrayList Acik_Formlarda_Nesne_Kontrolu(string nesneTipAdi)
        {
            ArrayList Kontroller = new ArrayList();
            Form ac = null;

            // Goes through every open form of the application and checks only each form's direct
            // controls, so controls inside panels or other containers are not returned.
            foreach (Form item in Application.OpenForms)
            {
                if (item == null)
                {
                    continue;
                }              

                if (item.GetType().Name.Trim() == "")
                {
                    continue;
                }               

                ac = item;
                foreach (object item2 in ac.Controls)
                {
                    // The runtime type's short name must equal nesneTipAdi exactly, so TextBox
                    // matches a TextBox but not a class derived from it, and the case must agree.
                    if (item2 != null)
                        if (item2.GetType().Name == nesneTipAdi)
                        {
                            Kontroller.Add(item2);
                        }
                }
            }

            return Kontroller;
        }
        /// <summary>
        /// Form Adına Göre Nesneleri Alır
        /// </summary>
        /// <param name="formAdi"></param>
        /// <param name="nesneTipAdi"></param>
        /// <returns></returns>
        public static ArrayList Acik_Formlarda_Nesne_Kontrolu(string formAdi, string nesneTipAdi)
        {
            ArrayList Kontroller = new ArrayList();
            Form ac = null;
            foreach (Form item in Application.OpenForms)
            {
                if (item == null)
                {
                    continue;
                }
                if (item.GetType().Name.Trim() == "")
                {
                    continue;
                }

                ac = item;
                // Filters by the form's Name property, trimmed, not by its type name; the
                // comparison is exact and case-sensitive.
                if (ac.Name.Trim() != formAdi)
                {
                    continue;
                }
                foreach (object item2 in ac.Controls)
                {
                    if (item2 != null)
                        if (item2.GetType().Name == nesneTipAdi)
                        {
                            Kontroller.Add(item2);
                        }
                }
            }

            return Kontroller;
        }
        /// <summary>
        /// Forma Göre Nesne Alır
        /// </summary>
        /// <param name="f"></param>
        /// <param name="nesneTipAdi"></param>
        /// <returns></returns>
        public static ArrayList Formda_Nesne_Kontrolu(Form f, string nesneTipAdi)
        {
            ArrayList Kontroller = new ArrayList();
            // A null form gives an empty list rather than null; both the type name and nesneTipAdi
            // are trimmed before the exact comparison, and only direct children are checked.
            if (f == null) return Kontroller;
            foreach (object item2 in f.Controls)
            {
                if (item2 != null)
                    if (item2.GetType().Name.Trim() == nesneTipAdi.Trim())
                    {
                        Kontroller.Add(item2);
                    }
            }
            return Kontroller;
        }

        /// <summary>
        /// Bir Nesneden Bir Sınıfa ait Bir Değişkeni Alma işlemi
        /// </summary>
        /// <param name="Nesne"></param>
        /// <param name="degiskenAdi"></param>
        /// <returns></returns>
        public static object Sinifdan_Degisken_Degeri(object Nesne, string degiskenAdi)
        {
            // GetField finds only public fields, instance or static, by exact name; the field must
            // exist, and for a static field the object is used only to find its type.
            return Nesne.GetType().GetField(degiskenAdi).GetValue(Nesne);
        }
        /// <summary>
        /// Exe'nin çalıştığı adresi döndürür
        /// </summary>
        /// <returns></returns>
        public static string Executable_DosyaYolu()
        {
            // Returns the folder of the running executable, without the file name and without a
            // trailing separator.
            return System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Sayi Mi Değil mi diye test eder
        /// </summary>
        /// <param name="veri"></param>
        /// <returns></returns>
        public static bool Sayisal_Deger_Kontrolu(object veri)
        {
            try
            {
                // Convert.ToInt32 decides the result: the text 12 and the double 12.7 both pass,
                // the latter rounded, while the text 12.5 fails to parse and a value beyond the
                // int range overflows, both giving false; null converts to 0 and so returns true.
                int sayi = Convert.ToInt32(veri);
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }
        /// <summary>
        /// klavyede NumLock aktifmi geliyor true false
        /// </summary>
        /// <returns></returns>
        public static bool NumLockState()
        {
            // Reads the lock state of the key at the moment of the call.
            return Control.IsKeyLocked(Keys.NumLock);
        }
        /// <summary>
        /// klavyede Caps Lock aktifmi geliyor true false
        /// </summary>
        /// <returns></returns>
        public static bool CapsLockState()
        {
            return Control.IsKeyLocked(Keys.Capital);
        }
        /// <summary>
        /// CSV Dosyasına DataGridView Bilgi kayıt etme
        /// </summary>
        /// <param name="dg"></param>
        /// <param name="dosyaYolu"></param>
        /// <param name="baslik"></param>
        /// <returns></returns>
        public static bool CSV_DataGridKaydet(DataGridView dg, string dosyaYolu, string baslik = "")
        {
            StreamWriter sw = null;
            try
            {
                string veri = "";
                // FileMode.Create makes a new file or overwrites an existing one, unlike
                // TxtDosyaYaz, which needs the file to exist.
                FileStream fs = new FileStream(dosyaYolu, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.Default);

                sw.WriteLine(baslik);
                // Writing a line feed with WriteLine outputs that character plus a newline,
                // leaving blank lines between the title and the header row.
                sw.WriteLine("\n");

                // Columns are sorted by DisplayIndex so the file follows the order the user sees,
                // not the order they were added; ilkGorunen is the position of the first visible
                // one in that sorted array, or -1 when none are visible.
                var kolonlar = dg.Columns.Cast<DataGridViewColumn>().OrderBy(dgvc => dgvc.DisplayIndex).ToArray();
                int ilkGorunen = Array.FindIndex(kolonlar, dgvc => dgvc.Visible);

                for (int i = 0; i < kolonlar.Length; i++)
                {
                    if (!kolonlar[i].Visible)
                    {
                        continue;
                    }

                    // The first visible column starts the line and every later visible one is
                    // prefixed with a semicolon: columns Ad with DisplayIndex 1 and No with
                    // DisplayIndex 0 give the header No;Ad.
                    if (i == ilkGorunen) veri = kolonlar[i].HeaderText;
                    else
                        veri += ";" + kolonlar[i].HeaderText;
                }
                sw.WriteLine(veri);

                int sutunIndex = -1;
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // The grid's empty new-row placeholder is skipped so it does not add a blank
                    // line at the end.
                    if (dg.Rows[i].IsNewRow) continue;
                    veri = "";
                    for (int k = 0; k < kolonlar.Length; k++)
                    {
                        if (!kolonlar[k].Visible)
                        {
                            continue;
                        }

                        // kolonlar is in display order, so each cell is fetched by its column's
                        // own Index; in the example above every line holds the No value first and
                        // the Ad value second, and null cells become empty fields.
                        sutunIndex = kolonlar[k].Index;

                        if (k == ilkGorunen) veri = Convert.ToString(dg.Rows[i].Cells[sutunIndex].Value);
                        else
                            veri += ";" + Convert.ToString(dg.Rows[i].Cells[sutunIndex].Value);
                    }
                    sw.WriteLine(veri);
                }
                // The success message is shown only after every line is written and the writer
                // closed; the Close in finally then runs again and does nothing.
                sw.Close();
                MessageBox.Show("İşlem Başarı İle Gerçekleştirildi");
                return true;
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message);
                return false;
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
        /// <summary>
        /// DataGridView'e sütun sırasına göre flexibl bir şekle veri ekleme
        /// </summary>
        /// <param name="d"></param>
        /// <param name="Sutun_Degerleri"></param>
        /// <returns></returns>
        public static int DataGridView_Ekle(DataGridView d, params object[] Sutun_Degerleri)
        {
            // Returns -1 without adding anything when the array itself is null, which includes a
            // call passing a single literal null, or when any value in it is null; otherwise
            // Rows.Add returns the index of the new row.
            if (Sutun_Degerleri == null)
                return -1;

            // The values are copied into a fresh array before Rows.Add, which fills cells in
            // column index order, so the first value goes to column 0.
            object[] Sutun_Degerleri1 = new object[Sutun_Degerleri.Length];
            for (int i = 0; i < Sutun_Degerleri.Length; i++)
            {
                if (Sutun_Degerleri[i] == null)
                    return -1;

                Sutun_Degerleri1[i] = Sutun_Degerleri[i];
            }

            return d.Rows.Add(Sutun_Degerleri1);
        }
        /// <summary>
        /// Silme Sorusu Fonksiyonu Ok cancel var
        /// </summary>
        /// <param name="Mesaj"></param>
        /// <returns></returns>
        public static DialogResult MsgBox_Silme_Soru(string Mesaj = "")
        {
            // A blank or whitespace-only message falls back to the default deletion question;
            // Mesaj must not be null because Trim is called on it. Cancel is the default button in
            // both branches, so pressing Enter returns Cancel.
            if (Mesaj.Trim() == "")
                return MessageBox.Show("Silmek İstediğinize Emin misiniz ?", "Silme İşlemi",
           MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            return MessageBox.Show(Mesaj, "Silme İşlemi",
           MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }
    }
}
