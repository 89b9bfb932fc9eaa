using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Utility.ServoDataStructure;

namespace Utility
{
    /// <summary>
    /// The program's link between the window and the drives on the serial port.
    /// </summary>
    public static class InteractiveInterface
    {
        // One line per monitorable parameter: code,name,unit,decimal places,words.
        private static readonly List<RealParaItem> ParamTable = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParamTable.csv"))
            .Select(line => line.Split(','))
            .Select(f => new RealParaItem(f[0], f[1], f[2], int.Parse(f[3]), int.Parse(f[4])))
            .ToList();

        public static bool IsSerialPortOpen()
        {
            return DrivePort.IsOpen;
        }

        /// <summary>The axis numbers on the port; empty while it is closed.</summary>
        public static List<byte> GetAxisCount()
        {
            return IsSerialPortOpen() ? DrivePort.Axes() : new List<byte>();
        }

        /// <summary>
        /// Reads one axis's parameters in one call, one entry a word: the first word carries the
        /// code, the higher words of a counter follow with an empty code, lowest first.
        /// </summary>
        public static List<ServoParaVal> ReadMultParam(byte axis, List<ServoParaVal> paras)
        {
            var vals = new List<ServoParaVal>();
            foreach (var para in paras)
            {
                short[] words = DrivePort.ReadWords(axis, para.SerialNumber, GetParamInfo(para.SerialNumber).Words);
                for (int i = 0; i < words.Length; i++)
                {
                    vals.Add(new ServoParaVal(i == 0 ? para.SerialNumber : "", words[i], axis));
                }
            }
            return vals;
        }

        public static RealParaItem GetParamInfo(string serialNumber)
        {
            return ParamTable.Find(item => item.SerialNumber == serialNumber);
        }

        /// <summary>Every table entry, in file order.</summary>
        public static List<RealParaItem> GetParamList()
        {
            return ParamTable;
        }
    }
}
