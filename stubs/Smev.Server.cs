// Stand-in for the Smev.Server library: the server runs until stopped.
namespace Smev.Server
{
    public class SmevConfig
    {
    }

    public class Starter
    {
        public Starter(SmevConfig config)
        {
        }

        public Task Start(CancellationToken token) => Task.Delay(Timeout.Infinite, token);
    }
}
