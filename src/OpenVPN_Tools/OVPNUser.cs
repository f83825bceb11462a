/*
 * Holds one user record as a username paired with a flat set of string properties: a secret, ten
 * hardware address slots with a description for each, and a type.
 */
using System.Windows.Forms;
using Renci.SshNet;
using Newtonsoft.Json.Linq;
using ZXing.QrCode.Internal;
using ZXing.QrCode;
using static OpenVPN_Tools.GlobalVariables;

namespace OpenVPN_Tools
{
    public class OVPNUser
    {
        public string Username { get; set; }
        /// <summary>
        /// Nothing here creates this object, so it stays null until a caller assigns it.
        /// </summary>
        public OVPNUserProperties Properties { get; set; }
    }

    public class OVPNUserProperties
    {
        public string pvt_google_auth_secret { get; set; }
        /// <summary>
        /// The first slot has no number in its address name, but its description is named with a 1.
        /// Slots 2 to 10 pair pvt_hw_addrN with pvt_hw_addrN_desc.
        /// </summary>
        public string pvt_hw_addr { get; set; }
        public string pvt_hw_addr1_desc { get; set; }
        public string pvt_hw_addr2 { get; set; }
        public string pvt_hw_addr2_desc { get; set; }
        public string pvt_hw_addr3 { get; set; }
        public string pvt_hw_addr3_desc { get; set; }
        public string pvt_hw_addr4 { get; set; }
        public string pvt_hw_addr4_desc { get; set; }
        public string pvt_hw_addr5 { get; set; }
        public string pvt_hw_addr5_desc { get; set; }
        public string pvt_hw_addr6 { get; set; }
        public string pvt_hw_addr6_desc { get; set; }
        public string pvt_hw_addr7 { get; set; }
        public string pvt_hw_addr7_desc { get; set; }
        public string pvt_hw_addr8 { get; set; }
        public string pvt_hw_addr8_desc { get; set; }
        public string pvt_hw_addr9 { get; set; }
        public string pvt_hw_addr9_desc { get; set; }
        public string pvt_hw_addr10 { get; set; }
        public string pvt_hw_addr10_desc { get; set; }
        public string type { get; set; }
    }
}
