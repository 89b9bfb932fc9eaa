namespace Utility.ServoDataStructure
{
    /// <summary>
    /// One 16-bit word read from a drive. The extra words of a 64-bit counter have an empty code.
    /// </summary>
    public class ServoParaVal
    {
        public ServoParaVal(string serialNumber, short value, byte axisNum)
        {
            SerialNumber = serialNumber;
            Value = value;
            AxisNum = axisNum;
        }

        public string SerialNumber { get; }

        public short Value { get; }

        /// <summary>0-based: axis 0 is shown as Axis-1.</summary>
        public byte AxisNum { get; }
    }
}
