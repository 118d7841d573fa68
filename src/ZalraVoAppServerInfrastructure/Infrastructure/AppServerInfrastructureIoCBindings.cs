/*
 * Binds IRawOutputSink to one shared RawOutputSink, so every resolution from a kernel uses the
 * same event source.
 */
using Ninject.Modules;

namespace ZalraVoAppServerInfrastructure.Infrastructure
{
    public class AppServerInfrastructureIoCBindings : NinjectModule
    {
        public override void Load()
        {
            Bind<IRawOutputSink>().To(typeof(RawOutputSink)).InSingletonScope();
        }
    }
}
