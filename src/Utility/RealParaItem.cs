using System;
using System.Globalization;

namespace Utility.ServoDataStructure
{
    /// <summary>
    /// One entry of the parameter table.
    /// </summary>
    public class RealParaItem
    {
        private readonly int _decimals;

        public RealParaItem(string serialNumber, string name, string unit, int decimals, int words)
        {
            SerialNumber = serialNumber;
            Name = name;
            Unit = unit;
            _decimals = decimals;
            Words = words;
        }

        public string SerialNumber { get; }

        public string Name { get; }

        public string Unit { get; }

        /// <summary>How many 16-bit words the parameter spans.</summary>
        public int Words { get; }

        /// <summary>The shown text: 3105 with one decimal place shows 310.5.</summary>
        public string GetValue(short value)
        {
            return (value / Math.Pow(10, _decimals)).ToString("F" + _decimals, CultureInfo.InvariantCulture);
        }
    }
}
