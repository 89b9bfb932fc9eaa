// Stand-in for the serial port with the servo drives behind it: no drive is attached to these
// machines. The port is a text file named by the port name, one line per axis and parameter,
// "axis code word [word ...]", words lowest first as 16-bit numbers; lines starting with # are
// ignored. The file is read at every request, so editing it changes what the drives answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Utility
{
    public static class DrivePort
    {
        private static string _fileName;

        /// <summary>Opening a port lets go of the one opened before; it fails when the file doesn't exist.</summary>
        public static void Open(string portName)
        {
            _fileName = null;
            if (!File.Exists(portName)) throw new FileNotFoundException("No drive answers on " + portName, portName);
            _fileName = portName;
        }

        public static bool IsOpen
        {
            get { return _fileName != null; }
        }

        private static List<string[]> Lines()
        {
            return File.ReadAllLines(_fileName)
                .Where(line => line.Trim() != "" && !line.StartsWith("#"))
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .ToList();
        }

        /// <summary>The axes in the file, ascending.</summary>
        public static List<byte> Axes()
        {
            return Lines().Select(fields => byte.Parse(fields[0])).Distinct().OrderBy(axis => axis).ToList();
        }

        /// <summary>The words of one code on one axis, zeros for a code that the file doesn't list.</summary>
        public static short[] ReadWords(byte axis, string code, int count)
        {
            var words = new short[count];
            var fields = Lines().FirstOrDefault(f => byte.Parse(f[0]) == axis && f[1] == code);
            for (int i = 0; fields != null && i < count && i + 2 < fields.Length; i++)
            {
                words[i] = (short)int.Parse(fields[i + 2]);
            }
            return words;
        }
    }
}
