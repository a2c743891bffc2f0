/*
 * Holds one queued serial command and its send options, as AddSendCommand builds it.
 */
namespace DV1_Control
{
    internal class SendClass
    {
        public string command;
        public bool wait2030;
        public int waitafter;
        public bool memmanager;
    }
}
