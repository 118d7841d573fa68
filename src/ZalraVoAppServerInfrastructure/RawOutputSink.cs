/*
 * Forwards each written string to OnOutput subscribers; with no subscribers, writes are dropped.
 */
using System;

namespace ZalraVoAppServerInfrastructure
{
    public class RawOutputSink : IRawOutputSink
    {
        public event Action<string> OnOutput;

        public void Write(string text) => OnOutput?.Invoke(text);
    }
}
