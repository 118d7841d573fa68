/*
 * Output channel contract: writers call Write, and listeners subscribe to OnOutput.
 */
using System;

namespace ZalraVoAppServerInfrastructure
{
    public interface IRawOutputSink
    {
        event Action<string> OnOutput;

        void Write(string text);
    }
}
