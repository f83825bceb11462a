using System;
using Renci.SshNet;

namespace OpenVPN_Tools
{
    /// <summary>
    /// Static settings shared by every form for the life of the process; nothing here synchronises
    /// access, so they are meant to be read and written from the UI thread.
    /// </summary>
    public class GlobalVariables
    {
        //Global Variables
        public static SshClient ovpnSSH;
        /// <summary>
        /// Host key of the SSH server, kept alongside the single shared client.
        /// </summary>
        public static string ovpnSSHHostKey;
        //Instantiate the Log Indent - This varies depending on Log Type
        public static string logIndent;
        //Private key file path and password
        public static string ppkPath;
        /// <summary>
        /// Key file path and its passphrase are held in memory as plain strings for reuse by later
        /// connections.
        /// </summary>
        public static string ppkPassword;

        //OpenVPN Scripts Directory
        public static string ovpnScriptsDir = "/usr/local/openvpn_as/scripts";
        //Log Directory
        public static string logDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Logs\";
        //Active Log
        public static string activeLog = "";

        //Windows User
        public static string windowsUser = Environment.UserName.ToUpper();
        
        //Flag for when changes to software's preferences have been saved, but the program has yet to be restarted
        public static bool pendingPreferences = false;
            
        //Flag to identify when the Idle Timeout 5 minute grace period has run out
        public static bool idleTimeoutReached = false;

        //Flag to identify when the VPN server list has been updated since the last time OpenVPN Tools was run
        public static bool vpnServerListOutdated = false;
    }
}
