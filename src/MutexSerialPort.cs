/*
 * Pairs each serial port name with one SerialPort object and one Mutex. GetAndCreatePortByName
 * hands out the registered entry for a name, creating and storing it on first request, so every
 * caller naming a port shares one object. Callers bracket port use between WaitOne and
 * ReleaseMutex.
 */
using System.Collections.Generic;
using System.Threading;

namespace tellaRio
{
    /// <summary>
    /// 构造串口通讯类
    /// 串口通讯时，由于只能一个进程访问串口一个设备进程访问时其他进程不能访问。
    /// 每个串口唯一存放在一个list中，构造一个对象外部线程访问该对象时时用EnterCritical，
    /// 退出访问时RelaseCritical
    /// </summary>
    public class MutexSerialPort
    {
        private Mutex sMutex;//互斥量
        public System.IO.Ports.SerialPort sMutexPort;
        public static List<MutexSerialPort> listMutexSerialPort = new List<MutexSerialPort>();
        public string portName;
        public MutexSerialPort(string nportName)
        {
            portName = nportName;
            // An unnamed Mutex is local to this process and can only serialise threads within it.
            sMutex = new Mutex();
            sMutexPort = new System.IO.Ports.SerialPort();
            // Only the name is set. Baud rate, opening and other settings are left to the users of
            // sMutexPort.
            sMutexPort.PortName = nportName;
        }
        public bool WaitOne()
        {
            return sMutex.WaitOne();
        }
        /// <summary>
        /// Must run on the thread that called WaitOne, because Mutex ownership is tied to that
        /// thread.
        /// </summary>
        public void ReleaseMutex()
        {
            sMutex.ReleaseMutex();
        }

        public static MutexSerialPort GetAndCreatePortByName(string nportName)
        {
            MutexSerialPort findItem = null;
            // The loop does not stop at a match, so among entries with equal names the last one
            // wins.
            foreach (MutexSerialPort item in listMutexSerialPort)
            {
                if (item.portName == nportName)
                {
                    findItem = item;
                }
            }
            if (findItem == null)
            {
                findItem = new MutexSerialPort(nportName);
                listMutexSerialPort.Add(findItem);
            }
            return findItem;
        }
    }
}
