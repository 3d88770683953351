/*
 * Brings up the native driver and stops with exit code 1 after printing the failure, so no later
 * native call runs without it. After printing the driver version and the gauge list, it reads
 * lines from standard input. The first word picks a command and an optional second word becomes
 * the gauge index. Each native result is printed as its ErrorCode name.
 */
using System;
using System.Collections.Generic;

namespace TorneLin.Talritix
{
    /// <summary>
    /// Starts the driver, then runs one typed command a line until the input ends or quit; a
    /// per-gauge command takes a list index, 0 when it is left out.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Maps command words to native calls that take a gauge index and return a code; an entry
        /// added here works at once, but the help text printed for unknown words is a separate
        /// literal.
        /// </summary>
        private static readonly Dictionary<string, Func<int, int>> Calls = new Dictionary<string, Func<int, int>>
        {
            ["open"] = TalritixNativeMethods.Open,
            ["close"] = TalritixNativeMethods.Close,
            ["null"] = TalritixNativeMethods.Null,
            ["grossnet"] = TalritixNativeMethods.GrossNet,
            ["unit"] = TalritixNativeMethods.ChangeUnit,
            ["range"] = TalritixNativeMethods.ChangeRange,
            ["ack"] = TalritixNativeMethods.AckChangeStatusBits,
            ["reset"] = TalritixNativeMethods.Reset,
        };

        private static int Main()
        {
            ErrorCode result = (ErrorCode)TalritixNativeMethods.Init();
            if (result != ErrorCode.NoErr)
            {
                Console.WriteLine(result);
                return 1;
            }
            DllVersion version = new DllVersion(TalritixNativeMethods.DLLVersion());
            Console.WriteLine($"version {version.major}.{version.minor}.{version.revision}.{version.build}");
            List();
            for (string line = Console.ReadLine(); line != null && line != "quit"; line = Console.ReadLine())
            {
                // Repeated spaces give no empty words, so a blank line yields none and is skipped;
                // words past the second are ignored.
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                int index = 0;
                if (words.Length == 0)
                {
                    continue;
                }
                // The index is checked before the command word, so "foo x" prints "not an index:
                // x" rather than the help; with one word the index stays 0.
                if (words.Length > 1 && !int.TryParse(words[1], out index))
                {
                    Console.WriteLine($"not an index: {words[1]}");
                }
                else if (words[0] == "list")
                {
                    List();
                }
                else if (words[0] == "reinit")
                {
                    // The list is refreshed whatever ReInit returns.
                    Console.WriteLine((ErrorCode)TalritixNativeMethods.ReInit());
                    List();
                }
                else if (words[0] == "read")
                {
                    Read(index);
                }
                else if (Calls.TryGetValue(words[0], out Func<int, int> call))
                {
                    // A code with no named ErrorCode member prints as a plain number.
                    Console.WriteLine((ErrorCode)call(index));
                }
                else
                {
                    Console.WriteLine("commands: list, reinit, open, close, read, null, grossnet, unit, range, ack, reset, quit");
                }
            }
            return 0;
        }

        private static void List()
        {
            ErrorCode result = (ErrorCode)TalritixNativeMethods.Search(out DeviceInfo deviceInfo);
            if (result != ErrorCode.NoErr)
            {
                Console.WriteLine(result);
                return;
            }
            Console.WriteLine($"{deviceInfo.count} gauges found");
            // Search fills only the first count entries, so the loop stops there rather than at
            // the array length.
            for (int i = 0; i < deviceInfo.count; i++)
            {
                DeviceInfoItem item = deviceInfo.items[i];
                Console.WriteLine($"{item.idx}: {item.vid_pid} {item.dev_info} sn {item.sn_info} hw {item.hw_info} var {item.hw_var} fw {item.fw_vers} {(item.open != 0 ? "open" : "closed")}");
            }
        }

        private static void Read(int index)
        {
            ErrorCode result = (ErrorCode)TalritixNativeMethods.ReadData(index, out DeviceData deviceData);
            // On failure deviceData is not printed; status prints its flag names joined by commas,
            // or 0 when none is set.
            Console.WriteLine(result == ErrorCode.NoErr ? $"{deviceData.value} {deviceData.unit} status {deviceData.status}" : result.ToString());
        }
    }
}
