/*
 * Declares an enum of XML value kinds, a two-value operating-system enum, and two event delegates
 * that both take a sender and a NetworkSinifiEventsArgs argument.
 */
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Timers;

namespace WelroDex
{
    #region Configurations
    #region XML tipleri
    enum XML_VeriTipi
    {
        Xml_VT_Object,
        Xml_VT_Bool,
        Xml_VT_Byte,
        Xml_VT_Char,
        Xml_VT_int,
        Xml_VT_Long,
        Xml_VT_Float,
        Xml_VT_String,
        Xml_VT_DateTime
    }
    #endregion
    public enum isletim_Sistemi
    {
        Windows,
        Linux
    }
    #endregion

    public delegate void IpBulunduOlayi(object sender, NetworkSinifiEventsArgs e);
    public delegate void IpKontrolOlayi(object sender, NetworkSinifiEventsArgs e);
}
