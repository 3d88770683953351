/*
 * Each test starts the built program as its own dotnet process, writes every command to its input
 * at once and checks the printed text. The checks use StartsWith, Contains or EndsWith because a
 * normal start prints the version and gauge list before any command's output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TorneLin.Talritix.Tests
{
    /// <summary>
    /// Runs the built program on the driver stand-in, typing commands as a user does.
    /// </summary>
    public class ProgramTests
    {
        private const string Gauge1Open = "1: 0000:0001 force gauge stand-in sn SN0002 hw 1 var 0 fw 256 open\n";

        /// <summary>
        /// Gives what the program prints for input, on gauges of 12.5 N and 800 N unless loadsFile says otherwise.
        /// </summary>
        private static string Run(string input, string loadsFile = null)
        {
            if (loadsFile == null)
            {
                loadsFile = Path.GetTempFileName();
                File.WriteAllText(loadsFile, "12.5\n800\n");
            }
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Talritix.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            start.Environment["TALRITIX_LOADS"] = loadsFile;
            using Process process = Process.Start(start);
            process.StandardInput.Write(input);
            // Closing input makes ReadLine return null, which ends the program's loop; without it
            // ReadToEnd would wait forever.
            process.StandardInput.Close();
            return process.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void StartListsVersionAndGauges_ReinitListsAnew()
        {
            // After reinit, gauge 1 is listed closed again, though open 1 had opened it and list
            // had shown it open.
            string output = Run("open 1\nlist\nreinit\n");
            Assert.StartsWith("version 1.2.3.4\n2 gauges found\n", output);
            Assert.Contains("NoErr\n2 gauges found\n0: 0000:0001 force gauge stand-in sn SN0001 hw 1 var 0 fw 256 closed\n" + Gauge1Open + "NoErr\n", output);
            Assert.EndsWith(Gauge1Open.Replace("open", "closed"), output);
        }

        [Fact]
        public void GaugeCommands_ChangeWhatIsRead()
        {
            // Gauge 1 reads 800 N with Over; unit and range give 0.8 kN with both change bits, ack
            // clears them to 0, grossnet and null give 0 kN with Tara and Null, and reset brings
            // back 800 N with Over.
            string output = Run("open 1\nread 1\nunit 1\nrange 1\nread 1\nack 1\nread 1\ngrossnet 1\nread 1\nnull 1\nread 1\nreset 1\nread 1\nclose 1\n");
            Assert.EndsWith("closed\nNoErr\n800 N status Over\nNoErr\nNoErr\n0.8 kN status ChgUnit, ChgRange\nNoErr\n0.8 kN status 0\n"
                + "NoErr\n0 kN status Tara\nNoErr\n0 kN status Null\nNoErr\n800 N status Over\nNoErr\n", output);
        }

        [Fact]
        public void Errors_AreReportedByName()
        {
            // Without an index, read and close use gauge 0, which is closed, and index 2 is past
            // the two gauges.
            string output = Run("read\nclose\nopen 2\nopen x\nfoo\n");
            Assert.EndsWith("closed\nErrDeviceNotOpen\nErrDeviceNotOpen\nErrDeviceNotExist\nnot an index: x\ncommands: list, reinit, open, close, read, null, grossnet, unit, range, ack, reset, quit\n", output);
            // A missing loads file makes Init fail, so Err is all that is printed.
            Assert.Equal("Err\n", Run("", "no such file"));
        }
    }
}
