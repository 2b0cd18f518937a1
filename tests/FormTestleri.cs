/*
 * Exercises Tools' WinForms and process helpers on live forms: starting, listing and killing
 * processes; DataGridView and ListView selection after add, change and delete; CSV export; control
 * lookup and reflection by name; assembly and project-folder scanning; resource images; image
 * fitting; screen capture; and YaziSinifi's text fitting and stretching on a bitmap-backed print
 * page. Message boxes are answered through Yardimci.MesajKutusunuCevapla, whose return value the
 * tests match against the dialog title and whose out argument carries the called method's result.
 * Tablo builds the three-row grid shared by the grid and CSV tests.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelroDex;
using Xunit;

namespace Testler
{
    public class FormTestleri
    {
        [Fact]
        public void ProgramCalistir_Listele_Kapat()
        {
            Assert.True(Tools.ProgramCalistir("sleep", "31"));
            Assert.Contains("sleep", Tools.CalisanProgramlarinListesi().Cast<string>());
            // ProgramKapat by name must find and end the sleep just started.
            Assert.True(Tools.ProgramKapat("sleep"));

            Assert.True(Tools.ProgramCalistir("sleep", "32"));
            Process program = Tools.CalisanProgramlarinListesi(false).Cast<Process>().First(p => p.ProcessName == "sleep");
            Assert.True(Tools.ProgramKapat(program));
            // After the kill through the Process object, no sleep is left.
            Assert.DoesNotContain("sleep", Tools.CalisanProgramlarinListesi().Cast<string>());

            // An unknown program can neither start nor be closed, and with no twin process
            // programCalisiyorMu is false.
            Assert.False(Tools.ProgramCalistir("olmayan_program_xyz", "1"));
            Assert.False(Tools.ProgramKapat("olmayan_program_xyz"));
            Assert.False(Tools.programCalisiyorMu());
        }

        [Fact]
        public void ProgramCalisiyorMu_AyniAdlaIkinciProgramVarsa_True()
        {
            // /bin/sleep is copied under the test executable's own file name, so a second process
            // runs under the same name as this one.
            string ikinci = Path.Combine(Yardimci.GeciciKlasor(), Path.GetFileNameWithoutExtension(Application.ExecutablePath));
            File.Copy("/bin/sleep", ikinci);
            Process program = Process.Start(ikinci, "30");
            try
            {
                // Waits so the copied process shows in the process list.
                Tools.Bekleme(200);
                Assert.True(Tools.programCalisiyorMu());
            }
            finally
            {
                program.Kill();
                // WaitForExit makes sure the killed process is gone before the final check.
                program.WaitForExit();
            }
            Assert.False(Tools.programCalisiyorMu());
        }

        static DataGridView Tablo(Form form)
        {
            // AllowUserToAddRows is false so there is no trailing new-row. FullRowSelect makes
            // selections show in SelectedRows.
            DataGridView d = new DataGridView { AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            d.Columns.Add("ID", "Numara");
            d.Columns.Add("Ad", "Ad");
            form.Controls.Add(d);
            form.Show();
            // DataGridView_Ekle returns the index of the new row: 0, 1, 2.
            Assert.Equal(0, Tools.DataGridView_Ekle(d, 1, "Ali"));
            Assert.Equal(1, Tools.DataGridView_Ekle(d, 12, "Veli"));
            Assert.Equal(2, Tools.DataGridView_Ekle(d, 5, "Ayşe"));
            return d;
        }

        [Fact]
        public void DataGrid_EkleSecKontrolEt()
        {
            using (Form form = new Form())
            {
                DataGridView d = Tablo(form);
                // A null value is refused with -1, and no row is added.
                Assert.Equal(-1, Tools.DataGridView_Ekle(d, 7, null));
                // The maximum is by value (12 in row 1), not the last row's ID.
                Assert.Equal(12, Tools.DataGrid_Sutundaki_Maksimum_Deger(d, "ID"));

                // Selecting by value 5 picks the row holding it, Ayşe at index 2.
                Tools.DataGrid_SecimYap(d, 5);
                Assert.Equal(new[] { 2 }, d.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                // DataGrid_Basit_Eleman_Secimi selects by row index.
                Tools.DataGrid_Basit_Eleman_Secimi(1, d);
                Assert.Equal(new[] { 1 }, d.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
                Assert.True(Tools.DataGrid_DegistirmeKontrolu(d));

                Assert.Equal("Silme İşlemi", Yardimci.MesajKutusunuCevapla(DialogResult.OK, () => Tools.DataGrid_SilmeKontrolu(d), out bool sil));
                Assert.True(sil);
                Yardimci.MesajKutusunuCevapla(DialogResult.Cancel, () => Tools.DataGrid_SilmeKontrolu(d), out sil);
                Assert.False(sil);

                d.Rows.RemoveAt(2);
                // After row 2 is removed, asking for index 2 selects the new last row, index 1.
                Tools.DataGrid_Silme_Sonra_Eleman_Secimi(2, d);
                Assert.Equal(new[] { 1 }, d.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            }
        }

        [Fact]
        public void CSV_DataGridKaydet_GorunenSutunlarlaYazar()
        {
            using (Form form = new Form())
            {
                DataGridView d = Tablo(form);
                // The hidden ID column must be left out. Row 8 has an empty Ad cell, and the
                // new-row added by AllowUserToAddRows must not be written.
                d.Columns["ID"].Visible = false;
                d.Rows.Add(8, null);        // Ad hücresi boş
                d.AllowUserToAddRows = true; // yeni satır yer tutucusu
                string dosya = Path.Combine(Yardimci.GeciciKlasor(), "liste.csv");

                Yardimci.MesajKutusunuCevapla(DialogResult.OK, () => Tools.CSV_DataGridKaydet(d, dosya, "Kişiler"), out bool kaydedildi);

                Assert.True(kaydedildi);
                // Expected layout: the title, two blank lines, the visible header "Ad", then one
                // line per data row. The empty cell gives "", and the new-row gives no line.
                Assert.Equal(new[] { "Kişiler", "", "", "Ad", "Ali", "Veli", "Ayşe", "" }, File.ReadAllLines(dosya));
            }
        }

        [Fact]
        public void ListView_SecimlerVeKontrol()
        {
            using (Form form = new Form())
            {
                ListView lw = new ListView();
                lw.Items.AddRange(new[] { new ListViewItem("a"), new ListViewItem("b"), new ListViewItem("c") });
                form.Controls.Add(lw);
                form.Show();

                Tools.ListView_SecimYap(1, lw);
                Assert.Equal(new[] { 1 }, lw.SelectedIndices.Cast<int>());
                Assert.True(Tools.ListView_DegistirmeKontrolu(lw));
                Yardimci.MesajKutusunuCevapla(DialogResult.OK, () => Tools.ListView_SilmeKontrolu(lw), out bool sil);
                Assert.True(sil);

                lw.Items.RemoveAt(1);
                // Two items remain, so asking for index 5 falls back to the last one, index 1.
                Tools.ListView_Silme_Sonra_Eleman_Secimi(5, lw);
                Assert.Equal(new[] { 1 }, lw.SelectedIndices.Cast<int>());
                // Deselecting first means the only selection left comes from the next call.
                lw.Items[1].Selected = false;
                Tools.ListView_Degistirmeden_Sonra_Eleman_Secimi(0, lw);
                Assert.Equal(new[] { 0 }, lw.SelectedIndices.Cast<int>());
            }
        }

        [Fact]
        public void KontrolVeFormYardimcilari()
        {
            using (OrnekForm form = new OrnekForm())
            {
                Panel panel = new Panel { Name = "pnl" };
                Button dugme = new Button { Name = "btn_kaydet" };
                panel.Controls.Add(dugme);
                form.Controls.Add(panel);
                form.Show();

                // The button sits inside the panel, so KontrolGetir searches nested controls.
                Assert.Same(dugme, Tools.KontrolGetir("btn_kaydet", form));
                Assert.Null(Tools.KontrolGetir("yok", form));
                // The count includes the button nested in the panel.
                Assert.Equal(3, Tools.KontroldakiTumKontroller(form).Length);
                // A control with no children gives null, not an empty array.
                Assert.Null(Tools.KontroldakiTumKontroller(dugme));
                Assert.Same(form, Tools.Nesnenin_Bulundugu_Form(dugme));
                // A control that is on no form gives null.
                Assert.Null(Tools.Nesnenin_Bulundugu_Form(new Button()));

                Tools.Nesne_Ozellik_Degeri_Degistir(form.txt_isim, "Text", "Ali");
                Assert.Equal("Ali", Tools.Nesne_Ozellik_Degeri_Al(form.txt_isim, "Text"));
                // An unknown property name throws ArgumentException.
                Assert.Throws<ArgumentException>(() => Tools.Nesne_Ozellik_Degeri_Al(form.txt_isim, "Yok"));

                // Controls are matched by their type name as a string.
                Assert.Equal(new object[] { form.txt_isim }, Tools.Formda_Nesne_Kontrolu(form, "TextBox").ToArray());
                Assert.Contains(form.txt_isim, Tools.Acik_Formlarda_Nesne_Kontrolu("TextBox").Cast<Control>());
                // The two-argument overload looks only in open forms of type OrnekForm.
                Assert.Equal(new object[] { panel }, Tools.Acik_Formlarda_Nesne_Kontrolu("OrnekForm", "Panel").ToArray());
                Assert.Empty(Tools.Acik_Formlarda_Nesne_Kontrolu("BaskaForm", "Panel"));

                // Both keys are expected to be off on the test machine.
                Assert.False(Tools.NumLockState());
                Assert.False(Tools.CapsLockState());
            }
        }

        [Fact]
        public void CerceveYerlestir_CaptureControl_Ciziminiyakalar()
        {
            using (Form form = new Form { ClientSize = new Size(100, 60) })
            {
                Panel panel = new Panel { Size = new Size(80, 40), BackColor = Color.White };
                form.Controls.Add(panel);
                form.Show();
                // Waits so the form and panel are painted before drawing and capture.
                Tools.Bekleme(300);

                Tools.CerceveYerlestir(panel, 2, Color.Red, DashStyle.Solid);
                Bitmap resim = Tools.CaptureControl(panel);

                Assert.Equal(panel.Size, resim.Size);
                // A 2-pixel red frame makes the top edge at (40,0) red, while the inside at
                // (40,20) stays white.
                Assert.Equal(Color.Red.ToArgb(), resim.GetPixel(40, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), resim.GetPixel(40, 20).ToArgb());
            }
        }

        [Fact]
        public void MsgBox_Silme_Soru_CevabiDondurur()
        {
            Assert.Equal("Silme İşlemi", Yardimci.MesajKutusunuCevapla(DialogResult.OK, () => Tools.MsgBox_Silme_Soru("Kayıt silinsin mi?"), out DialogResult cevap));
            Assert.Equal(DialogResult.OK, cevap);
            Yardimci.MesajKutusunuCevapla(DialogResult.Cancel, () => Tools.MsgBox_Silme_Soru(), out cevap);
            Assert.Equal(DialogResult.Cancel, cevap);
        }

        [Fact]
        public void Bekleme_SureKadarBeklerVeOlaylariIsler()
        {
            int tik = 0;
            // This is the WinForms Timer, whose ticks run only while messages are pumped, so tik >
            // 0 shows that Bekleme pumps them.
            using (Timer zamanlayici = new Timer { Interval = 50 })
            {
                zamanlayici.Tick += (s, e) => tik++;
                zamanlayici.Start();
                Stopwatch sure = Stopwatch.StartNew();
                Tools.Bekleme(300);
                // At least 300 ms must pass; 5 seconds is only a margin for slow machines.
                Assert.InRange(sure.ElapsedMilliseconds, 300, 5000);
            }
            Assert.True(tik > 0);
        }

        /// <summary>
        /// Assembly-qualified name: the full type name, then the assembly after the comma.
        /// </summary>
        const string OrnekFormTipi = "Testler.OrnekForm, Sablon_Proje.Tests";

        [Fact]
        public void Yansima_FormNesneMetodVeAdlar()
        {
            // An unknown type name gives null.
            Assert.IsType<OrnekForm>(Tools.String_ile_Form_Cagirma(OrnekFormTipi));
            Assert.Null(Tools.String_ile_Form_Cagirma("Testler.YokForm"));
            // The namespace and type name are joined into one type name.
            Assert.IsType<OrnekForm>(Tools.NameSpace_ile_Form_Cagirma("Testler", "OrnekForm, Sablon_Proje.Tests"));
            Assert.Equal("txt_isim", ((TextBox)Tools.Formdan_Nesne_Getir(OrnekFormTipi, "txt_isim")).Name);
            Assert.Null(Tools.Formdan_Nesne_Getir(OrnekFormTipi, "yok"));
            Assert.Contains("OrnekForm", Tools.Design_Mode_Form_Listesi().Cast<string>());

            OrnekForm form = new OrnekForm();
            Tools.String_ile_Method_Cagirma(form, "Say");
            // Calling Say by name raised the private counter sayac to 1.
            Assert.Equal(1, Tools.Sinifdan_Degisken_Degeri(form, "sayac"));
            // The expression lambda gives the captured variable's name, "form".
            Assert.Equal("form", Tools.DegiskenAdi_To_String(() => form));
            Assert.Equal("Testler", Tools.Formdan_NameSpace_Adi(form));
            Assert.Equal("Sablon_Proje", Tools.NameSpace_Adi());
            Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath), Tools.Executable_DosyaYolu());
        }

        [Fact]
        public void Yansima_ProjeKlasorundekiSinifVeFormlar()
        {
            string proje = Yardimci.GeciciKlasor();
            // Empty files are enough, because only file names are read: a form with its Designer
            // file, a plain class, and a non-C# file.
            foreach (string dosya in new[] { "Form1.cs", "Form1.Designer.cs", "Sinif.cs", "Notlar.txt" })
                File.WriteAllText(Path.Combine(proje, dosya), "");
            string exe = Path.Combine(proje, "bin", "Debug", "Program.exe");

            // Classes are the .cs files without Designer files, and forms are those that have a
            // Designer file. The result is sorted because its order isn't fixed.
            Assert.Equal(new[] { "Form1", "Sinif" }, Tools.Adres_ile_Sinif_Listesi_Getir(exe).Cast<string>().OrderBy(s => s));
            Assert.Equal(new[] { "Form1" }, Tools.Adres_ile_Form_Listesi_Getir(exe).Cast<string>());
        }

        [Fact]
        public void Yansima_ExeDLLDosyasindanFormVeNesneler()
        {
            // The test assembly itself holds OrnekForm, so it is loaded by its own path.
            string dll = typeof(OrnekForm).Assembly.Location;

            Assert.IsType<OrnekForm>(Tools.ExeDLL_Dosyasindan_Form_Cagirma(dll, "OrnekForm"));
            Assert.Null(Tools.ExeDLL_Dosyasindan_Form_Cagirma(dll, "YokForm"));
            Assert.IsType<OrnekForm>(Tools.ExeDLL_Dosyasindan_Nesne_Cagirma(dll, "OrnekForm"));
            Assert.Equal(new object[] { "OrnekForm" }, Tools.ExeDLL_Dosyasindaki_Tum_Formlar(dll).ToArray());
            // Filtering by "Form" lists the same single form.
            Assert.Equal(new object[] { "OrnekForm" }, Tools.ExeDLL_Dosyasindan_Nesne_Alma(dll, "Form").ToArray());
            Assert.Equal(new object[] { "OrnekForm" }, Tools.ExeDLL_Dosyasindaki_Form_Listesi(dll).ToArray());
            // The list holds both control fields such as txt_isim and plain fields such as sayac.
            Assert.Contains("txt_isim", Tools.ExeDLL_Dosyasindaki_Formdaki_Degisken_ve_Kontroller(dll, "OrnekForm").Cast<string>());
            Assert.Contains("sayac", Tools.ExeDLL_Dosyasindaki_Formdaki_Degisken_ve_Kontroller(dll, "OrnekForm").Cast<string>());
        }

        [Fact]
        public void Resimler_KaynaktanGelir()
        {
            Assert.IsType<Bitmap>(Tools.Resourceden_Resim_Getir("Baslik"));
            Assert.IsType<Bitmap>(Tools.Resourceden_Resim_Getir("kapat"));
            Assert.IsType<Bitmap>(Sablon_Proje.Properties.Resources._93177___green_mail);
            Assert.Equal(new Size(16, 16), Sablon_Proje.Properties.Resources.Logo_Kucuk.Size);
        }

        [Fact]
        public void Resimler_BilinmeyenAd_ResimYok()
        {
            // An unknown resource name gives null.
            Assert.Null(Tools.Resourceden_Resim_Getir("olmayan_resim"));
        }

        [Fact]
        public void Resmi_Cerceveye_Ayarla_OraniKoruyarakKucultur()
        {
            Image genis = new Bitmap(100, 50);
            Assert.Equal(new Size(20, 10), Tools.Resmi_Cerceveye_Ayarla(20, 20, genis).Size);
            Assert.Equal(new Size(10, 20), Tools.Resmi_Cerceveye_Ayarla(30, 20, new Bitmap(50, 100)).Size);
            // An image that already fits is returned as the same instance and not enlarged.
            Assert.Same(genis, Tools.Resmi_Cerceveye_Ayarla(200, 200, genis));
            // 50x100 into 40x200 takes min(0.8, 2) = 0.8, giving 40x80.
            Assert.Equal(new Size(40, 80), Tools.Resmi_Cerceveye_Ayarla(40, 200, new Bitmap(50, 100)).Size);
        }

        static PrintPageEventArgs Sayfa(Bitmap resim)
        {
            Rectangle alan = new Rectangle(0, 0, resim.Width, resim.Height);
            // Page and margin bounds both cover the whole bitmap, so drawing lands in the image.
            return new PrintPageEventArgs(Graphics.FromImage(resim), alan, alan, new PageSettings());
        }

        [Fact]
        public void TextBoyutAyarla_SigmayanYaziKisalirVeyaSatirlaraBolunur()
        {
            Bitmap resim = new Bitmap(400, 400);
            PrintPageEventArgs e = Sayfa(resim);
            Font font = new Font(FontFamily.GenericSansSerif, 10);
            string yazi = "bir iki uc dort bes alti yedi sekiz dokuz on";

            // In one-line mode text that doesn't fit becomes a prefix plus "..." that measures no
            // more than 80.
            string kisa = new YaziSinifi().textBoyutAyarla(yazi, font, 80, 20, false, e);
            Assert.EndsWith("...", kisa);
            Assert.StartsWith(kisa.Substring(0, kisa.Length - 3), yazi);
            Assert.True(e.Graphics.MeasureString(kisa, font).Width <= 80);

            // In wrap mode breaks go in at spaces as \n, so putting spaces back restores the text
            // with no words cut.
            string satirli = new YaziSinifi().textBoyutAyarla(yazi, font, 80, 400, true, e);
            Assert.True(satirli.Split('\n').Length > 2);
            Assert.Equal(yazi, satirli.Replace("\n", " "));

            Assert.Equal("kisa", new YaziSinifi().textBoyutAyarla("kisa", font, 300, 20, false, e));
            // ilk kelime tek başına sığmaz, ikinci satırda yükseklik dolar
            Assert.Equal("...", new YaziSinifi().textBoyutAyarla("uzunuzunuzunkelime iki", font, 30, 20, true, e));
        }

        [Fact]
        public void YaziStretch_YaziyiHedefAlanaCizer()
        {
            Bitmap resim = new Bitmap(200, 100);
            PrintPageEventArgs sayfa = Sayfa(resim);
            new YaziSinifi().yaziStretch(new Rectangle(50, 25, 100, 50), "WELRO", new Font(FontFamily.GenericSansSerif, 12), 0, sayfa);
            Assert.True(sayfa.Graphics.Transform.IsIdentity); // sayfaya sonra çizilenler ölçeklenmez

            int icerde = 0, disarda = 0;
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 100; y++)
                    if (resim.GetPixel(x, y).A > 0)
                    {
                        if (x >= 48 && x <= 152 && y >= 23 && y <= 77) icerde++; else disarda++;
                    }
            Assert.True(icerde > 100);
            // Nothing may be drawn outside the target rectangle.
            Assert.Equal(0, disarda);
        }
    }
}
