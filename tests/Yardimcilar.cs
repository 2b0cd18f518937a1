/*
 * Shared test setup: a sample form for reflection tests, temporary folders and files, and a helper
 * that answers a modal dialog raised by the code under test. Parallel test runs are switched off
 * for the whole assembly.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testler
{
    // Yansıma testlerinin aradığı örnek form
    public class OrnekForm : Form
    {
        public TextBox txt_isim = new TextBox { Name = "txt_isim" };
        public int sayac = 0;

        public OrnekForm()
        {
            Name = "OrnekForm";
            Controls.Add(txt_isim);
        }

        public void Say()
        {
            sayac++;
        }
    }

    static class Yardimci
    {
        public static string GeciciKlasor()
        {
            // A Guid in N format gives 32 hex digits without hyphens, so each call gets its own
            // folder.
            string klasor = Path.Combine(Path.GetTempPath(), "welrodex_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            return klasor;
        }

        public static string GeciciDosya(string icerik = "")
        {
            string dosya = Path.Combine(GeciciKlasor(), "dosya.txt");
            File.WriteAllText(dosya, icerik);
            return dosya;
        }

        // Açılan MessageBox'u bekletmeden verilen cevapla kapatır; kutunun başlığını döndürür
        public static string MesajKutusunuCevapla<T>(DialogResult cevap, Func<T> islem, out T sonuc)
        {
            string baslik = null;
            using (Timer zamanlayici = new Timer { Interval = 100 })
            {
                // A Windows Forms timer ticks on the UI thread, so these ticks can run while islem
                // waits in a modal loop. The first modal form found has its title recorded and its
                // DialogResult set, which closes it.
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal)
                        {
                            baslik = f.Text;
                            f.DialogResult = cevap;
                            return;
                        }
                };
                zamanlayici.Start();
                sonuc = islem();
            }
            // This is null if no modal form was found before islem returned.
            return baslik;
        }
    }
}
