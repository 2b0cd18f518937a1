// README'deki örnek: Sablon_Proje.dll'i bir program gibi çağırır
using System;
using System.Collections;
using System.Data;
using System.IO;
using WelroDex;

/// <summary>
/// Console example that reads settings from Ayarlar.xml beside the executable, then adds and lists
/// rows with XML_VeriTabani on a temporary copy of the database file named in those settings.
/// </summary>
class Ornek
{
    static void Main()
    {
        // BaseDirectory is the folder the program runs from, so Ayarlar.xml and the database file
        // it names must be there.
        string klasor = AppDomain.CurrentDomain.BaseDirectory;
        string ayarDosyasi = Path.Combine(klasor, "Ayarlar.xml");
        Console.WriteLine("Program: " + Tools.prgCnfgAyarAl("Genel", "ProgramAdi", ayarDosyasi));

        // Örnek veritabanı bozulmasın diye geçici bir kopyası üzerinde çalışılır
        string vtDosyasi = Path.Combine(Path.GetTempPath(), "OrnekVeriTabani.xml");
        // The overwrite flag is true, so each run replaces the copy left by the previous run and
        // starts from the shipped data.
        File.Copy(Path.Combine(klasor, Tools.prgCnfgAyarAl("Genel", "VeriTabani", ayarDosyasi).ToString()), vtDosyasi, true);

        XML_VeriTabani vt = new XML_VeriTabani { xml_VeriTabani_DosyaYolu = vtDosyasi };
        // The first row gives only Ad and the second row gives Ad and Sehir, so the two inserts
        // pass different column sets.
        vt.xml_SatirEkle(new ArrayList { "Ad" }, new ArrayList { "Ali" }, "Kisiler");
        vt.xml_SatirEkle(new ArrayList { "Ad", "Sehir" }, new ArrayList { "Ayşe", "İzmir" }, "Kisiler");

        foreach (DataRow satir in vt.xml_SatirGetir("Kisiler").Rows)
            Console.WriteLine(satir["ID"] + " " + satir["Ad"] + " " + satir["Sehir"]);
        // Prints the ID of the row most recently added to Kisiler.
        Console.WriteLine("Son ID: " + vt.EklenenSonSatir_ID("Kisiler"));
    }
}
