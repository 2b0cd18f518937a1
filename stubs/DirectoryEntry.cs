// Yer tutucu (stand-in): Windows dışında derlenen, yalnızca NetworkSinifi.AgdakiCihazlariListele'nin
// kullandığı üyeleri olan System.DirectoryServices.DirectoryEntry. Windows'un "WinNT:" ağ dizini
// (çalışma grupları ve cihazları) yerine, WELRODEX_WINNT_DOSYASI ortam değişkeninin gösterdiği metin
// dosyasını okur. Dosya biçimi: "[CalismaGrubu]" satırı, altında "CihazAdi=Sinif" satırları
// (Sinif: Computer, Printer, ...); '#' ile başlayan satırlar açıklamadır.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.DirectoryServices
{
    public class DirectoryEntry
    {
        private const string DosyaDegiskeni = "WELRODEX_WINNT_DOSYASI";

        private readonly List<DirectoryEntry> cocuklar = new List<DirectoryEntry>();

        public string Name { get; private set; }
        public string SchemaClassName { get; private set; }
        public IEnumerable<DirectoryEntry> Children { get { return cocuklar; } }

        public DirectoryEntry(string path)
        {
            if (path.Trim('/') != "WinNT:")
                throw new NotSupportedException("Yalnızca \"WinNT:\" kökü var: " + path);
            Name = "WinNT:";
            SchemaClassName = "Namespace";
            DosyayiOku();
        }

        private DirectoryEntry(string ad, string sinif)
        {
            Name = ad;
            SchemaClassName = sinif;
        }

        // Çalışma gruplarını ve altlarındaki cihazları dosyadan bir kez kurar
        private void DosyayiOku()
        {
            string dosya = Environment.GetEnvironmentVariable(DosyaDegiskeni);
            if (string.IsNullOrEmpty(dosya) || !File.Exists(dosya))
                return;

            DirectoryEntry grup = null;
            foreach (string ham in File.ReadAllLines(dosya))
            {
                string satir = ham.Trim();
                int esit = satir.IndexOf('=');
                if (satir == "" || satir.StartsWith("#")) continue;
                if (satir.StartsWith("[") && satir.EndsWith("]"))
                {
                    grup = new DirectoryEntry(satir.Substring(1, satir.Length - 2).Trim(), "Domain");
                    cocuklar.Add(grup);
                }
                else if (grup != null && esit > 0)
                    grup.cocuklar.Add(new DirectoryEntry(satir.Substring(0, esit).Trim(), satir.Substring(esit + 1).Trim()));
            }
        }
    }
}
