/*
 * Hosts the app-server polling loop. The constructor builds a Ninject kernel from the domain,
 * infrastructure and worker binding modules; Start resolves an AppServerActor from that kernel and
 * begins polling; Stop halts the timer. While started, the actor's raw output is forwarded through
 * this class's own OnRawOutput. Stop must follow Start, since _actor is only set there, and
 * Dispose releases the kernel.
 */
using System;
using System.Diagnostics;
using Ninject;
using ZalraVoAppServerDomain.Infrastructure;
using ZalraVoAppServerInfrastructure.Infrastructure;
using ZalraVoAppWorker;

namespace DraviRen.System 
{
    public class AppServerSystem : IDisposable
    {
        private AppServerActor _actor;
        private readonly StandardKernel _standardKernel;

        public event Action<string> OnRawOutput;

        public AppServerSystem() 
        {
            Trace.TraceInformation($"AppServerSystem.ctor");
            _standardKernel = new StandardKernel(
                new AppServerDomainIoCBindings(),
                new AppServerInfrastructureIoCBindings(),
                new WorkerIoCBindings("MASTER"));
            // Singleton scope makes every Get return the same actor, so a Start after a Stop
            // restarts that same instance.
            _standardKernel.Bind<AppServerActor>().To(typeof(AppServerActor)).InSingletonScope();
            Trace.TraceInformation($"AppServerSystem.ctor ended");
        }

        public void Start()
        {
            Trace.TraceInformation($"AppServerSystem.Start");
            _actor = _standardKernel.Get<AppServerActor>();
            _actor.Start();
            _actor.OnRawOutput += ForwardRawOutput;
            Trace.TraceInformation($"AppServerSystem.Start ended");
        }

        public void Stop()
        {
            Trace.TraceInformation($"AppServerSystem.Stop");
            _actor.Stop();
            _actor.OnRawOutput -= ForwardRawOutput;
            Trace.TraceInformation($"AppServerSystem.Stop ended");
        }

        private void ForwardRawOutput(string t) => OnRawOutput?.Invoke(t);

        public void Dispose() => _standardKernel.Dispose();

    }
}
