/*
 * Runs the XML database class against a fresh copy of a sample file, placed in a new temporary
 * folder for each test instance, so no test sees another's changes. The tests cover insert, fetch,
 * edit and delete, ID counting after a deletion, bulk update by key, and the false, -1, null or
 * empty results for missing tables, columns, rows and files.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using WelroDex;
using Xunit;

namespace Testler
{
    public class XmlVeriTabaniTestleri
    {
        readonly XML_VeriTabani vt = new XML_VeriTabani();

        public XmlVeriTabaniTestleri()
        {
            vt.xml_VeriTabani_DosyaYolu = Path.Combine(Yardimci.GeciciKlasor(), "VeriTabani.xml");
            // File.Copy throws if the sample file is not in the build output folder under ornek.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ornek", "VeriTabani.xml"), vt.xml_VeriTabani_DosyaYolu);
        }

        static ArrayList Liste(params object[] ogeler) => new ArrayList(ogeler);

        /// <summary>
        /// Joins each row's values with a pipe, so a row with ID 1, Ad Ali and Sehir Ankara becomes
        /// 1|Ali|Ankara.
        /// </summary>
        string[] Satirlar(DataTable dt) => dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        void IkiKisiEkle()
        {
            Assert.True(vt.xml_SatirEkle(Liste("Ad"), Liste("Ali"), "Kisiler"));
            // The lowercase table name is expected to match Kisiler.
            Assert.True(vt.xml_SatirEkle(Liste("Ad", "Sehir"), Liste("Ayşe", "İzmir"), "kisiler"));
        }

        [Fact]
        public void SatirEkle_Getir_Duzenle_Sil()
        {
            IkiKisiEkle();
            Assert.Equal(2, vt.EklenenSonSatir_ID("Kisiler"));
            // Ali was given no Sehir, yet the row holds Ankara, so the sample table is expected to
            // fill in that column.
            Assert.Equal(new[] { "1|Ali|Ankara", "2|Ayşe|İzmir" }, Satirlar(vt.xml_SatirGetir("Kisiler")));
            Assert.Equal(new[] { "2|Ayşe|İzmir" }, Satirlar(vt.xml_SatirGetir("Kisiler", "ID", 2)));
            // ANKARA matching Ankara means the value comparison is expected to ignore case.
            Assert.Equal(new[] { "1|Ali|Ankara" }, Satirlar(vt.xml_SatirGetir("Kisiler", "Sehir", (object)"ANKARA")));

            Assert.True(vt.xml_SatirDuzenle(Liste("Sehir"), Liste("Bursa"), "ID", 1, "Kisiler"));
            Assert.Equal(new[] { "1|Ali|Bursa" }, Satirlar(vt.xml_SatirGetir("Kisiler", "ID", 1)));

            Assert.True(vt.xml_SatirSil("ID", 1, "Kisiler"));
            Assert.Equal(new[] { "2|Ayşe|İzmir" }, Satirlar(vt.xml_SatirGetir("Kisiler")));
            Assert.True(vt.xml_SatirSil("Kisiler"));
            Assert.Empty(Satirlar(vt.xml_SatirGetir("Kisiler")));
        }

        [Fact]
        public void SatirIDleri_SilmedenSonraDaArtar()
        {
            IkiKisiEkle();
            Assert.True(vt.xml_SatirSil("ID", 2, "Kisiler"));
            // Deleting ID 2 does not lower the counter. It moves from 2 to 3 and the stored last
            // ID follows, so the next insert gets 4.
            Assert.Equal(3, vt.Satir_ID_Artir("Kisiler"));
            Assert.Equal(3, vt.EklenenSonSatir_ID("Kisiler"));

            Assert.True(vt.xml_SatirEkle(Liste("Ad"), Liste("Veli"), "Kisiler"));
            Assert.Equal(new[] { "1|Ali|Ankara", "4|Veli|Ankara" }, Satirlar(vt.xml_SatirGetir("Kisiler")));
        }

        [Fact]
        public void TabloGuncelle_SilinenEklenenDegisenSatirlar()
        {
            IkiKisiEkle();
            DataTable dt = vt.xml_SatirGetir("Kisiler");
            dt.Rows.RemoveAt(0);
            dt.Rows[0]["Ad"] = "Ayşe Nur";
            dt.Rows.Add("7", "Veli", "Bursa");

            Assert.True(vt.xml_TabloGuncelle("Kisiler", "ID", dt));
            Assert.Equal(new[] { "2|Ayşe Nur|İzmir", "7|Veli|Bursa" }, Satirlar(vt.xml_SatirGetir("Kisiler")));

            dt.Rows.Add("5", "Sırasız", "Van");
            // The appended ID 5 comes after 7, and this update is expected to fail.
            Assert.False(vt.xml_TabloGuncelle("Kisiler", "ID", dt));
        }

        [Fact]
        public void OlmayanTabloSutunSatirVeDosya()
        {
            Assert.False(vt.xml_SatirEkle(Liste("Ad"), Liste("Ali"), "Yok"));
            Assert.False(vt.xml_SatirEkle(Liste("Soyad"), Liste("Kaya"), "Kisiler"));
            Assert.False(vt.xml_SatirEkle(Liste("Ad", "Sehir"), Liste("Ali"), "Kisiler"));
            Assert.Equal(-1, vt.Satir_ID_Artir("Yok"));
            Assert.Null(vt.EklenenSonSatir_ID("Yok"));
            Assert.Equal(0, vt.xml_SatirGetir("Yok").Columns.Count);
            Assert.False(vt.xml_SatirSil("ID", 9, "Kisiler"));
            // The unchanged sample is expected to report 0 as its last ID.
            Assert.Equal(0, vt.EklenenSonSatir_ID("Kisiler"));

            // Once the path points at a file that does not exist, writes must return false rather
            // than throw.
            vt.xml_VeriTabani_DosyaYolu += ".yok";
            Assert.False(vt.xml_SatirEkle(Liste("Ad"), Liste("Ali"), "Kisiler"));
            Assert.False(vt.xml_SatirSil("Kisiler"));
        }
    }
}
