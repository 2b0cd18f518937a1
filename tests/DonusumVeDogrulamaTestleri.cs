/*
 * Checks Tools' conversions and validators with fixed inputs: bit, byte, integer, float and string
 * conversions and their byte order; email, web, DB-address and number-format patterns; IPv4
 * parsing through NetworkSinifi; colour conversions; random ranges; and OS detection. Only
 * isletim_Sistemi_Belirle leaves state behind, by setting Tools.isletimSistemi.
 */
using System;
using System.Drawing;
using System.Linq;
using WelroDex;
using Xunit;

namespace Testler
{
    public class DonusumVeDogrulamaTestleri
    {
        [Fact]
        public void ByteVeBitDonusumleri()
        {
            bool[] bitler = Tools.ByteToBit(0x05);
            // Index 0 is the lowest bit: 0x05 is 00000101, so indexes 0 and 2 are true.
            Assert.Equal(new[] { true, false, true, false, false, false, false, false }, bitler);
            Assert.Equal(0x05, Tools.BitToByte(bitler));

            // IntToByte writes the most significant byte first.
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04 }, Tools.IntToByte(0x01020304));
            Assert.Equal(0x01020304, Tools.BytesToInt(new byte[] { 0x01, 0x02, 0x03, 0x04 }));
            // -2 as a 16-bit two's-complement value is 0xFFFE.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, Tools.ShortToByte(-2));
            Assert.Equal(-2, Tools.BytesToShortInt(new byte[] { 0xFF, 0xFE }));
            // false selects little-endian reading, so 01 02 becomes 0x0201.
            Assert.Equal(0x0201, Tools.BytesToShortInt(new byte[] { 0x01, 0x02 }, false));

            Assert.Equal(new byte[] { 0x00, 0x00, 0x80, 0x3F }, Tools.FloatToBytes(1.0f));
            Assert.Equal(1.0f, Tools.BytesToFloat(new byte[] { 0x3F, 0x80, 0x00, 0x00 }));
            // Passing false lets BytesToFloat read FloatToBytes output as it is.
            Assert.Equal(-2.5f, Tools.BytesToFloat(Tools.FloatToBytes(-2.5f), false));

            Assert.Equal(new byte[] { 0x41, 0x42 }, Tools.StringToBytes("AB"));
            // 0xFE and 0xFD come out as ş and ı, so BytesToString decodes with a Turkish
            // single-byte code page.
            Assert.Equal("Aşı", Tools.BytesToString(new byte[] { 0x41, 0xFE, 0xFD }));
        }

        [Fact]
        public void BitToByte_SekizBitDegilse_ArgumentException()
        {
            // Exactly eight bits are required; seven throws.
            Assert.Throws<ArgumentException>(() => Tools.BitToByte(new bool[7]));
        }

        [Fact]
        public void MailVeWebDogrulamalari()
        {
            Assert.True(new MailSinifi().EmailDogrulama("ali.veli@ornek.com.tr"));
            Assert.False(new MailSinifi().EmailDogrulama("ali@ornek"));
            // A bracketed IP literal is accepted as the domain, but a space in the local part is
            // rejected.
            Assert.True(Tools.TestEmailRegex("ali@[10.0.0.1]"));
            Assert.False(Tools.TestEmailRegex("ali veli@ornek.com"));
            Assert.True(Tools.TestWebRegex("https://www.ornek.com"));
            Assert.False(Tools.TestWebRegex("ftp://ornek.com"));
        }

        [Fact]
        public void DB_Metin_Gecerlilik_Kontrolu()
        {
            // Accepted texts are db<number>.<area><number>@<type> with type bool or int. Plain
            // words and other types such as text are rejected.
            Assert.True(Tools.DB_Metin_Gecerlilik_Kontrol("db1.dbx0@bool"));
            Assert.True(Tools.DB_Metin_Gecerlilik_Kontrol("db10.w4@int"));
            Assert.False(Tools.DB_Metin_Gecerlilik_Kontrol("merhaba"));
            Assert.False(Tools.DB_Metin_Gecerlilik_Kontrol("db1.dbx0@text"));
        }

        [Fact]
        public void SayiFormatiSayisalDegerVeIPv4Dogrulamalari()
        {
            Assert.True(Tools.Test_SayiFormat_Regex("#,##"));
            Assert.True(Tools.Test_SayiFormat_Regex("U###"));
            Assert.True(Tools.Test_SayiFormat_Regex("#,##0.00"));

            Assert.True(Tools.Sayisal_Deger_Kontrolu("42"));
            Assert.False(Tools.Sayisal_Deger_Kontrolu("kırk"));

            NetworkSinifi ag = new NetworkSinifi();
            Assert.True(ag.IPv4GecerlilikKontrolu("192.168.1.254"));
            Assert.False(ag.IPv4GecerlilikKontrolu("192.168.1.256"));
            Assert.False(ag.IPv4GecerlilikKontrolu("192.168.1"));
            // A blank string is not a valid address.
            Assert.False(ag.IPv4GecerlilikKontrolu(" "));
        }

        [Fact]
        public void RenkDonusumleri()
        {
            // 255, 128, 0 gives FF 80 00 in that order.
            Assert.Equal("#FF8000", Tools.Color_To_HexConverter(Color.FromArgb(255, 128, 0)));
            Assert.Equal(new byte[] { 255, 128, 0 }, Tools.Color_To_RGBConverter(Color.FromArgb(255, 128, 0)));
        }

        [Fact]
        public void RastgeleSayiVeIsletimSistemi()
        {
            for (int i = 0; i < 20; i++)
                Assert.InRange(Tools.Rastgele_Tam_Sayi(3), 0, 2);
            Assert.InRange(Tools.Rastgele_Tam_Sayi(), 0, int.MaxValue);
            // art arda, aynı milisaniyede yapılan çağrılar da farklı sayılar verir
            Assert.True(Enumerable.Range(0, 20).Select(i => Tools.Rastgele_Tam_Sayi()).Distinct().Count() > 10);

            Tools.isletim_Sistemi_Belirle();
            // Any platform other than Win32NT is expected to be detected as Linux.
            Assert.Equal(Environment.OSVersion.Platform == PlatformID.Win32NT ? isletim_Sistemi.Windows : isletim_Sistemi.Linux, Tools.isletimSistemi);
        }
    }
}
