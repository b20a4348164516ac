/*
 * Handler shape for one telephone number passed as text.
 */
namespace ZendaRio
{
    public delegate void SendTelNum(string TelNum);
}
