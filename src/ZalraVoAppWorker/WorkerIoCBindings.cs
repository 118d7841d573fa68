/*
 * Registers a single shared Worker whose name comes from this module's constructor.
 */
using Ninject.Modules;

namespace ZalraVoAppWorker
{
    public class WorkerIoCBindings : NinjectModule
    {
        private readonly string _name;

        public WorkerIoCBindings(string name)
        {
            _name = name;
        }

        public override void Load()
        {
            // The key "name" must equal Worker's parameter name; sink is resolved through the
            // IRawOutputSink binding.
            Bind<Worker>().To(typeof(Worker)).InSingletonScope().WithConstructorArgument("name", _name);
        }
    }
}
