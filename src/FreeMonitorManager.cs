/*
 * Keeps one shared list of servo parameters chosen for free monitoring, polls their values on a
 * pool thread, and turns the latest poll into display rows. The list is edited through Add, Del,
 * DelAll and MoveMonitorObject, and each of these rebuilds the form's grid. StartMonitor queues
 * ReadMonitorVal, which every 400 ms reads the listed parameters axis by axis and swaps a complete
 * new result list into _paraVals. GetVal and GetMonitorVal then read that snapshot, join each
 * entry with its parameter info and format its value.
 */
using System;
using System.Collections.Generic;
using Utility;
using Utility.ServoDataStructure;
using System.Threading;

namespace ServoMonitor.FreeMonitor
{
    public class FreeMonitorManager
    {
        internal enum MoveMode { Up, Down, Top, Bottom };

        /// <summary>
        /// Single shared instance used by the form and by every ParameterShowControl.
        /// </summary>
        public static FreeMonitorManager FreeMonitor = new FreeMonitorManager();

        private bool _threadFlag = false;

        // Each StartMonitor starts a new poller; an older one sees a different number and ends.
        private int _threadCount = 0;

        /// <summary>
        /// Parameters chosen for monitoring, identified by SerialNumber plus AxisNum; the order
        /// here is the display order.
        /// </summary>
        private readonly ThreadSafeList<ServoParaVal> _paraItems = new ThreadSafeList<ServoParaVal>();

        /// <summary>
        /// Result of the latest poll round, replaced as a whole list under _locker rather than
        /// edited in place.
        /// </summary>
        List<ServoParaVal> _paraVals = new List<ServoParaVal>();
        internal List<FreeMonitorClass> FreeMonitorVals = new List<FreeMonitorClass>();

        private readonly object _locker = new object();

        private FreeMonitorForm _mInstance = null;
        /// <summary>
        /// Returns the current form, or builds a new one if there is none yet or the last one was
        /// disposed.
        /// </summary>
        public FreeMonitorForm Instance
        {
            get
            {
                if (_mInstance == null || _mInstance.IsDisposed)
                {
                    _mInstance = new FreeMonitorForm();
                }
                return _mInstance;
            }
        }

        internal ThreadSafeList<ServoParaVal> MonitorList()
        {
            return _paraItems;
        }

        /// <summary>
        /// A parameter already listed for the same axis is not added twice, but the grid is rebuilt
        /// either way.
        /// </summary>
        internal void Add(ServoParaVal para)
        {
            int index = _paraItems.FindIndex(item => item.SerialNumber == para.SerialNumber && item.AxisNum == para.AxisNum);
            if (index == -1)
            {
                _paraItems.Add(para);
            }
            Instance.InitDataGridView();
        }

        internal void Del(ServoParaVal para)
        {
            int index = _paraItems.FindIndex(item => item.SerialNumber == para.SerialNumber && item.AxisNum == para.AxisNum);
            if (index != -1)
            {
                _paraItems.RemoveAt(index);
            }
            Instance.InitDataGridView();
        }

        /// <summary>
        /// An index outside the list is ignored; unlike the other Del, this one also refreshes the
        /// form.
        /// </summary>
        internal void Del(int index)
        {
            if (index < 0 || index >= _paraItems.Count) return;
            _paraItems.RemoveAt(index);
            Instance.InitDataGridView();
            Instance.RefreshForm();
        }

        /// <summary>
        /// Clears the polled values as well, so no stale rows remain for parameters that were
        /// removed.
        /// </summary>
        internal void DelAll()
        {
            _paraItems.Clear();
            lock (_locker)
            {
                _paraVals.Clear();
            }
            Instance.InitDataGridView();
            Instance.RefreshForm();
        }
              
        /// <summary>
        /// Returns the row the item ends up on so the caller can reselect it. With 5 items, Bottom
        /// from row 2 gives index 4: the item is removed from 2 and inserted at 4, so it becomes
        /// last. Up from row 0 gives -1, which is out of range, so nothing moves and 0 is returned.
        /// </summary>
        internal int MoveMonitorObject(int curRowIndex, MoveMode mode)
        {
            int index;
            switch (mode)
            {
                case MoveMode.Up: index = curRowIndex - 1; break;
                case MoveMode.Down: index = curRowIndex + 1; break;
                case MoveMode.Top: index = 0; break;
                case MoveMode.Bottom: index = _paraItems.Count - 1; break;
                default: return curRowIndex;
            }

            if (curRowIndex == index || curRowIndex < 0 || index < 0 || curRowIndex >= _paraItems.Count || index >= _paraItems.Count) return curRowIndex;

            var mon = _paraItems[curRowIndex];
            _paraItems.RemoveAt(curRowIndex);
            _paraItems.Insert(index, mon);
            Instance.InitDataGridView();
            return index;
        }

        internal void StartMonitor()
        {
            _threadFlag = true;
            ThreadPool.QueueUserWorkItem(ReadMonitorVal, ++_threadCount);
        }

        internal void StopMonitor()
        {
            // Only clears the flag; the poller leaves its loop at its next check.
            _threadFlag = false;
            Thread.Sleep(200);
        }

        /// <summary>
        /// o is the generation number given by StartMonitor.
        /// </summary>
        private void ReadMonitorVal(object o)
        {
            while (_threadFlag && (int)o == _threadCount)
            {
                // Values are polled every 400 ms. The flag is checked again after the wait, so no
                // round starts once StopMonitor has returned.
                Thread.Sleep(400);
                if (_threadFlag && (int)o == _threadCount && InteractiveInterface.IsSerialPortOpen())
                {
                    try
                    {
                        List<ServoParaVal> tmp = new List<ServoParaVal>();
                        // Only parameters whose axis appears in this list are read; the rest get
                        // no value.
                        List<byte> axes = InteractiveInterface.GetAxisCount();
                        axes.ForEach(slave =>
                        {
                            List<ServoParaVal> list = _paraItems.FindAll(
                                item => item.AxisNum == slave);
                            tmp.AddRange(InteractiveInterface.ReadMultParam(slave, list));
                        });
                        // tmp is complete before the swap, so any reader holding the old list
                        // still sees one whole round.
                        lock (_locker)
                        {
                            _paraVals = tmp;
                        }
                    }
                    catch (Exception ) { }
                }
            }
        }

        /// <summary>
        /// Builds one row per monitored parameter in list order. A parameter with no polled value
        /// yet gets an empty Val, and AxisNum 0 is shown as "Axis-1".
        /// </summary>
        internal List<FreeMonitorClass> GetVal()
        {
            var list = new List<FreeMonitorClass>();
            var paraVals = _paraVals;
            for (int i = 0; i < _paraItems.Count; i++)
            {
                string val = "";
                var r = InteractiveInterface.GetParamInfo(_paraItems[i].SerialNumber);
                int index = paraVals.FindIndex(obj => obj.SerialNumber == _paraItems[i].SerialNumber && obj.AxisNum == _paraItems[i].AxisNum);
                if (index != -1) val = GetShowVal(paraVals, index, r);
                var mon = new FreeMonitorClass
                {
                    Axis = $"Axis-{_paraItems[i].AxisNum + 1}",
                    SerialNumber = _paraItems[i].SerialNumber,
                    Name = r.Name,
                    Unit = r.Unit,
                    Val = val
                };
                list.Add(mon);
            }
            return list;
        }

        /// <summary>
        /// 获取需要显示的值
        /// </summary>
        private string GetShowVal(List<ServoParaVal> paraVals, int index, RealParaItem r)
        {
            long lVal = 0;
            var para = paraVals[index];
            if (index + 3 < paraVals.Count && para.SerialNumber != "" &&
                (para.SerialNumber.Substring(0, 5) == "U0-57" || para.SerialNumber.Substring(0, 5) == "U0-94") &&
                paraVals[index + 1].SerialNumber == "" &&
                paraVals[index + 2].SerialNumber == "" &&
                paraVals[index + 3].SerialNumber == "")
            {
                lVal = (long)(paraVals[index + 3].Value * Math.Pow(2, 48) +
                              (ushort)paraVals[index + 2].Value * Math.Pow(2, 32) +
                              (ushort)paraVals[index + 1].Value * Math.Pow(2, 16) +
                              (ushort)para.Value);
            }
            return (para.SerialNumber.Substring(0, 5) == "U0-57" || para.SerialNumber.Substring(0, 5) == "U0-94") ? lVal.ToString() : r.GetValue(para.Value);
        }

        /// <summary>
        /// Entries with an empty serial number are the extra words of a multi-word value and become
        /// no row of their own. The finished list is swapped into FreeMonitorVals under the same
        /// lock the poller uses.
        /// </summary>
        internal void GetMonitorVal()
        {
            List<FreeMonitorClass> tmp = new List<FreeMonitorClass>();
            // The poller may replace _paraVals meanwhile, so one round is read through a local.
            var paraVals = _paraVals;
            for (int i = 0; i < paraVals.Count; i++)
            {
                if (string.IsNullOrEmpty(paraVals[i].SerialNumber)) continue;

                var r = InteractiveInterface.GetParamInfo(paraVals[i].SerialNumber);
                string val = GetShowVal(paraVals, i, r);

                var mon = new FreeMonitorClass
                {
                    Axis = $"Axis-{paraVals[i].AxisNum + 1}",
                    SerialNumber = paraVals[i].SerialNumber,
                    Name = r.Name,
                    Unit = r.Unit,
                    Val = val
                };
                tmp.Add(mon);

            }
            lock (_locker)
            {
                FreeMonitorVals = tmp;
            }
        }
    }

    /// <summary>
    /// One display row: every field is already formatted text.
    /// </summary>
    class FreeMonitorClass
    {
        public string Axis;
        public string SerialNumber;
        public string Name;
        public string Val;
        public string Unit;
    }
}
