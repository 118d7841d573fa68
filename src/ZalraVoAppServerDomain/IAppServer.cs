/*
 * Single Reload operation, which AppServer implements by starting newly found apps.
 */
namespace ZalraVoAppServerDomain
{
    public interface IAppServer
    {
        void Reload();
    }
}
