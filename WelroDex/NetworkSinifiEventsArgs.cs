/*
 * Carries scan event data. The one-string constructor fills only bulunanIpAdresi for a host that
 * answered; the other fills the probe index and the checked address, leaving the rest unset.
 */
using System;

namespace WelroDex
{
    public class NetworkSinifiEventsArgs : EventArgs
    {
        public string bulunanIpAdresi { get; set; }
        public int ipTaramaSirasi { get; set; }
        public string kontrolEdilenIpAdresi { get; set; }
        public NetworkSinifiEventsArgs(string bIA)
        {
            bulunanIpAdresi = bIA;
        }
        public NetworkSinifiEventsArgs(int iTS ,string kEIA)
        {
            ipTaramaSirasi = iTS;
            kontrolEdilenIpAdresi = kEIA;
        }
    }
}
