/*
 * Registers the event source under the Application log when it is missing, and prints any failure
 * to the console.
 */
using System;

namespace EventLogSetup
{
    internal class EventSourceInstaller
    {
        private static void Main(string[] args)
        {
            try
            {
                // The check comes first because creating a source that already exists throws.
                if (!System.Diagnostics.EventLog.SourceExists("Solvaza"))
                {
                    System.Diagnostics.EventLog.CreateEventSource("Solvaza", "Application");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public EventSourceInstaller()
        {
        }
    }
}
