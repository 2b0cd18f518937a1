/*
 * Covers Tools' file helpers and KriptoSinifi: encrypt/decrypt round trips, encrypted and plain
 * text files, numbered ini entries, and reading and changing XML settings by position or by group
 * and name. Each test writes to its own temporary file from Yardimci, so no test depends on
 * another's output. Failures show as false, an empty string or null rather than exceptions, except
 * empty input to KriptoSinifi.
 */
using System;
using System.IO;
using WelroDex;
using Xunit;

namespace Testler
{
    public class DosyaTestleri
    {
        /// <summary>
        /// Every test encrypts and decrypts with this same key and IV pair.
        /// </summary>
        const string Anahtar = "123456789012345678901234";
        const string Iv = "abcdefgh";

        [Fact]
        public void Kripto_Sifrele_Coz_AyniMetniGeriVerir()
        {
            KriptoSinifi kS = new KriptoSinifi();
            string sifreli = kS.Sifrele("Gizli metin: şğü", Anahtar, Iv);

            // Turkish letters check that non-ASCII text survives the round trip.
            Assert.NotEqual("Gizli metin: şğü", sifreli);
            Assert.Equal("Gizli metin: şğü", kS.Coz(sifreli, Anahtar, Iv));
        }

        [Fact]
        public void Kripto_BosGiris_ArgumentNullException()
        {
            KriptoSinifi kS = new KriptoSinifi();
            // Both empty plaintext and null ciphertext throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => kS.Sifrele("", Anahtar, Iv));
            Assert.Throws<ArgumentNullException>(() => kS.Coz(null, Anahtar, Iv));
        }

        [Fact]
        public void SifreliDosya_YazilanOkunur_DosyadaDuzMetinYok()
        {
            string dosya = Yardimci.GeciciDosya();

            Assert.True(Tools.Sifreli_DosyaYaz(dosya, "kullanici=ali", Anahtar, Iv));
            // The file must not hold the plain text.
            Assert.DoesNotContain("ali", File.ReadAllText(dosya));
            Assert.Equal("kullanici=ali", Tools.Sifreli_DosyaOku(dosya, Anahtar, Iv));
        }

        [Fact]
        public void SifreliDosya_OlmayanDosyaYaBosVeri_False()
        {
            string dosya = Yardimci.GeciciDosya();
            // Writing to a path that doesn't exist fails, so Sifreli_DosyaYaz doesn't create
            // files.
            Assert.False(Tools.Sifreli_DosyaYaz(dosya + ".yok", "veri", Anahtar, Iv));
            Assert.False(Tools.Sifreli_DosyaYaz(dosya, "", Anahtar, Iv));
            // The empty write is refused, so the untouched empty file reads back as "".
            Assert.Equal("", Tools.Sifreli_DosyaOku(dosya, Anahtar, Iv));
        }

        [Fact]
        public void TxtDosya_YazilanSatirlarOkunur()
        {
            // The old content is longer than the new text, so any leftover tail after writing
            // would show up in the read.
            string dosya = Yardimci.GeciciDosya("eski ve daha uzun içerik");

            Assert.True(Tools.TxtDosyaYaz(dosya, "birinci\nikinci"));
            Assert.Equal("birinci\nikinci", Tools.TxtDosyasiOku(dosya));
        }

        [Fact]
        public void TxtDosya_OlmayanDosya_YazmaFalse_OkumaBos()
        {
            string dosya = Path.Combine(Yardimci.GeciciKlasor(), "yok.txt");

            Assert.False(Tools.TxtDosyaYaz(dosya, "veri"));
            Assert.False(File.Exists(dosya));
            Assert.Equal("", Tools.TxtDosyasiOku(dosya));
        }

        [Fact]
        public void IniDosyasi_NumaraliAnahtarlarOkunur()
        {
            // Only integer keys with non-empty values are kept, and a value is everything after
            // the first '=', so 3 gives "İzmir=Konak". "ad" and "4=" are skipped.
            string dosya = Yardimci.GeciciDosya("[Ayarlar]\n1=Ankara\n\n3=İzmir=Konak\nad=yok\n4=\n2=Bursa\n");

            var liste = Tools.iniDosyasiOku(dosya);

            // Keys come back as ints, sorted 1, 2, 3 even though 2 is the last line in the file.
            Assert.Equal(new object[] { 1, 2, 3 }, liste.Keys);
            Assert.Equal("Ankara", liste[1]);
            Assert.Equal("Bursa", liste[2]);
            Assert.Equal("İzmir=Konak", liste[3]);
            // A missing file gives null, not an empty map.
            Assert.Null(Tools.iniDosyasiOku(dosya + ".yok"));
        }

        const string Ayarlar = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Ayarlar><Veritabani><Sunucu>127.0.0.1</Sunucu><Port>5432</Port></Veritabani><Dil>tr</Dil></Ayarlar>";

        [Fact]
        public void PrgCnfg_SiraNoIleOkunurVeDegisir()
        {
            string dosya = Yardimci.GeciciDosya(Ayarlar);

            // The expected value puts index 1 on Dil, the root's second child. Veritabani is index
            // 0.
            Assert.Equal("tr", Tools.prgCnfgAyarAl(1, dosya));
            Assert.True(Tools.prgCnfgAyarDegistir(dosya, 1, "en"));
            Assert.Equal("en", Tools.prgCnfgAyarAl(1, dosya));
            // Index 5 is past the root's children, so the change is refused.
            Assert.False(Tools.prgCnfgAyarDegistir(dosya, 5, "en"));
        }

        [Fact]
        public void PrgCnfg_GrupVeAdIleOkunurVeDegisir()
        {
            string dosya = Yardimci.GeciciDosya(Ayarlar);

            // Group and name are matched without regard to case.
            Assert.Equal("127.0.0.1", Tools.prgCnfgAyarAl("veritabani", "SUNUCU", dosya));
            Assert.True(Tools.prgCnfgAyarDegistir(dosya, "Veritabani", "Port", "6543"));
            Assert.Equal("6543", Tools.prgCnfgAyarAl("Veritabani", "Port", dosya));
            // Changing Port leaves its sibling Sunucu unchanged.
            Assert.Equal("127.0.0.1", Tools.prgCnfgAyarAl("Veritabani", "Sunucu", dosya));
        }

        [Fact]
        public void PrgCnfg_OlmayanGrupVeAd()
        {
            string dosya = Yardimci.GeciciDosya(Ayarlar);

            Assert.Equal("", Tools.prgCnfgAyarAl("Yok", "Sunucu", dosya));
            Assert.Equal("", Tools.prgCnfgAyarAl("Veritabani", "Yok", dosya));
            // A missing group or name reads as "", and changing it returns false.
            Assert.False(Tools.prgCnfgAyarDegistir(dosya, "Veritabani", "Yok", "1"));
        }
    }
}
