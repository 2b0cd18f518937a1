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
        public const string DosyaDegiskeni = "WELRODEX_WINNT_DOSYASI";

        private readonly string grup;

        public string Name { get; private set; }
        public string SchemaClassName { get; private set; }

        public DirectoryEntry(string path)
        {
            if (path.Trim('/') != "WinNT:")
                throw new NotSupportedException("Yalnızca \"WinNT:\" kökü var: " + path);
            Name = "WinNT:";
            SchemaClassName = "Namespace";
        }

        private DirectoryEntry(string ad, string sinif, string grupAdi)
        {
            Name = ad;
            SchemaClassName = sinif;
            grup = grupAdi;
        }

        public IEnumerable<DirectoryEntry> Children
        {
            get
            {
                List<DirectoryEntry> cocuklar = new List<DirectoryEntry>();
                if (SchemaClassName == "Namespace")
                {
                    foreach (string[] satir in Satirlar())
                        if (satir[1] == null) cocuklar.Add(new DirectoryEntry(satir[0], "Domain", satir[0]));
                }
                else if (SchemaClassName == "Domain")
                {
                    foreach (string[] satir in Satirlar())
                        if (satir[1] != null && satir[0] == grup) cocuklar.Add(new DirectoryEntry(satir[1], satir[2], grup));
                }
                return cocuklar;
            }
        }

        // Her satır için { grup, cihaz, sınıf }; grup başlığında cihaz null
        private static IEnumerable<string[]> Satirlar()
        {
            string dosya = Environment.GetEnvironmentVariable(DosyaDegiskeni);
            if (string.IsNullOrEmpty(dosya) || !File.Exists(dosya))
                yield break;

            string grupAdi = null;
            foreach (string ham in File.ReadAllLines(dosya))
            {
                string satir = ham.Trim();
                if (satir == "" || satir.StartsWith("#")) continue;
                if (satir.StartsWith("[") && satir.EndsWith("]"))
                {
                    grupAdi = satir.Substring(1, satir.Length - 2).Trim();
                    yield return new[] { grupAdi, null, null };
                }
                else if (grupAdi != null && satir.IndexOf('=') > 0)
                {
                    int esit = satir.IndexOf('=');
                    yield return new[] { grupAdi, satir.Substring(0, esit).Trim(), satir.Substring(esit + 1).Trim() };
                }
            }
        }
    }
}
