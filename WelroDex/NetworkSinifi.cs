/*
 * Gathers network helpers: a ping scan of a /24 range on a background thread, the default gateway
 * and local IPv4 address, DNS lookups both ways, machine listing through the WinNT directory
 * provider, an internet reachability check, IPv4 text validation and HTML download. A scan starts
 * with IpTarama, which captures the caller's synchronization context and starts KanalIleIpTara.
 * That loop pings each host in turn, raises IpBulundu for hosts that answer and IpKontrolEdildi
 * for every host probed, and records progress in ipTaramaSirasi. Setting ipTaramaDurdur to true
 * from another thread ends the loop after the current host.
 */
using System;
using System.DirectoryServices;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;

namespace WelroDex
{
    public class NetworkSinifi
    {
        public event IpBulunduOlayi IpBulundu;
        public event IpKontrolOlayi IpKontrolEdildi;
        public int ipTaramaSirasi { get; set; }
        /// <summary>
        /// Volatile so the scan thread sees a stop request written by another thread rather than a
        /// stale cached value.
        /// </summary>
        private volatile bool ipTaramaDurdurAlani;
        public bool ipTaramaDurdur { get { return ipTaramaDurdurAlani; } set { ipTaramaDurdurAlani = value; } }
        private SynchronizationContext arayuzBaglami;
        public NetworkSinifi()
        {
        }

        public void IpTarama(string agGecidi)
        {
            // Invalid input only shows a message box; no thread is started and the counters keep
            // their old values.
            if(!IPv4GecerlilikKontrolu(agGecidi))
            {
                MessageBox.Show("Lütfen Geçerli Bir IP adresi Giriniz");
            }
            else
            {
                arayuzBaglami = SynchronizationContext.Current; // olaylar taramayı başlatan (arayüz) ipliğinde yayınlanır
                // Reset before the thread starts so the stop flag left by an earlier stopped scan
                // does not end the new one at once.
                ipTaramaSirasi = 0;
                ipTaramaDurdur = false;

                Thread thread = new Thread(() => KanalIleIpTara(agGecidi));
                try
                {
                    thread.Priority = System.Threading.ThreadPriority.Normal;
                    thread.Start();
                }
                catch (Exception)
                {
                    thread.Abort();
                }
            }
        }

        private void degiskenleriGuncelle(int sira, bool durdur)
        {
            ipTaramaSirasi = sira;
            ipTaramaDurdur = durdur;
        }

        /// <summary>
        /// Send is synchronous: the scan thread waits until the handler finishes on the captured
        /// context, so the lambdas built in KanalIleIpTara still see the current ip and i. Without
        /// a captured context the handler runs on the scan thread.
        /// </summary>
        private void olayYayinla(Action olay)
        {
            if (arayuzBaglami == null)
                olay();
            else
                arayuzBaglami.Send(d => olay(), null);
        }

        private void KanalIleIpTara(string agGecidi)
        {
            bool cihazVar;
            string ip = "";
            String agAdresi = "";

            string[] adSplit = agGecidi.Split('.');
            // Only the first three octets are kept; for example a.b.c.1 gives the prefix a.b.c,
            // and the loop probes a.b.c.0 through a.b.c.254, one blocking ping at a time.
            agAdresi = adSplit[0] + "." + adSplit[1] + "." + adSplit[2];

            for (int i = 0; i < 255; i++)
            {
                ip = agAdresi + "." + i;
                cihazVar = pingAt(ip);
                if (cihazVar)
                {
                    if (IpBulundu != null) olayYayinla(() => IpBulundu(this, new NetworkSinifiEventsArgs(ip)));
                }
                if (IpKontrolEdildi != null) olayYayinla(() => IpKontrolEdildi(this, new NetworkSinifiEventsArgs(i, ip)));
                degiskenleriGuncelle(i, ipTaramaDurdur);

                // The flag is checked only after a host has been probed and its events raised, so
                // a stop takes effect once the current ping returns.
                if (ipTaramaDurdur)
                {
                    return;
                }
            }
        }

        public IPAddress VarsayilanAgGecidi()
        {
            // Takes the first non-null gateway of any operational, non-loopback interface, which
            // may be IPv4 or IPv6. Returns null if there is none.
            return NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up)
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties()?.GatewayAddresses)
                .Select(g => g?.Address)
                .FirstOrDefault(a => a != null);
        }

        /// <summary>
        /// Girilen Host adından İP adresi döndürür
        /// </summary>
        /// <param name="HostAdi">Eşlengecek HostName</param>
        /// <returns></returns>
        public IPAddress HostNameToIp(string HostAdi)
        {
            IPAddress[] adres = Dns.GetHostAddresses(HostAdi);
            IPAddress ipAdres = null;

            // Returns the first IPv4 address in DNS order, or null when the name resolves only to
            // other families. Lookup exceptions are not caught here.
            foreach(IPAddress adr in adres)
            {
                if(adr.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipAdres = adr;
                    break;
                }
            }
            return ipAdres;
        }
        /// <summary>
        /// Girilen Ip adresinin hostlu halini bulur
        /// </summary>
        /// <param name="ip">Host Adi'nı bulunack olan IP</param>
        public string IpToHostName(string ip)
        {
            IPHostEntry adres = Dns.GetHostEntry(ip);
            return adres.HostName;
        }
        /// <summary>
        /// Girilen adrese ping atar
        /// </summary>
        /// <param name="IpVeyaHosAdi"> Hostname yada İp</param>
        /// <returns></returns>
        public bool pingAt(string IpVeyaHosAdi)
        {
            Ping ping = new Ping();
            try
            {
                // Only a Success status counts. Timeouts, unreachable replies and exceptions such
                // as an unresolvable name all give false.
                PingReply reply = ping.Send(IpVeyaHosAdi);
                if (reply.Status == IPStatus.Success)
                    return true;
                else
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                ping.Dispose();
            }
        }
        /// <summary>
        /// O ağdaki cihazların adlarını liste şeklinde döndürür.
        /// </summary>
        /// <returns>String</returns>
        public List<string> AgdakiCihazlariListele(string cihazTipi)
        {
            List<string> dizi = new List<string>();
            DirectoryEntry netEntry = new DirectoryEntry("WinNT:");
            // The outer level is the domains or workgroups the WinNT provider exposes, and the
            // inner level is their members.
            foreach (DirectoryEntry domain in netEntry.Children)
            {
                foreach (DirectoryEntry device in domain.Children)
                {
                    // The schema class is compared case-insensitively, so "Computer" and
                    // "computer" both match. An empty cihazTipi lists every member.
                    if (device.SchemaClassName.ToLower() == cihazTipi.ToLower())
                        dizi.Add(device.Name);                  
                    else if (cihazTipi == "")
                        dizi.Add(device.Name);                        
                }
            }
            return dizi;
        }
        /// <summary>
        /// Cihazın İnertnet Bağlantısını Kontrol Eder
        /// </summary>
        /// <returns></returns>
        public bool InternetBaglantiKontrolu()
        {
            try
            {
                // Opening the response stream is the whole test; nothing is read, and any
                // exception means no connection.
                using (var client = new System.Net.WebClient())
                {
                    //Google'a Bağlanmayı Dener
                    using (var stream = client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

        }

        public bool IPv4GecerlilikKontrolu(string ipAdres)
        {
            byte tempForParsing;

            if (string.IsNullOrWhiteSpace(ipAdres)) return false;

            var splitValues = ipAdres.Split('.');
            // Exactly four dot-separated parts are required, which rejects short forms that
            // IPAddress.Parse would accept.
            if (splitValues.Length != 4) return false;

            try
            {
                IPAddress ip = IPAddress.Parse(ipAdres);
                // A parsed address of another family is sent to the catch so it also returns
                // false.
                if (ip.AddressFamily != AddressFamily.InterNetwork) { throw new Exception(); }
            }


            catch (Exception)
            {

                return false;
            }


            // Each part must parse as a byte, so every octet is in 0–255; the parsed value is
            // discarded.
            Func<string, bool> control = r => byte.TryParse(r, out tempForParsing);

            return splitValues.All(control);
        }
        /// <summary>
        /// Verilen adresten x ve html koduun alırı
        /// </summary>
        /// <param name="siteAdresi">siteni tam adresi</param>
        /// <returns></returns>
        public string WebHtmlAl(string siteAdresi)
        {
            string web = "";
            WebClient istemci = new WebClient();
            try
            {
                web = istemci.DownloadString(siteAdresi);
                // Drops any text before the first '<'. When there is none, IndexOf gives -1,
                // Math.Max turns it into 0 and the whole string is kept.
                web = web.Substring(Math.Max(web.IndexOf('<'), 0));
                return web;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
            finally
            {
                istemci.Dispose();
            }
        }

        public string Local_IP_Adresim(ref bool ip_Kontrol, NetworkInterfaceType Network_Tipi = NetworkInterfaceType.Unknown)
        {
            try
            {
                // Called before the loop, whose branches read Tools.isletimSistemi.
                Tools.isletim_Sistemi_Belirle();

                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in nics)
                {
                    // The Windows and Linux branches apply the same filters: with Ethernet
                    // requested, only Ethernet-type adapters pass, and any adapter whose
                    // description contains "virtual" is skipped. For any other system value, no
                    // adapter is filtered.
                    if (Tools.isletimSistemi == isletim_Sistemi.Windows)
                    {
                        if (Network_Tipi == NetworkInterfaceType.Ethernet)
                            if (adapter.NetworkInterfaceType.ToString().Trim().ToLower() != "ethernet")
                            {
                                continue;
                            }

                        if (!(adapter.Description.ToString().ToLower().IndexOf("virtual") == -1))
                        {
                            continue;
                        }
                    }
                    else if (Tools.isletimSistemi == isletim_Sistemi.Linux)
                    {
                        if (Network_Tipi == NetworkInterfaceType.Ethernet)
                            if (adapter.NetworkInterfaceType.ToString().Trim().ToLower() != "ethernet")
                            {
                                continue;
                            }

                        if (!(adapter.Description.ToString().ToLower().IndexOf("virtual") == -1))
                        {
                            continue;
                        }
                    }

                    UnicastIPAddressInformationCollection unicastIPInfoCol = adapter.GetIPProperties().UnicastAddresses;
                    foreach (UnicastIPAddressInformation unicastIPInfo in unicastIPInfoCol)
                    {
                        // Requiring four dot-separated parts in the text form keeps only IPv4
                        // addresses.
                        if (unicastIPInfo.Address.ToString().Split('.').Length != 4)
                        {
                            continue;
                        }
                        if (unicastIPInfo.Address.ToString().Trim() == "127.0.0.1")
                        {
                            continue;
                        }
                        if (!unicastIPInfo.IsDnsEligible)
                        {
                            continue;
                        }

                        // The first address that passes every filter is returned, and ip_Kontrol
                        // true marks it as found.
                        ip_Kontrol = true;
                        return unicastIPInfo.Address.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
            // Reached when nothing matched or an exception was shown. ip_Kontrol false tells the
            // caller the returned string is not a found address.
            ip_Kontrol = false;
            return "0.0.0.0";
        }
    }
}
