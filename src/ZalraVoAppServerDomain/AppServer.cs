/*
 * Starts each file in the apps folder through the worker, at most once per path across Reload
 * calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalraVoAppWorker;

namespace ZalraVoAppServerDomain
{
    public class AppServer : IAppServer
    {
        private readonly HashSet<string> _started = new();
        private readonly Worker _worker;

        public AppServer(Worker worker)
        {
            _worker = worker;
        }

        public void Reload()
        {
            // HashSet.Add returns false for paths already seen, so this filter both skips old
            // paths and records new ones.
            foreach (var app in Directory.GetFiles("apps").Where(_started.Add))
            {
                _worker.Run(app);
            }
        }
    }
}
