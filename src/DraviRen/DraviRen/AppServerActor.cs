/*
 * Calls Reload on an application server every three seconds from a thread-pool timer, and
 * republishes both raw sink output and the text of any Reload exception through one OnRawOutput
 * event. Start creates the timer, which fires at once; Stop and Dispose release it.
 */
using System;
using System.Threading;
using ZalraVoAppServerDomain;
using ZalraVoAppServerInfrastructure;

namespace DraviRen 
{
    public class AppServerActor : IDisposable
    {
        private Timer _timer;
        private readonly IAppServer _appServer;

        public event Action<string> OnRawOutput; 

        public AppServerActor(IAppServer appServer, IRawOutputSink rawOutputSink)
        {
            _appServer = appServer;
            // The lambda reads OnRawOutput at each call, so handlers added after construction
            // still get sink output.
            rawOutputSink.OnOutput += s => OnRawOutput?.Invoke(s);
        }

        public void Dispose()
        {
            Stop();
        }

        public void Start()
        {
            var isBusy = false;
            _timer = new Timer(obj =>
            {
                // A tick that arrives while Reload is still running returns at once, so a slow
                // Reload is skipped rather than stacked.
                if(isBusy) { global::System.Diagnostics.Trace.TraceInformation("Timer loop busy"); return; }
                isBusy = true;

                try
                {
                    _appServer.Reload();
                }
                catch(Exception ex)
                {
                    OnRawOutput?.Invoke(ex.ToString());
                    global::System.Diagnostics.Trace.TraceError(ex.ToString());
                }
                finally
                {
                    isBusy = false;
                }

            }, 0, 0, (int) TimeSpan.FromSeconds(3).TotalMilliseconds);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
