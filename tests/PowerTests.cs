/*
 * Tests pin down how one channel limits its set-points, and how a supply handles its address,
 * control value and per-channel limits. They also check where the register file goes. Each test
 * builds its own objects; the last one points HOME at a temporary folder and restores it
 * afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace DPSUser.Tests
{
    public class PowerTests
    {
        [Fact]
        public void ChannelKeepsValuesUpToItsLimitsAndDropsHigherOnes()
        {
            // Going by the assertions, the first two arguments act as the voltage and current
            // limits: 10 and 2 are kept, while 10.5 and 2.5 are dropped.
            var value = new powerValue(10, 2, 0, 0);
            value.V = 10;
            value.I = 2;
            value.V = 10.5f;
            value.I = 2.5f;
            Assert.Equal(10, value.V);
            Assert.Equal(2, value.I);
        }

        [Fact]
        public void SupplyKeepsAddressLowByteAndEachChannelsLimits()
        {
            // 257 is 0x101, so the expected address 1 is its low byte; the asserted limits are
            // channel 1 at 32 V, channel 2 at 3 A and channel 3 at 6 V.
            var power = new ProgramPower(257);
            power.ch1SetValue.V = 32;
            power.ch1SetValue.V = 33;
            power.ch2SetValue.I = 3;
            power.ch2SetValue.I = 4;
            power.ch3SetValue.V = 6;
            power.ch3SetValue.V = 7;
            Assert.Equal(1, power.powerAddr);
            Assert.Equal(32, power.ch1SetValue.V);
            Assert.Equal(3, power.ch2SetValue.I);
            Assert.Equal(6, power.ch3SetValue.V);
        }

        [Fact]
        public void SupplyWithoutAddressStartsAtZeroWithChannelThreeLimited()
        {
            var power = new ProgramPower();
            power.ch3SetValue.V = 7;
            Assert.Equal(0, power.powerAddr);
            Assert.Equal(1, power.powerControl);
            // Voltage stays 0 because the 7 V write is dropped, so channel 3 starts unset.
            Assert.Equal(0, power.ch3SetValue.V);
        }

        [Fact]
        public void RegisterFileLivesInTheUsersDocuments()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            string temp = Directory.CreateTempSubdirectory().FullName;
            Directory.CreateDirectory(Path.Combine(temp, "Documents"));
            try
            {
                // HOME is changed before PowerRegister is built, since its folder is expected
                // under HOME's Documents; the finally block restores HOME and deletes the temp
                // tree even when an assert fails.
                Environment.SetEnvironmentVariable("HOME", temp);
                var register = new PowerRegister();
                Assert.Equal(Path.Combine(temp, "Documents"), register.fileFolder);
                Assert.EndsWith("Register.txt", register.fileName);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
                Directory.Delete(temp, true);
            }
        }
    }
}
