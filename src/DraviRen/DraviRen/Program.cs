/*
 * Runs the app server system, printing raw output, until Enter is pressed.
 */
using System;
using DraviRen.System;

using var system = new AppServerSystem();
system.OnRawOutput += Console.WriteLine;
system.Start();
Console.ReadLine();
system.Stop();
