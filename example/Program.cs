/*
 * Registers a console sink for on-screen messages, then drives the CommonHelper helpers in order:
 * the log file, generated names, the composition mapping of Name=value arguments, and finally a
 * few defined constants. Registration comes first so that every logger call that also shows its
 * message has an IMessageOutput to send it to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommonHelper;

namespace Example
{
    /// <summary>
    /// The caller's on-screen output: each message and its colour on the console.
    /// </summary>
    class ConsoleOutput : IMessageOutput
    {
        /// <summary>
        /// Only the colour's name is printed in brackets; the console colour itself is never
        /// changed, so a green message appears as "[Green] Log file created".
        /// </summary>
        public bool OutputMessage(string message, PermissibleColor permissibleColor = PermissibleColor.Black)
        {
            Console.WriteLine("[{0}] {1}", permissibleColor, message);
            return true;
        }
    }

    /// <summary>
    /// Usage: Example.exe LOGFILE [Name=value ...]
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            GlobalInstanceHelper.RegisterInstance(typeof(IMessageOutput), new ConsoleOutput());

            // Written before CreateLogFile; the tests show such entries are held and reach the
            // file once, at the next flush or close.
            DataLogger.WriteContentToLogFile("Logged before the log file exists");
            // With no arguments, args[0] throws IndexOutOfRangeException before anything is
            // written to disk.
            DataLogger.CreateLogFile(args[0]);
            DataLogger.WriteContentToLogFile("Log file created", true, PermissibleColor.Green);
            DataLogger.WriteContentToLogFile("Written to the log file only", false);
            DataLogger.FlushDataLogger();
            DataLogger.CloseLogFile();

            Console.WriteLine("Stream: {0}", NameGenerator.GenerateStreamName());
            Console.WriteLine("Energy stream: {0}", NameGenerator.GenerateEnergyStreamName());
            // Each call with the same prefix counts up; after a reset the tests see HX-100 and
            // then HX-101.
            Console.WriteLine("Unit operations: {0}, {1}", NameGenerator.GenerateUnitOperationName("HX"), NameGenerator.GenerateUnitOperationName("HX"));

            // Each argument after the log path must hold an '=' and an invariant-culture number,
            // so "Oxygen=0.21" works but "Oxygen" throws. A repeated name makes ToDictionary
            // throw.
            Dictionary<string, double> pairs = args.Skip(1).Select(a => a.Split('=')).ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture));
            // The result lists every known component, with unknown names dropped and absent ones
            // set to 0, so the filter prints only the values that were given and are non-zero.
            foreach (KeyValuePair<string, double> component in PublicMethods.SetSulsimCompositionDic(pairs).Where(c => c.Value != 0))
            {
                Console.WriteLine("{0} = {1}", component.Key, component.Value.ToString(CultureInfo.InvariantCulture));
            }

            Console.WriteLine("File filter: {0}", SupportedSulsimFileTypesDefine.SupportedSulsimFileTypes);
            Console.WriteLine("Title: {0}", SulsimConverterResources.SulsimConverter_AppTitle);
        }
    }
}
