/*
 * Ninject module that maps IAppServer to AppServer, transient because no scope is set.
 */
using Ninject.Modules;

namespace ZalraVoAppServerDomain.Infrastructure
{
    public class AppServerDomainIoCBindings : NinjectModule
    {
        public override void Load()
        {
            Bind<IAppServer>().To(typeof(AppServer));
        }
    }
}
