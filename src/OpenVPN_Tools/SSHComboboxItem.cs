/*
 * Pairs a combo box label with an SSH server, port and host key; ToString returns Text, so the
 * list shows the label.
 */
namespace OpenVPN_Tools
{
    class SSHComboboxItem
    {
        public string Text { get; set; }
        public object SSHServer { get; set; }
        public object SSHPort { get; set; }
        public object SSHHostKey { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
