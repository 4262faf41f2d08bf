// Stand-in for the camera maker's native library (a device), which cannot be had here: the
// register block CCDREG and the NORRETIA calls that src/Camera.cs makes. It models one camera:
// it keeps the register block, holds an exposure for its time unless force-stopped, makes a
// 16-bit frame from the register, cools toward a setpoint and records the colour wheel position.
// Every call is printed as one line on standard error. With NORRETIA_UNPLUGGED=1 the camera is
// not found, so openCamera fails.
using System;
using System.Threading;

namespace ASCOM.SOLTEFEN
{
    /// <summary>Register block that sets up one capture.</summary>
    public struct CCDREG
    {
        public string devname;
        public byte Gain;
        public byte Offset;
        public uint Exptime;
        public byte DownloadSpeed;
        public byte AMPVOLTAGE;
        public byte MechanicalShutterMode;
        public ushort LiveVideo_BeginLine;
        public byte AnitInterlace;
        public byte MultiFieldBIN;
        public byte TgateMode;
        public byte ShortExposure;
        public byte VSUB;
        public byte TransferBIT;
        public ushort TopSkipNull;
        public ushort TopSkipPix;
        public byte DownloadCloseTEC;
        public byte SDRAM_MAXSIZE;
        public ushort ClockADJ;
        public byte CLAMP;
        public byte MotorHeating;
        public byte HBIN;
        public byte VBIN;
        public ushort LineSize;
        public ushort VerticalSize;
        public ushort SKIP_TOP;
        public ushort SKIP_BOTTOM;
    }

    public static class NORRETIA
    {
        private const double Ambient = 25.0;
        private static readonly ManualResetEvent forceStop = new ManualResetEvent(false);
        private static double temperature = Ambient;

        /// <summary>The register block of the last C_sendRegisterNORRETIANew.</summary>
        public static CCDREG Register;
        /// <summary>The position of the last setColorWheel.</summary>
        public static byte ColorWheel;

        private static void Log(string call)
        {
            Console.Error.WriteLine("NORRETIA." + call);
        }

        public static int openCamera(string dev)
        {
            int found = Environment.GetEnvironmentVariable("NORRETIA_UNPLUGGED") == "1" ? 0 : 1;
            Log("openCamera(" + dev + ") = " + found);
            return found;
        }

        public static void closeCamera(string dev)
        {
            Log("closeCamera(" + dev + ")");
        }

        /// <summary>Fills the camera code: firmware 2.1, build 3.</summary>
        public static void C_getCameraCode(string dev, byte[] buf)
        {
            buf[0] = 0x21;
            buf[2] = 3;
            Log("C_getCameraCode(" + dev + ") = " + BitConverter.ToString(buf));
        }

        /// <summary>Keeps the register block for the next capture and counts its patches.</summary>
        public static void C_sendRegisterNORRETIANew(CCDREG reg, uint P_Size, uint[] Total_P, uint[] PatchNumber)
        {
            Register = reg;
            forceStop.Reset();
            long bytes = (long)reg.LineSize * reg.VerticalSize * 2;
            Total_P[0] = (uint)((bytes + P_Size - 1) / P_Size);
            PatchNumber[0] = Total_P[0];
            Log("C_sendRegisterNORRETIANew(" + reg.devname + ", bin " + reg.HBIN + "x" + reg.VBIN + ", " + reg.LineSize + "x" + reg.VerticalSize
                + ", " + reg.Exptime + " ms, gain " + reg.Gain + ", offset " + reg.Offset + ", shutter " + reg.MechanicalShutterMode + ") patches " + Total_P[0]);
        }

        /// <summary>Exposes for the register's time, or less when sendForceStop comes.</summary>
        public static void beginVideo(string dev)
        {
            Log("beginVideo(" + dev + ") " + Register.Exptime + " ms");
            bool stopped = forceStop.WaitOne((int)Math.Min(Register.Exptime, int.MaxValue));
            Log("beginVideo(" + dev + ") " + (stopped ? "stopped" : "done"));
        }

        /// <summary>
        /// Reads the frame out: LineSize x VerticalSize pixels of 16 bits, low byte first, from
        /// sensor row SKIP_TOP on. Each pixel is the offset bias, a small fixed pattern, and the
        /// signal: light grows with the time and the gain, a dark frame gets only a little.
        /// </summary>
        public static void C_readUSB2B(string dev, uint P_Size, uint Total_P, byte[] ImgData, uint[] Posi)
        {
            CCDREG reg = Register;
            double signal = reg.MechanicalShutterMode == 1 ? reg.Exptime / 200.0 : reg.Exptime * (reg.Gain + 4) / 8.0;
            int k = 0;
            for (int r = reg.SKIP_TOP; r < reg.SKIP_TOP + reg.VerticalSize; r++)
            {
                for (int c = 0; c < reg.LineSize; c++)
                {
                    uint h = (uint)(r * 73856093 ^ c * 19349663);
                    h ^= h >> 13;
                    int v = (int)Math.Min(65535.0, reg.Offset * 10 + (h * 2654435761u >> 28) + signal);
                    ImgData[k++] = (byte)v;
                    ImgData[k++] = (byte)(v >> 8);
                }
            }
            Posi[0] = Total_P - 1;
            Log("C_readUSB2B(" + dev + ", " + P_Size + ", " + Total_P + ") " + k + " bytes");
        }

        public static void Shutter(string dev, int state)
        {
            Log("Shutter(" + dev + ", " + state + ")");
        }

        public static void sendForceStop(string dev)
        {
            forceStop.Set();
            Log("sendForceStop(" + dev + ")");
        }

        /// <summary>One regulation step: a PWM that holds and closes the gap to the setpoint.</summary>
        public static void C_TempControl(string dev, double setTemp, byte maxPWM, double[] temp, byte[] pwm)
        {
            pwm[0] = (byte)Math.Max(0, Math.Min(maxPWM, (Ambient - setTemp) * 4 + (temperature - setTemp) * 20));
            Drive(pwm[0]);
            temp[0] = temperature;
            Log("C_TempControl(" + dev + ", " + setTemp + ", " + maxPWM + ") = " + temp[0].ToString("0.00") + " C, PWM " + pwm[0]);
        }

        public static void setDC201FromInterrupt(string dev, byte PWM, byte FAN)
        {
            Drive(PWM);
            Log("setDC201FromInterrupt(" + dev + ", " + PWM + ", " + FAN + ")");
        }

        /// <summary>Raw sensor reading; 1.024 times it is the sensor's millivolts.</summary>
        public static double getDC201FromInterrupt(string dev)
        {
            double raw = (500 + 10 * temperature) / 1.024;
            Log("getDC201FromInterrupt(" + dev + ") = " + raw.ToString("0.0"));
            return raw;
        }

        /// <summary>The sensor gives 500 mV at 0 C and 10 mV per degree.</summary>
        public static double mVToDegree(short mV)
        {
            return (mV - 500) / 10.0;
        }

        public static void setColorWheel(string dev, byte posi)
        {
            ColorWheel = posi;
            Log("setColorWheel(" + dev + ", " + posi + ")");
        }

        /// <summary>The chip moves a third of the way toward what the cooler can hold at this PWM.</summary>
        private static void Drive(byte pwm)
        {
            temperature += (Ambient - pwm * 40.0 / 255 - temperature) / 3;
        }
    }
}
