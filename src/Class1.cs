/*
 * Holds settings for a device with three output channels, each a pair of voltage and current with
 * upper limits, plus its work state, language, join mode and address. It also holds the folder and
 * file name for a register text file. The types only hold values; no method here reads or writes
 * the device or the file.
 */
using System;

namespace DPSUser
{
    public struct powerValue
    {
        private float v;
        private float i;
        private float maxv;
        private float maxi;

        public float maxV
        {
            // Changing a limit does not re-check the stored value, so lowering maxV below V leaves
            // V above it.
            get { return maxv; }
            set { maxv = value; }
        }
        public float maxI
        {
            get { return maxi; }
            set { maxi = value; }
        }

        public float V
        {
            get { return v; }
            // A value above the limit is dropped without error and the old value stays; there is
            // no lower bound. With maxv 32, setting 40 keeps the previous value, while setting -5
            // stores -5.
            set { if(value <= maxv)v = value; }
        }

        public float I
        {
            get { return i; }
            set { if (value <= maxi) i = value; }
        }

        /// <summary>
        /// Uses the fixed limits 32 and 3, and the given values are stored without being checked against
        /// them.
        /// </summary>
        public powerValue(float voltage, float current)
        {
            maxi = 3;
            maxv = 32;
            v = voltage;
            i = current;
        }

        /// <summary>
        /// The limits are assigned first, but v and i are still stored directly, so a voltage above its limit is
        /// kept.
        /// </summary>
        public powerValue(float maxVoltage, float maxCurrent, float voltage, float current)
        {
            maxv = maxVoltage;
            maxi = maxCurrent;
            v = voltage;
            i = current;
        }
    }

    public enum WorkState:int
    {
        ProgramOutput, CriterionOutput
    }

    public enum Language:byte
    {
        English, 简体中文
    }

    public enum Join:byte
    {
        zhengchang, genzong, binglian, chuanlian
    }

    public class ProgramPower
    {
        public WorkState workState;
        public ProgramList programList;
        public powerValue ch1SetValue, ch2SetValue, ch3SetValue;
        public powerValue ch1MaxValue, ch2MaxValue, ch3MaxValue;
        /// <summary>
        /// Only powerControl has an initializer (1); powerAddr stays 0 unless the int constructor
        /// sets it.
        /// </summary>
        public byte powerAddr, powerControl = 1;
        public Language language;
        public Join joinMode;
        public byte command;

        public ProgramPower(int addr)
        {
            // The cast keeps only the low byte, so an address of 300 becomes 44.
            powerAddr = (byte)addr;
            ch1MaxValue = new powerValue(32, 3);
            ch1SetValue = new powerValue(32, 3, 0, 0);
            ch2MaxValue = new powerValue(32, 3);
            ch2SetValue = new powerValue(32, 3, 0, 0);
            // The MaxValue pairs keep a channel's limits in V and I; their own maxV and maxI are
            // the fixed 32 and 3. Here V is 6, while maxV is still 32.
            ch3MaxValue = new powerValue(6, 3);
            ch3SetValue = new powerValue(6, 3, 0, 0);
            joinMode = Join.zhengchang;
            language = Language.简体中文;
            programList = new ProgramList();
            workState = WorkState.CriterionOutput;
        }

        /// <summary>
        /// Matches the int constructor except that powerAddr keeps its default of 0.
        /// </summary>
        public ProgramPower()
        {
            ch1MaxValue = new powerValue(32, 3);
            ch1SetValue = new powerValue(32, 3, 0, 0);
            ch2MaxValue = new powerValue(32, 3);
            ch2SetValue = new powerValue(32, 3, 0, 0);
            ch3MaxValue = new powerValue(6, 3);
            ch3SetValue = new powerValue(6, 3, 0, 0);
            joinMode = Join.zhengchang;
            language = Language.简体中文;
            programList = new ProgramList();
            workState = WorkState.CriterionOutput;
        }
    }

    public class ProgramList
    {

    }

    public class PowerRegister
    {
        public string fileFolder;

        public string fileName = "DPS6333LRegister.txt";

        public PowerRegister()
        {
            // fileName is kept separate here and is not joined to this folder.
            fileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
    }
}
