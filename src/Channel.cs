namespace ZendaRio
{
    /// <summary>
    /// A plugged-in phone box, known by the handle its events carry.
    /// </summary>
    public class Channel
    {
        public int _handle;

        public Channel(int handle)
        {
            _handle = handle;
        }
    }
}
