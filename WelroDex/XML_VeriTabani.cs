/*
 * Stores tables in one XML file. Each child of the root is a table, matched by name without regard
 * to case. Its first child is a template holding a row counter and the column definitions, and its
 * later children are data rows with one attribute per column. Every public method first reloads
 * the whole file into the shared xmlDoc field, so nothing carries over between calls except what
 * is on disk. Changes are written back through xml_Dosyaya_Kaydet. xml_TabloGuncelle reconciles a
 * DataTable with a stored table by calling the row getter, adder, editor and deleter in turn.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace WelroDex
{
    public class XML_VeriTabani
    {
        //----------------------------------------------//
        //--Private -----------------------------------//
        private XmlDocument xmlDoc = new XmlDocument() { XmlResolver = null };
        /// <summary>
        /// Looks through the template's children for one whose first attribute equals sutun_Adi,
        /// ignoring case and surrounding spaces, and returns that child's attribute named
        /// ozellik_Adi, also compared without case. A matching child that lacks the attribute does
        /// not end the search; later children are still tried. If nothing matches, the empty string
        /// comes back, which xml_SatirEkle then stores as the column's default.
        /// </summary>
        private string Sablondan_Ozellik_Degeri_Al(XmlNode Sablon_Node, string sutun_Adi, string ozellik_Adi)
        {
            string dondurulen_ozellik_Degeri = "";

            for (int i = 0; i < Sablon_Node.ChildNodes.Count; i++)
            {
                if (Sablon_Node.ChildNodes[i].Attributes[0].Value.Trim().ToLower() == sutun_Adi.Trim().ToLower())
                {
                    for (int x = 0; x < Sablon_Node.ChildNodes[i].Attributes.Count; x++)
                    {
                        if (ozellik_Adi.Trim().ToLower() == Sablon_Node.ChildNodes[i].Attributes[x].Name.Trim().ToLower())
                        {
                            dondurulen_ozellik_Degeri = Sablon_Node.ChildNodes[i].Attributes[x].Value;
                            return dondurulen_ozellik_Degeri;
                        }
                    }
                }
            }

            return dondurulen_ozellik_Degeri;
        }
        //----------------------------------------------//
        //--Public -----------------------------------------//
        public string xml_VeriTabani_DosyaYolu{ get; set; }

        /// <summary>
        /// 
        /// Bu fonksiyon 1 numaralı satırı 1 arttırıp gösterecektir. Bu fonksiyon eklenen satırların 1,2,3,4 şeklinde kayıtlanmasını sağlar.
        /// 
        /// El ile xml' e satır ekleme veya silme işlemlerinden dolayı sıkıntıya düşüldüğünde sistemin durmaması için uygun dönüş değerleri olacaktır.
        /// Bunu anlamak için ilk olarak Satir_ID_Artir fonksiyonu kullanıldığında her zaman pozitif tamsayı değeri dönmesi gerekmektedir.
        /// Daha sonra EklenenSonSatir_ID fonksiyonunu çağırdığımızda Satir_ID_Artir fonksiyonunu kullandığımızda dönenen değer ile EklenenSonSatir_ID fonksiyonundan dönen değer aynı olmalıdır.
        /// Eğer EklenenSonSatir_ID fonksiyonu null, xml_SatirEkle fonksiyonu çağırıldığında tüm fonksiyonlar patlayacaktır.
        /// Lütfen tekrar tekrar okuyun anladığınızdan emin olun.
        /// 
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <returns></returns>
        public int Satir_ID_Artir(string xml_TabloAdi)
        {
            // The shared document is cleared and refilled from disk, so the counter is always read
            // from the file's current contents rather than from an earlier load.
            xmlDoc.RemoveAll();
            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            if (node_xmlTablo == null)
                return -1;
            // Only child 0 of the table is checked; a table whose template is not in first
            // position yields -1.
            if (node_xmlTablo.ChildNodes[0].Name.Trim().ToLower() != "sablon")
                return -1;

            // The counter lives on the first Satir element inside the template, found by a
            // case-insensitive name test.
            XmlNode xml_nodes_sablon_satir = node_xmlTablo.ChildNodes[0].ChildNodes.Cast<XmlNode>().Where(node => node.Name.Trim().ToLower() == "satir").FirstOrDefault();

            if (xml_nodes_sablon_satir.Attributes.Count == 0)
                return -1;

            int dondurulenSatirId = 0;

            // The counter is whatever the element's first attribute holds; a value that is not an
            // integer gives -1 rather than an exception.
            if (!int.TryParse(xml_nodes_sablon_satir.Attributes[0].Value, out dondurulenSatirId))
            {
                return -1;
            }

            // Example: a stored counter of 7 becomes 8, is written into the attribute and, after a
            // successful save, 8 is returned. If the save fails, -1 is returned, and the next call
            // rereads the file, where the counter is still 7.
            dondurulenSatirId++;
            xml_nodes_sablon_satir.Attributes[0].Value = dondurulenSatirId.ToString();
            bool cevap = xml_Dosyaya_Kaydet(xmlDoc);

            if (cevap == true)
                return dondurulenSatirId;

            return -1;
        }

        /// <summary>
        /// 
        /// Bu fonksiyon sablondaki satır sayacının o anki değerini, yani en son eklenen satırın ID değerini arttırmadan gösterecektir.
        /// 
        /// El ile xml' e satır ekleme veya silme işlemlerinden dolayı sıkıntıya düşüldüğünde sistemin durmaması için uygun dönüş değerleri olacaktır.
        /// Bunu anlamak için ilk olarak Satir_ID_Artir fonksiyonu kullanıldığında her zaman pozitif tamsayı değeri dönmesi gerekmektedir.
        /// Daha sonra EklenenSonSatir_ID fonksiyonunu çağırdığımızda Satir_ID_Artir fonksiyonunu kullandığımızda dönenen değer ile EklenenSonSatir_ID fonksiyonundan dönen değer aynı olmalıdır.
        /// Eğer EklenenSonSatir_ID fonksiyonu null, xml_SatirEkle fonksiyonu çağırıldığında tüm fonksiyonlar patlayacaktır.
        /// Lütfen tekrar tekrar okuyun anladığınızdan emin olun.
        /// 
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <returns></returns>
        public object EklenenSonSatir_ID(string xml_TabloAdi)
        {
            // Same lookup as Satir_ID_Artir, but read-only: the counter is parsed and returned
            // without being changed or saved.
            xmlDoc.RemoveAll();
            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            // Failures return null instead of -1, so callers must test for null before unboxing
            // the result.
            if (node_xmlTablo == null)
                return null;
            if (node_xmlTablo.ChildNodes[0].Name.Trim().ToLower() != "sablon")
                return null;

            XmlNode xml_nodes_sablon_satir = node_xmlTablo.ChildNodes[0].ChildNodes.Cast<XmlNode>().Where(node => node.Name.Trim().ToLower() == "satir").FirstOrDefault();

            if (xml_nodes_sablon_satir.Attributes.Count == 0)
                return null;

            int dondurulenSatirId = 0;

            if (!int.TryParse(xml_nodes_sablon_satir.Attributes[0].Value, out dondurulenSatirId))
            {
                return null;
            }

            // The int is boxed into the object result; after Satir_ID_Artir returns 8 with a
            // successful save, this returns 8 until the next increment.
            return dondurulenSatirId;
        }
        /// <summary>
        /// Reports whether the collection has an attribute whose name equals ozellikAdi exactly.
        /// Unlike most lookups in this class, the comparison is case-sensitive, so "sutunadi" does
        /// not match "sutunAdi".
        /// </summary>
        private bool xmlAttributeKontrol(XmlAttributeCollection xac, string ozellikAdi)
        {
            int say = xac.Cast<XmlAttribute>().Where(xa => xa.Name == ozellikAdi).Count();

            if (say == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Writes the whole document back over the database file and reports the result of
        /// Tools.TxtDosyaYaz. A missing file returns false before anything is written, so the
        /// database file must already exist.
        /// </summary>
        private bool xml_Dosyaya_Kaydet(XmlDocument xmlDocument)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return false;

            string kaydedilecek_String = xmlDocument.OuterXml;

            // OuterXml contains a declaration only if the document has one; when it is absent, an
            // ISO-8859-9 declaration is put in front so that the saved text names its encoding.
            if (kaydedilecek_String.IndexOf("<?xml") == -1)
                kaydedilecek_String = "<?xml version=\"1.0\" encoding=\"iso-8859-9\"?>" + kaydedilecek_String;

            bool cevap = Tools.TxtDosyaYaz(xml_VeriTabani_DosyaYolu, kaydedilecek_String, true);

            if (cevap == true)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Makes the stored table match dataTable, using the first column of both as the row ID.
        /// File rows whose ID is missing from dataTable are deleted, rows with a new ID are added
        /// under that ID, and rows present in both are rewritten column by column. Each step saves
        /// the file by itself, so a false result part way through leaves the earlier changes on
        /// disk. Example: file IDs 1, 2, 3 against dataTable IDs 1, 4 delete 2 and 3, add 4 and
        /// update 1.
        /// </summary>
        public bool xml_TabloGuncelle(string xml_TabloAdi, string satirID_Name, DataTable dataTable)
        {
            if (dataTable == null || xml_TabloAdi == null)
                return false;
            if (dataTable.Columns.Count == 0)
                return false;

            #region Satırların silme düzenleme numaralarının sıralanmış olup olmadığı kontrol ediliyor
            // IDs must be integers in strictly increasing order. For example, 1, 3, 7 passes,
            // while 1, 3, 3, or 3, 1, or a non-numeric ID returns false before the file is
            // touched.
            if (dataTable.Rows.Count > 0)
            {
                int oncekiDeger = -1;

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    try
                    {
                        if (Convert.ToInt32(dataTable.Rows[i][0].ToString()) > oncekiDeger)
                            oncekiDeger = Convert.ToInt32(dataTable.Rows[i][0].ToString());
                        else
                            return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            #endregion

            // The file's rows are read once here. The add and update passes both compare against
            // this snapshot, so rows inserted by the add pass are not also updated.
            DataTable dT_Dosyadan = xml_SatirGetir(xml_TabloAdi);
            if (dT_Dosyadan == null)
                return false;
            // Column counts must agree, but names and order are not compared here; values are
            // later written under dataTable's own column names.
            if (dataTable.Columns.Count != dT_Dosyadan.Columns.Count)
                return false;

            #region Fonksiyondan önce geçilen datatable içindeki satırlar dosya içindeki satırlardan silinmiş ise veya değişmiş ise dosya içindeki satırlar siliniyor
            int say = 0;
            for (int i = 0; i < dT_Dosyadan.Rows.Count; i++)
            {
                // Counts dataTable rows that have the same integer ID as this file row. A count of
                // zero means the row was dropped, and it is deleted by satirID_Name, which must
                // name the attribute holding that ID.
                say = dataTable.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr[0].ToString()) == Convert.ToInt32(dT_Dosyadan.Rows[i][0].ToString())).Count();

                if (say == 0)
                    xml_SatirSil(satirID_Name, Convert.ToInt32(dT_Dosyadan.Rows[i][0].ToString()), xml_TabloAdi);
            }
            #endregion

            #region Datatable deki kayıtlar dosya içindeki kayıtlardan yoksa ekleniyor
            // Names are taken in dataTable's column order, and values are collected in the same
            // order, so index x of both lists refers to one column.
            ArrayList aL_ColumnNames = new ArrayList();
            ArrayList aL_Values = new ArrayList();

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                aL_ColumnNames.Add(dataTable.Columns[i].ColumnName);
            }

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                say = dT_Dosyadan.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr[0].ToString()) == Convert.ToInt32(dataTable.Rows[i][0].ToString())).Count();

                if (say == 0)
                {
                    aL_Values.Clear();
                    for (int x = 0; x < dataTable.Columns.Count; x++)
                    {
                        aL_Values.Add(dataTable.Rows[i][x].ToString());
                    }
                    // Passing false makes xml_SatirEkle use the first value, this row's own ID, as
                    // the new row's ID instead of the template counter.
                    bool cevap_ = xml_SatirEkle(aL_ColumnNames, aL_Values, xml_TabloAdi, false);

                    if (cevap_ == false)
                        return false;
                }
            }
            #endregion

            #region Datatable deki kayıtlar dosya içindeki ile aynı ise xml_SatirDuzenle fonsiyonu ile güncelleniyor
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Rows whose ID was already in the file are updated where satirID_Name equals that
                // ID; the ID column is rewritten with the same value.
                say = dT_Dosyadan.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr[0].ToString()) == Convert.ToInt32(dataTable.Rows[i][0].ToString())).Count();

                if (say > 0)
                {
                    aL_Values.Clear();
                    for (int x = 0; x < dataTable.Columns.Count; x++)
                    {
                        aL_Values.Add(dataTable.Rows[i][x].ToString());
                    }
                    bool cevap_ = xml_SatirDuzenle(aL_ColumnNames, aL_Values, satirID_Name, Convert.ToInt32(dataTable.Rows[i][0].ToString()), xml_TabloAdi);

                    if (cevap_ == false)
                        return false;
                }
            }
            #endregion

            return true;
        }
        /// <summary>
        /// 
        /// Bu fonksiyon xml dosyasının içine satır eklememize yardımcı olacaktır. Bunu yaparken tablonun sablon özelliğinden yardım alacaktır.
        /// Kendinden Sutun_Adlari parametresinde kime göre işlem yapacağını veya yapabileceğini öğrenecektir. Eğer uygun sütun adı yoksa fonksiyon false dönecektir.
        /// 
        /// 
        /// </summary>
        /// <param name="Sutun_Adlari">Sablonda yazan Sutun_Adlari' nın aynısı olmalıdır</param>
        /// <param name="Veriler">Sırayla Sütun adlarına eklenecek değerleri alır</param>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <param name="ID_Sutunu_Otomatik">Eğer true ise Sablondaki ID kayıtlarına göre XML içindekileri artırarak ekler. False ise ilk parametredeki ID_Kolonunun o anki Radyo butonunun işaretli olan ID değerini veya ayarlarlanan ID değerinde olmalıdır.</param>
        /// <returns></returns>
        public bool xml_SatirEkle(ArrayList Sutun_Adlari, ArrayList Veriler, string xml_TabloAdi, bool ID_Sutunu_Otomatik = true)
        {
            // Sutun_Adlari and Veriler are paired by index, so unequal counts are refused before
            // the file is read.
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return false;
            if (Sutun_Adlari.Count != Veriler.Count)
                return false;


            xmlDoc.RemoveAll();
            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;

            #region Tablo Aranıyor

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            if (node_xmlTablo == null)
                return false;
            #endregion

            if (node_xmlTablo.ChildNodes[0].Name.Trim().ToLower() != "sablon")
                return false;

            #region Eklenmek istenen sütunların xml dosyasında olup olmadığı kontrol ediliyor

            int say = 0;

            foreach (var item in Sutun_Adlari)
            {
                // Each requested column must equal the first attribute of some template child,
                // compared without case or surrounding spaces; a single unknown name makes the
                // whole insert return false.
                say = node_xmlTablo.ChildNodes[0].ChildNodes.Cast<XmlNode>().Where(node => item.ToString().Trim().ToLower() == node.Attributes[0].Value.ToString().Trim().ToLower()).Count();

                if (say <= 0)
                    return false;
            }
            #endregion

            // The template's Satir element holds the row counter in its first attribute.
            XmlNode xml_nodes_sablon_satir = node_xmlTablo.ChildNodes[0].ChildNodes.Cast<XmlNode>().Where(node => node.Name.Trim().ToLower() == "satir").FirstOrDefault();

            if (xml_nodes_sablon_satir.Attributes.Count == 0)
                return false;

            int dondurulenSatirId = 0;

            if (!int.TryParse(xml_nodes_sablon_satir.Attributes[0].Value, out dondurulenSatirId))
            {
                return false;
            }

            // The counter advances on every insert, even when the caller supplies the ID, so after
            // manual IDs the counter and the stored IDs can differ.
            dondurulenSatirId++;
            xml_nodes_sablon_satir.Attributes[0].Value = dondurulenSatirId.ToString();
            XmlNode yeni_Satir = xmlDoc.CreateElement("Satir");

            #region ID_Sutunu True olanı arar
            string ID_SutunAdi = "";

            // The ID column is the first template child whose ID_Sutunu attribute reads "true" in
            // any case and which also has a sutunAdi attribute. Both attribute names are matched
            // case-sensitively.
            for (int i = 0; i < node_xmlTablo.ChildNodes[0].ChildNodes.Count; i++)
            {
                if (xmlAttributeKontrol(node_xmlTablo.ChildNodes[0].ChildNodes[i].Attributes, "ID_Sutunu") == true)
                {
                    if (node_xmlTablo.ChildNodes[0].ChildNodes[i].Attributes["ID_Sutunu"].Value.Trim().ToLower() == "true")
                    {
                        if (xmlAttributeKontrol(node_xmlTablo.ChildNodes[0].ChildNodes[i].Attributes, "sutunAdi") == true)
                        {
                            ID_SutunAdi = node_xmlTablo.ChildNodes[0].ChildNodes[i].Attributes["sutunAdi"].Value;
                            break;
                        }
                    }
                }
            }
            #endregion

            // Without an ID column nothing is saved, so the counter increment above exists only in
            // memory and is gone on the next reload.
            if (ID_SutunAdi == "")
                return false;

            #region ID değeri yazılıyor 
            XmlAttribute id_Ozelligi = xmlDoc.CreateAttribute(ID_SutunAdi);
            // Example with a counter of 7: automatic mode writes ID 8; manual mode with Veriler[0]
            // = "15" writes 15; manual mode with Veriler[0] = "abc" falls back to 8. Veriler[0] is
            // used whichever column comes first in Sutun_Adlari.
            if (ID_Sutunu_Otomatik == true)
                id_Ozelligi.Value = dondurulenSatirId.ToString();
            else
            {
                try
                {
                    id_Ozelligi.Value = Convert.ToInt32(Veriler[0].ToString()).ToString();
                }
                catch (Exception)
                {

                    id_Ozelligi.Value = dondurulenSatirId.ToString();
                }
            }

            yeni_Satir.Attributes.Append(id_Ozelligi);

            #endregion

            int sutun_Sirasi = -1;

            // One attribute is added for each Sutun element, in template order, so the new row
            // carries every defined column. The counter element and any other children fail this
            // exact, case-sensitive name test and are skipped.
            for (int i = 0; i < node_xmlTablo.ChildNodes[0].ChildNodes.Count; i++)
            {
                if (node_xmlTablo.ChildNodes[0].ChildNodes[i].Name != "Sutun")
                    continue;

                string sutun_Name = node_xmlTablo.ChildNodes[0].ChildNodes[i].Attributes[0].Value;

                // The ID attribute was already written above, so the ID column is skipped here
                // even if the caller listed it.
                if (sutun_Name.Trim().ToLower() == ID_SutunAdi.Trim().ToLower())
                    continue;

                sutun_Sirasi = -1;
                for (int x = 0; x < Sutun_Adlari.Count; x++)
                {
                    if (sutun_Name.Trim().ToLower() == Sutun_Adlari[x].ToString().Trim().ToLower())
                    {
                        sutun_Sirasi = x;
                        break;
                    }
                }

                if (sutun_Sirasi != -1)
                {
                    // A supplied value is stored under the caller's spelling of the column name
                    // rather than the template's.
                    XmlAttribute x = xmlDoc.CreateAttribute(Sutun_Adlari[sutun_Sirasi].ToString());
                    
                    x.Value = Veriler[sutun_Sirasi].ToString();
                    yeni_Satir.Attributes.Append(x);
                }
                else
                {
                    // Columns the caller did not supply get the template's Varsayilan_Deger, or an
                    // empty string when the template gives none.
                    XmlAttribute x = xmlDoc.CreateAttribute(sutun_Name);
                    x.Value = Sablondan_Ozellik_Degeri_Al(node_xmlTablo.ChildNodes[0], sutun_Name, "Varsayilan_Deger");
                    yeni_Satir.Attributes.Append(x);
                }
            }

            // The row goes after the existing rows, and the counter change and the new row are
            // saved together in one write.
            node_xmlTablo.AppendChild(yeni_Satir);

            bool cevap = xml_Dosyaya_Kaydet(xmlDoc);

            if (cevap == true)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Bu fonksiyon ile xml tablodan satırları karşılaştırmaları için datatable olarak alabilirsiniz
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <returns></returns>
        public DataTable xml_SatirGetir(string xml_TabloAdi)
        {
            // Each failure path returns an empty DataTable rather than null: a missing file, a
            // missing table, or a table without a template at index 0.
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return new DataTable();

            DataTable dt = new DataTable();
            string str = "";
            XmlNode root = null;
            XmlNode node_xmlTablo = null;

            #region File Okutma
            // If reading or parsing fails, Tools.Bekleme(1000) is called and the read and parse
            // are tried once more; a second failure leaves this method with the exception.
            try
            {
                xmlDoc.RemoveAll();
                str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
                xmlDoc.LoadXml(str);
                root = xmlDoc.DocumentElement;
                node_xmlTablo = null;
            }
            catch (Exception)
            {
                Tools.Bekleme(1000);

                xmlDoc.RemoveAll();
                str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
                xmlDoc.LoadXml(str);
                root = xmlDoc.DocumentElement;
                node_xmlTablo = null;
            }
            
            #endregion

            #region Tablo Aranıyor

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }

            }
            #endregion


            if (node_xmlTablo == null)
                return new DataTable();

            if (node_xmlTablo.ChildNodes[0].Name.Trim().ToLower() != "sablon")
                return new DataTable();

            #region DataTable kolonları belirleniyor

            // Columns come from template children named sutun in any case, each typed as string
            // and named by its sutunAdi attribute, so the DataTable keeps the template's column
            // order.
            DataColumn dC = null;
            foreach (XmlNode node in node_xmlTablo.ChildNodes[0].ChildNodes)
            {
                if (node.Name.Trim().ToLower() != "sutun")
                    continue;

                dC = new DataColumn(node.Attributes["sutunAdi"].Value);
                dC.DataType = Type.GetType("System.String");
                dt.Columns.Add(dC);
            }
            #endregion

            #region Datatable dinamik satır ekleniyor
            string sutun_Name = "";
            XmlNode node_Satir = null;
            bool xml_col_exists = false;
            DataRow dr = null;

            // Every child after the template becomes a row, whatever its element name. A column
            // the row has no attribute for, matched case-sensitively, is filled with an empty
            // string, so no cell is DBNull.
            for (int i = 1; i < node_xmlTablo.ChildNodes.Count; i++)
            {
                dr = dt.NewRow();
                node_Satir = node_xmlTablo.ChildNodes[i];

                for (int x = 0; x < dt.Columns.Count; x++)
                {
                    sutun_Name = dt.Columns[x].ColumnName;

                    xml_col_exists = xmlAttributeKontrol(node_Satir.Attributes, sutun_Name);

                    if (xml_col_exists == true)
                    {
                        dr[sutun_Name] = node_Satir.Attributes[sutun_Name].Value;
                    }
                    else
                    {
                        dr[sutun_Name] = "";
                    }
                }

                dt.Rows.Add(dr);
            } 
            #endregion



            return dt;
        }
        /// <summary>
        /// Bu fonksiyon ile seçilen satırın tüm bilgilerini datatable olarak alabilirsiniz. Veri bulunmazsa geriye 0 satırı ile dönecektir. Kendnisine ID_Name parametresi ile hangi Sütunu armak istediğimizi ID değeri ile de değeri göndeririz.
        /// 
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <param name="satirID_Name">Satırın ID Name' si</param>
        /// <param name="satirID">Satırın ID değeri</param>
        /// <returns></returns>
        public DataTable xml_SatirGetir(string xml_TabloAdi, string satirID_Name, int satirID)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return new DataTable();

            // The filter runs over a full read of the table and compares the cell text with
            // satirID.ToString() exactly, so a stored "007" does not match 7.
            DataTable dt = xml_SatirGetir(xml_TabloAdi);

            int say = dt.AsEnumerable().Where(satir => satir.Field<string>(satirID_Name) == satirID.ToString()).Count();

            // Counting first is needed because CopyToDataTable throws InvalidOperationException on
            // an empty sequence. With no match, the full table's rows are cleared, so the caller
            // still gets the column layout with zero rows.
            if (say > 0)
            {
                DataTable newdt = dt.AsEnumerable().Where(satir => satir.Field<string>(satirID_Name) == satirID.ToString()).CopyToDataTable();
                return newdt;
            }
            else
            {
                dt.Rows.Clear();
                return dt;
            }
        }
        /// <summary>
        /// Bu fonksiyon ile seçilen satırın tüm bilgilerini datatable olarak alabilirsiniz. Veri bulunmazsa geriye 0 satırı ile dönecektir. Kendnisine satir_ozellikAdi parametresi ile hangi Sütunu armak istediğimizi karşılaştırılacakDeger ile ayarlarız.
        /// 
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        /// <param name="satir_ozellikAdi">Sütun Adı</param>
        /// <param name="karsilastirilacak_Deger">Karsılaştırılacak Değer</param>
        /// <returns></returns>
        public DataTable xml_SatirGetir(string xml_TabloAdi, string satir_ozellikAdi, object karsilastirilacak_Deger)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return new DataTable();

            DataTable dt = xml_SatirGetir(xml_TabloAdi);

            // Both the cell and karsilastirilacak_Deger.ToString() are lowercased, so this
            // overload ignores case, unlike the int overload; the same count-before-copy step
            // applies.
            int say = dt.AsEnumerable().Where(satir => satir.Field<string>(satir_ozellikAdi).ToLower() == karsilastirilacak_Deger.ToString().ToLower()).Count();

            if (say > 0)
            {
                DataTable newdt = dt.AsEnumerable().Where(satir => satir.Field<string>(satir_ozellikAdi).ToLower() == karsilastirilacak_Deger.ToString().ToLower()).CopyToDataTable();
                return newdt;
            }
            else
            {
                dt.Rows.Clear();
                return dt;
            }
        }
        /// <summary>
        /// Düzenlenmek istenilen sütun adları xml dosyasındaki name ile eşleşmelidir.
        /// XML dosyasında düzenlenmek istenilen Sutun ile dışarıdan gelen Sutun ID' si karşılaştırılır. Karşılaştırmalar yapıldıktan sonra xml_SatirDuzenle'deki Sutunlar parametresindeki alanlara Veriler parametresindeki veriler yazılır.
        /// </summary>
        /// <param name="Sutunlar">Hangi Satırın düzenleneceğini gösteren sütun adıdır</param>
        /// <param name="Veriler">Hangi Satırın düzenleneceğini gösteren sütun adının değeridir</param>
        /// <param name="satir_ozellikAdi">Veri Sütun adı</param>
        /// <param name="karsilastirilacakDeger">Güncelleme yapılan xml satırını karşılaştırmak için sütunun değerini verilir.</param>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        public bool xml_SatirDuzenle(ArrayList Sutunlar, ArrayList Veriler, string satir_ozellikAdi, object karsilastirilacakDeger, string xml_TabloAdi)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return false;

            xmlDoc.RemoveAll();
            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;

            #region Tablo Aranıyor

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            // Unlike the other methods, this one does not require a template; the row loop simply
            // starts at index 1 and leaves child 0 alone.
            if (node_xmlTablo == null)
                return false;

            #endregion

            XmlNode node_Satir = null;
            bool xml_col_exists = false;
            bool xml_child_col_exists = false;
            bool degisti = false;

            #region Satırları Geziyor

            // Every row whose satir_ozellikAdi attribute equals karsilastirilacakDeger.ToString()
            // exactly, with case and spaces significant, is changed, not only the first.
            for (int i = 1; i < node_xmlTablo.ChildNodes.Count; i++)
            {
                node_Satir = node_xmlTablo.ChildNodes[i];

                xml_col_exists = xmlAttributeKontrol(node_Satir.Attributes, satir_ozellikAdi);

                if (xml_col_exists == true)
                {
                    if (node_Satir.Attributes[satir_ozellikAdi].Value == karsilastirilacakDeger.ToString())
                    {
                        #region Satırdaki değerleri değiştiriyor

                        for (int x = 0; x < Sutunlar.Count; x++)
                        {
                            // Only attributes the row already has are overwritten; a listed column
                            // that is absent from the row is skipped, not created. Veriler is read
                            // at the same index as Sutunlar.
                            xml_child_col_exists = xmlAttributeKontrol(node_Satir.Attributes, Sutunlar[x].ToString());

                            if (xml_child_col_exists)
                            {
                                node_Satir.Attributes[Sutunlar[x].ToString()].Value = Veriler[x].ToString();
                                degisti = true;
                            }

                        }
                        #endregion
                    }
                }
            }
            #endregion

            // The file is written only when at least one attribute was set; finding no matching
            // row still returns true.
            if (degisti == true)
            {
                bool cevap = xml_Dosyaya_Kaydet(xmlDoc);

                if (cevap == true)
                    return true;
                else
                    return false;
            }
            else
                return true;
        }
        /// <summary>
        /// Bu fonksiyon xml dosyasından istenilen xml satırını siler. Bunu yaparken satirID_Name parametresi xml satırındaki hangi sütun ime uygunsa o sütun adını gönderilir. 
        /// Ayrıca satırID parametresinde satirID_Name' nin hangi ID sine sahip olduyunu belirtmelisiniz.
        /// </summary>
        /// <param name="satirID_Name">Satirin ID Name</param>
        /// <param name="satirID">Satirin ID deger</param>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        public bool xml_SatirSil(string satirID_Name, int satirID, string xml_TabloAdi)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return false;

            // LoadXml replaces the shared document's whole content, so nothing from an earlier
            // load carries over.
            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;

            #region Tablo Aranıyor

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            if (node_xmlTablo == null)
                return false;

            #endregion

            // Rows after the template are scanned, and the ID is compared as trimmed text.
            for (int i = 1; i < node_xmlTablo.ChildNodes.Count; i++)
            {
                if (Tools.xmlAttributeKontrol(node_xmlTablo.ChildNodes[i].Attributes, satirID_Name) == true)
                {
                    if (node_xmlTablo.ChildNodes[i].Attributes[satirID_Name].Value.Trim() == satirID.ToString().Trim())
                    {

                        // Only the first matching row is removed, and the method returns right
                        // after saving; when no row matches, false is returned and nothing is
                        // written.
                        node_xmlTablo.RemoveChild(node_xmlTablo.ChildNodes[i]);

                        bool cevap = xml_Dosyaya_Kaydet(xmlDoc);

                        if (cevap == true)
                            return true;
                        else
                            return false;
                    }
                }
            }


            return false;
        }
        /// <summary>
        /// Bu fonksiyon ile xml dosyasının tüm satırlarını siler
        /// </summary>
        /// <param name="xml_TabloAdi">Sistemin ekleme işlemi yapacağı xml tablo adi</param>
        public bool xml_SatirSil(string xml_TabloAdi)
        {
            if (File.Exists(xml_VeriTabani_DosyaYolu) == false)
                return false;

            string str = Tools.TxtDosyasiOku(xml_VeriTabani_DosyaYolu);
            xmlDoc.LoadXml(str);
            XmlNode root = xmlDoc.DocumentElement;
            XmlNode node_xmlTablo = null;
            bool cevap = false;

            #region Tablo Aranıyor

            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.Name.ToLower().Trim() == xml_TabloAdi.ToLower().Trim())
                {
                    node_xmlTablo = node;
                    break;
                }
            }

            if (node_xmlTablo == null)
                return false;
            #endregion

            while (true)
            {
                // Children are removed from index 1 until only one remains, which keeps child 0,
                // the template. Example: a template plus three rows takes three removals, and the
                // counter inside the template is left unchanged.
                if (node_xmlTablo.ChildNodes.Count == 1)
                {
                    break;
                }

                node_xmlTablo.RemoveChild(node_xmlTablo.ChildNodes[1]);
            }

            // The file is saved even when the table had no rows to begin with.
            cevap = xml_Dosyaya_Kaydet(xmlDoc);

            if (cevap == true)
                return true;
            else
                return false;



        }
        //----------------------------------------------//
    }
}
