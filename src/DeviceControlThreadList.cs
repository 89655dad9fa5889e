/*
 * Keeps one static registry of WSDeviceContral objects, shared by every caller and guarded by a
 * single lock. Devices are added, looked up by the name getMName returns, checked for address
 * clashes on a port, and stopped before removal. Lookups compare names by string value and return
 * the first match.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;


namespace tellaRio
{
    public class DeviceControlThreadList
    {
        //设备对象互斥锁
        private static Object wsComMonitorThListLock = new Object();
        //设备对象存储列表
        private static List<WSDeviceContral> mWSComMonitorThreadList= new List<WSDeviceContral>();

        /// <summary>
        /// Appends without checking for duplicates. If the same name is added twice,
        /// getDeviceByName finds the earlier entry.
        /// </summary>
        public static void  Add(WSDeviceContral newModBusClient)
        {
            lock (wsComMonitorThListLock)
            {
                mWSComMonitorThreadList.Add(newModBusClient);
            }
        }

        /// <summary>
        /// 同一串口下其他设备是否已使用该地址
        /// </summary>
        /// <param name="nMname">设备名称</param>
        /// <param name="nNewAddress">新地址</param>
        /// <returns></returns>
        public static bool PortAndAddressExsit(string nMname, byte nNewAddress)
        {
            lock (wsComMonitorThListLock)
            {
                // getDeviceByName locks the same object again. This works because C# lock is
                // re-entrant on one thread. An unknown name reports no clash.
                WSDeviceContral findDevice = getDeviceByName(nMname);
                if (findDevice == null)
                    return false;
                for (int i = 0; i < mWSComMonitorThreadList.Count; i++)
                {
                    // A clash needs the same PortName and the same Maddress on a device with
                    // another name. A device keeping its own current address is therefore not
                    // reported.
                    if ((mWSComMonitorThreadList[i].PortName == findDevice.PortName) &&
                        (nNewAddress == mWSComMonitorThreadList[i].Maddress) &&
                        (mWSComMonitorThreadList[i].getMName() != nMname))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 根据设备名称获得MB设备对象
        /// </summary>
        /// <param name="nMname">设备名称</param>
        /// <returns></returns>
        public static WSDeviceContral getDeviceByName(string nMname)
        {
            lock (wsComMonitorThListLock)
            {
                WSDeviceContral findDevice = null;
                // Scans in insertion order and stops at the first name match. If none matches, it
                // returns null.
                for (int i = 0; i < mWSComMonitorThreadList.Count; i++)
                {
                    if (mWSComMonitorThreadList[i].getMName() == nMname)
                    {
                        findDevice = mWSComMonitorThreadList[i];
                        break;
                    }
                }
                return findDevice;
            }
        }
        /// <summary>
        /// 移除设备对象
        /// </summary>
        /// <param name="delWSComMonitorThread"></param>
        public static void Remove(WSDeviceContral delWSComMonitorThread)
        {
            lock (wsComMonitorThListLock)
            {
                // A null argument is ignored. Otherwise the device gets TTStop set and Stop
                // called, and only then leaves the list, all while holding the lock.
                if(delWSComMonitorThread!=null)
                {
                    delWSComMonitorThread.TTStop = true;
                    delWSComMonitorThread.Stop();
                    mWSComMonitorThreadList.Remove(delWSComMonitorThread);
                }
                
            }
        }

        /// <summary>
        /// 获取设备列表
        /// </summary>
        public static List<WSDeviceContral> MClientList
        {
            // Returns the shared list itself, not a copy, and does not take the lock.
            get { return mWSComMonitorThreadList; }
        }
        public static void RemoverAll()
        {
            lock (wsComMonitorThListLock)
            {
                // Stops every registered device in list order before the list is cleared in one
                // step.
                for (int i = 0; i < mWSComMonitorThreadList.Count; i++)
                {
                    mWSComMonitorThreadList[i].TTStop = true;
                    mWSComMonitorThreadList[i].Stop();
                }
                mWSComMonitorThreadList.Clear();
            }          
        }

      
    }
   
}
