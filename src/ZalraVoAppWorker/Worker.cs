/*
 * Starts an app process and relays each output line to the sink as the worker name, then the app
 * path, then the line.
 */
using System.Diagnostics;
using ZalraVoAppServerInfrastructure;

namespace ZalraVoAppWorker
{
    public class Worker
    {
        private readonly string _name;
        private readonly IRawOutputSink _sink;

        public Worker(string name, IRawOutputSink sink)
        {
            _name = name;
            _sink = sink;
        }

        public void Run(string app)
        {
            var process = Process.Start(new ProcessStartInfo(app) { RedirectStandardOutput = true });
            // Null Data signals the end of output and is skipped.
            process.OutputDataReceived += (_, e) => { if (e.Data != null) { _sink.Write($"{_name} {app}: {e.Data}"); } };
            // Async reading starts only after the handler is attached, so no line arrives
            // unhandled.
            process.BeginOutputReadLine();
        }
    }
}
