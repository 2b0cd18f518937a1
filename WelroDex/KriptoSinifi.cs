using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace WelroDex
{
    public class KriptoSinifi
    {
        /// <summary>
        /// Verilerin windows'da kaydedilirken kullanılan encoding(kodlama) tipine çevirir
        /// </summary>
        /// <param name="deger"></param>
        /// <returns></returns>
        private byte[] ByteDonustur(string deger)//byte çevirmek için metot
        {
            UnicodeEncoding encoding = new UnicodeEncoding();
            return encoding.GetBytes(deger);
        }
        /// <summary>
        /// Verilen dizeyi Byte Dizisine çevirir yalnız byteları 8 biteye tamamlayarak döndürür
        /// </summary>
        /// <param name="deger">Şifrelencek diğre</param>
        /// <returns></returns>
        private byte[] Byte8(string deger)
        {
            char[] Array = deger.ToCharArray();
            byte[] ByteArray = new byte[Array.Length];
            for (int i = 0; i < ByteArray.Length; i++)
            {
                ByteArray[i] = Convert.ToByte(Array[i]);
            }
            return ByteArray;
        }
        /// <summary>
        /// Girilen verinin şifrelenmiş hali
        /// </summary>
        /// <param name="strGiris">Şifrelenecek Deger</param>
        /// <param name="anahtar24">Şifreleme Anahtarı 24 byte olmalı</param>
        /// <param name="iv8">Şifreleme Initialisation Values 8 Byte</param>
        /// <returns></returns>
        public string Sifrele(string strGiris, string anahtar24, string iv8)
        {
            string sifreliSonuc = "";
            if (strGiris == "" || strGiris == null) //Sifrelerken boş veri kontrolu
            {
                throw new ArgumentNullException("Şifrelenecek veri yok.");
            }
            byte[] keys = Byte8(anahtar24);
            byte[] iv = Byte8(iv8);
            TripleDESCryptoServiceProvider encryptDES = new TripleDESCryptoServiceProvider();//Şifreleme Methodu
            MemoryStream MmryStrm = new MemoryStream();
            CryptoStream EncStrm = new CryptoStream(MmryStrm, encryptDES.CreateEncryptor(keys, iv), CryptoStreamMode.Write);
            StreamWriter StrmWrtr = new StreamWriter(EncStrm);
            StrmWrtr.Write(strGiris);
            StrmWrtr.Flush();
            EncStrm.FlushFinalBlock();
            StrmWrtr.Flush();
            sifreliSonuc = Convert.ToBase64String(MmryStrm.GetBuffer(), 0, (int)MmryStrm.Length);// hafızadaki verieyi base64'leştir
            StrmWrtr.Dispose();
            EncStrm.Dispose();
            MmryStrm.Dispose();
            return sifreliSonuc;
        }

        /// <summary>
        /// Girilen veriyi çözer
        /// </summary>
        /// <param name="strGiris">Şifreli Veri</param>
        /// <param name="anahtar24">Şifreleme Anahtarı</param>
        /// <param name="iv8">IV</param>
        /// <returns></returns>
        public string Coz(string strGiris, string anahtar24, string iv8)
        {
            string cozulmusSonuc = "";
            if (strGiris == "" || strGiris == null) //Sifrelerken boş veri kontrolu
            {
                throw new ArgumentNullException("Şifrelenecek veri yok.");
            }
            byte[] keys = Byte8(anahtar24);
            byte[] iv = Byte8(iv8);
            TripleDESCryptoServiceProvider encryptDES = new TripleDESCryptoServiceProvider();//Şifreleme Methodu
            MemoryStream MmryStrm = new MemoryStream(Convert.FromBase64String(strGiris));//sifrelenmiş veri 64 olduğundan çevir
            CryptoStream EncStrm = new CryptoStream(MmryStrm, encryptDES.CreateDecryptor(keys, iv), CryptoStreamMode.Read);
            StreamReader Rdr = new StreamReader(EncStrm);
            cozulmusSonuc = Rdr.ReadToEnd();
            Rdr.Dispose();
            EncStrm.Dispose();
            MmryStrm.Dispose();
            return cozulmusSonuc;
        }
    }
}
