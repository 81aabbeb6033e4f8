/*
 * Parses each command-line argument as a notification code, in hex with an "0x" prefix or else
 * decimal, and raises a client-test event that a console handler prints.
 */
using System;

namespace Pritebex.DCWlan.DiagLib.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            DCDiagEventHandler diagEvent = null;
            diagEvent += e => Console.WriteLine("{0} {1} {2}", e.type, e.msgId, e.result);
            foreach (string arg in args)
            {
                // A malformed argument throws FormatException, and a negative or too-large one
                // throws OverflowException, so one bad argument stops all the rest.
                uint code = arg.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                    ? Convert.ToUInt32(arg.Substring(2), 16)
                    : uint.Parse(arg);
                diagEvent(new DCEventArgs(DCEventType.DC_Event_ClientTest, (DC_TEST_NOTIFICATION_CODE)code));
            }
        }
    }
}
