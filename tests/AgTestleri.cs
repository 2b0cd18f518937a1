/*
 * Runs NetworkSinifi and MailSinifi against the local machine: ping and name lookups on loopback,
 * the default gateway compared with the kernel routing table, interface addresses, an HTTP fetch
 * from an in-process HttpListener, an IP scan driven through its events, the device list read from
 * a workgroup text file, and mail sent to a local Python SMTP server. BosPort gives free loopback
 * ports to the listener and SMTP tests. xUnit makes a new class instance for each test, so the
 * event handlers a test adds to the shared field ag reach only that test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WelroDex;
using Xunit;

namespace Testler
{
    public class AgTestleri
    {
        readonly NetworkSinifi ag = new NetworkSinifi();

        /// <summary>
        /// Binding to port 0 makes the OS pick a free loopback port. The port number is read and
        /// the listener released, so the test's own server can bind that port.
        /// </summary>
        static int BosPort()
        {
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port;
        }

        [Fact]
        public void AdVeAdresSorgulari()
        {
            Assert.True(ag.pingAt("127.0.0.1"));
            // The .invalid top-level domain is reserved and never resolves, so this ping must
            // fail.
            Assert.False(ag.pingAt("olmayan.sunucu.invalid"));
            Assert.Equal(IPAddress.Loopback, ag.HostNameToIp("localhost"));
            Assert.Equal(IPAddress.Loopback, ag.HostNameToIp(ag.IpToHostName("127.0.0.1")));
            Assert.False(ag.InternetBaglantiKontrolu()); // bu makinelerin dış ağı kapalı
        }

        [Fact]
        public void VarsayilanAgGecidi_YonlendirmeTablosundakiyle_Ayni()
        {
            // /proc/net/route: hedefi 00000000 olan satırın ağ geçidi (onaltılık, ters bayt sırası)
            IPAddress beklenen = File.ReadAllLines("/proc/net/route").Skip(1).Select(s => s.Split('\t'))
                .Where(s => s[1] == "00000000" && s[2] != "00000000")
                .Select(s => new IPAddress(BitConverter.GetBytes(Convert.ToUInt32(s[2], 16))))
                .FirstOrDefault();

            // Each route row after the header is split on tabs, with the destination in field 1
            // and the gateway in field 2. On a little-endian host, BitConverter turns gateway
            // 0101A8C0 into bytes C0 A8 01 01, which is 192.168.1.1. With no default route
            // FirstOrDefault gives null, so the method is expected to return null as well.
            Assert.Equal(beklenen, ag.VarsayilanAgGecidi());
        }

        [Fact]
        public void Local_IP_Adresim_MakineninDisAdresi()
        {
            // Unknown works as "every interface" in the expected list, while Ethernet keeps only
            // interfaces of that type.
            foreach (NetworkInterfaceType tip in new[] { NetworkInterfaceType.Unknown, NetworkInterfaceType.Ethernet })
            {
                bool bulundu = false;
                string ip = ag.Local_IP_Adresim(ref bulundu, tip);

                var adresler = NetworkInterface.GetAllNetworkInterfaces().Where(n => tip == NetworkInterfaceType.Unknown || n.NetworkInterfaceType == tip)
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Select(a => a.Address).Where(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)).Select(a => a.ToString()).ToList();
                // bulundu must be true exactly when that interface type has a non-loopback IPv4
                // address.
                Assert.Equal(adresler.Count > 0, bulundu);
                Assert.Contains(ip, adresler.Concat(new[] { "0.0.0.0" }));
            }
        }

        [Fact]
        public void WebHtmlAl_HtmlBaslangicindanItibarenDoner()
        {
            int port = BosPort();
            using (HttpListener sunucu = new HttpListener())
            {
                sunucu.Prefixes.Add("http://127.0.0.1:" + port + "/");
                sunucu.Start();
                // The callback serves one request, and its body starts with a line that is not
                // HTML.
                sunucu.BeginGetContext(s =>
                {
                    var istek = sunucu.EndGetContext(s);
                    byte[] veri = Encoding.UTF8.GetBytes("baslik\n<html><body>Merhaba</body></html>");
                    istek.Response.OutputStream.Write(veri, 0, veri.Length);
                    istek.Response.Close();
                }, null);

                // WebHtmlAl is expected to drop everything before "<html>", so the leading
                // "baslik\n" is cut off.
                Assert.Equal("<html><body>Merhaba</body></html>", ag.WebHtmlAl("http://127.0.0.1:" + port + "/"));
            }
        }

        [Fact]
        public void IpTarama_OlaylarVeDurdurma()
        {
            List<string> bulunanlar = new List<string>();
            List<string> kontrolEdilenler = new List<string>();
            List<int> olayIplikleri = new List<int>();
            ManualResetEvent bitti = new ManualResetEvent(false);
            ag.IpBulundu += (s, e) => { bulunanlar.Add(e.bulunanIpAdresi); olayIplikleri.Add(Thread.CurrentThread.ManagedThreadId); };
            ag.IpKontrolEdildi += (s, e) =>
            {
                kontrolEdilenler.Add(e.ipTaramaSirasi + "=" + e.kontrolEdilenIpAdresi);
                olayIplikleri.Add(Thread.CurrentThread.ManagedThreadId);
                // Setting ipTaramaDurdur and signalling bitti when the fourth address (sequence 3)
                // is checked should end the scan there.
                if (e.ipTaramaSirasi == 3) { ag.ipTaramaDurdur = true; bitti.Set(); }
            };

            // tarama bir WinForms arayüz ipliğinden başlar; olaylar o iplikte gelmeli
            SynchronizationContext onceki = SynchronizationContext.Current;
            // A WinForms context is installed before IpTarama so the scan can capture it. Events
            // posted through it only run while this thread pumps messages.
            SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            try
            {
                ag.IpTarama("127.0.0.1");
                // Polls up to 600 times at 50 ms, about 30 seconds. Bekleme is used rather than
                // Sleep so posted events run on this thread while it waits.
                for (int i = 0; i < 600 && !bitti.WaitOne(0); i++) Tools.Bekleme(50);
            }
            finally
            {
                // Restored in finally so a failure doesn't leave the WinForms context on this
                // thread for later tests.
                SynchronizationContext.SetSynchronizationContext(onceki);
            }

            Assert.True(bitti.WaitOne(0));
            // The pause lets late events land in the lists before they are checked.
            Thread.Sleep(500);
            Assert.All(olayIplikleri, iplik => Assert.Equal(Thread.CurrentThread.ManagedThreadId, iplik));
            // The expected order shows the scan starts at .0 of the given address's last octet
            // range and checks one address at a time.
            Assert.Equal(new[] { "0=127.0.0.0", "1=127.0.0.1", "2=127.0.0.2", "3=127.0.0.3" }, kontrolEdilenler);
            Assert.Contains("127.0.0.1", bulunanlar);
            Assert.Contains("127.0.0.3", bulunanlar);
            // ipTaramaSirasi stays at the index of the last address checked.
            Assert.Equal(3, ag.ipTaramaSirasi);
        }

        [Fact]
        public void AgdakiCihazlariListele_TumuVeTipe_Gore()
        {
            // DirectoryEntry reads this file: a # comment line, two [group] sections and three
            // Name=Class devices, with the blank line skipped.
            string dosya = Yardimci.GeciciDosya("# WinNT: yer tutucu dosyası\n[MUHASEBE]\nPC01=Computer\nYAZICI1=Printer\n\n[DEPO]\nPC02=Computer\n");
            Environment.SetEnvironmentVariable("WELRODEX_WINNT_DOSYASI", dosya);
            try
            {
                // An empty type returns every device, in file order across groups.
                Assert.Equal(new[] { "PC01", "YAZICI1", "PC02" }, ag.AgdakiCihazlariListele(""));
                // "computer" matches "Computer", so the type is compared without regard to case.
                Assert.Equal(new[] { "PC01", "PC02" }, ag.AgdakiCihazlariListele("computer"));
                Assert.Empty(ag.AgdakiCihazlariListele("Router"));
            }
            finally
            {
                // Cleared in finally so other tests see no workgroup file.
                Environment.SetEnvironmentVariable("WELRODEX_WINNT_DOSYASI", null);
            }
        }

        [Fact]
        public void MailYolla_SmtpSunucusunaIkiAliciyaEkliMail()
        {
            string klasor = Yardimci.GeciciKlasor();
            string ek = Path.Combine(klasor, "rapor.txt");
            File.WriteAllText(ek, "rapor icerigi");
            string posta = Path.Combine(klasor, "posta");
            int port = BosPort();

            // Starts Python's aiosmtpd on the free port. Its Mailbox handler stores each received
            // message as a file under posta/new.
            Process sunucu = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + posta) { UseShellExecute = false });
            try
            {
                // Tries to connect up to 100 times, 100 ms apart (about 10 seconds), until the
                // server accepts connections.
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", port).Close(); break; }
                    catch (SocketException) { Thread.Sleep(100); }
                }

                MailSinifi mail = new MailSinifi { smtpAdresi = "127.0.0.1", port = port, gonderenMail = "gonderen@ornek.com", baslik = "Aylik Rapor", icerik = "<b>Merhaba</b>", attach = ek };
                mail.AliciMailEkle("ali@ornek.com");
                mail.AliciMailEkle("veli@ornek.com");

                Assert.True(mail.MailYolla());
                // Single() requires both recipients to go in one message, not one message each.
                string ileti = File.ReadAllText(Directory.GetFiles(Path.Combine(posta, "new")).Single());
                Assert.Contains("ali@ornek.com", ileti);
                Assert.Contains("veli@ornek.com", ileti);
                Assert.Contains("Subject: Aylik Rapor", ileti);
                Assert.Contains("rapor.txt", ileti);
                Assert.Contains("text/html", ileti);
            }
            finally
            {
                // Killed in finally so the SMTP process doesn't outlive the test.
                sunucu.Kill();
            }
        }

        [Fact]
        public void MailYolla_AliciYoksa_False()
        {
            // No recipient is added, and MailYolla is expected to return false rather than throw.
            Assert.False(new MailSinifi { smtpAdresi = "127.0.0.1", gonderenMail = "gonderen@ornek.com" }.MailYolla());
        }
    }
}
