using System;
using Sdp.InterfaceFramework.Common;
using StatisticsBrowser;

namespace StatisticsBrowser.Example
{
    /// <summary>
    /// Does the host's part: starts the egg, prints its records and its status, stops it.
    /// </summary>
    class Program
    {
        static void Main()
        {
            IEPageTask egg = new IEPageTask();
            egg.EggDataEvent += (sender, e) => Console.WriteLine(e.MethodName + " " + e.Data);
            egg._Start(null);
            Console.WriteLine("Status: " + egg.Status);
            egg._Stop();
            Console.WriteLine("Status: " + egg.Status);
        }
    }
}
