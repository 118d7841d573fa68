using Ninject.Modules;

namespace ZalraVoAppServerDomain.Instractructure
{
    public class AppServerDomainIoCBindings : NinjectModule
    {
        public override void Load()
        {
            Bind<IAppServer>().To(typeof(AppServer));
        }
    }
}
