/*
 * Sets up a supply at address 1, writes voltage and current set-points to its three channels,
 * prints them back, then prints the register file path.
 */
using System;
using System.IO;

namespace DPSUser.Example
{
    class Program
    {
        static void Main()
        {
            var power = new ProgramPower(1);
            power.ch1SetValue.V = 12;
            power.ch1SetValue.I = 1.5f;
            power.ch2SetValue.V = 5;
            power.ch3SetValue.V = 3.3f;
            // Above channel 3's 6 V limit: dropped, so 3.3 V stays.
            power.ch3SetValue.V = 9;

            Console.WriteLine("Supply at address " + power.powerAddr);
            Console.WriteLine("ch1: " + power.ch1SetValue.V + " V, " + power.ch1SetValue.I + " A");
            Console.WriteLine("ch2: " + power.ch2SetValue.V + " V, " + power.ch2SetValue.I + " A");
            Console.WriteLine("ch3: " + power.ch3SetValue.V + " V, " + power.ch3SetValue.I + " A (9 V was dropped)");

            var register = new PowerRegister();
            // Only the folder and name are read; the path is joined for display, and no file is
            // opened here.
            Console.WriteLine("Register file: " + Path.Combine(register.fileFolder, register.fileName));
        }
    }
}
