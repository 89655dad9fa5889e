/*
 * Drives one Modbus device with settable output voltage and current over a serial line. It opens a
 * shared port and reads the device's decimal settings and identity registers. It then looks up
 * register addresses and feature flags in XML files and runs a polling thread that reads voltage,
 * current and power and passes them to WSDatabaseContol; an optional second thread steps through a
 * programmed list of set-points. Every exchange takes the shared MutexSerialPort lock around a
 * write followed by polling BytesToRead. initialization must run before StartCollect,
 * StartAutoControl or any read or write, because it allocates the frame buffers and sizes them
 * from the XML byte widths. errorCount is shared by the polling loop and every read and write
 * helper: it limits retries and decides when the port is reopened.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
namespace tellaRio
{
    /// <summary>
    /// One instance per device address; the port object it writes to comes in through the
    /// constructor together with its lock, so every exchange goes through WsComMutex.
    /// </summary>
    public class WSDeviceContral
    {
        #region   VariabledDefine   This unit is using variable definitions
        /// <summary>
        /// Holds the host address, timings, sample rate and protect values; several property
        /// setters below write straight back into it.
        /// </summary>
        private ModBusComInfo WsModbusComInfo;//WS device's COM information
        public DateTime ThreadStartTime;     //The last time the thread starts,use for the TimeSapn setting
        /// <summary>
        /// SetControlData waits in a sleep loop until this turns true, so the auto-control program
        /// never starts before one valid reading has filled rVoltage, rCurrent and rPower.
        /// </summary>
        public bool ifGetDeviceData;        //if the getting device's data ,when every time to write the shortcutdate,should be false; when getting data sucess,it ID true;
        /// <summary>
        /// Read from the EnableProgram element in Rules.XML; StartAutoControl returns at once while
        /// it is false, which is its default.
        /// </summary>
        public bool EnableProgram;         //whether the device can use the AutoControl? settled during the initialized  true : can use   false : can't use
        /// <summary>
        /// initialization reads the protect values from the device only when this is true.
        /// </summary>
        public bool EnableProtect;         //whether the device can use the protect function     true : can use   false : can't use
        /// <summary>
        /// Divisor that turns byte widths into register counts, e.g. (2+2+4)/2 = 4 registers for
        /// VCPDataCount.
        /// </summary>
        public ushort byteLength = 2;      // Commonly 2 bytes for one regiser ,do not change,  unless it can change some window's of the program      
        /// <summary>
        /// Eight-byte read request built once by ResetSendCommandData and resent unchanged on every
        /// poll.
        /// </summary>
        private byte[] GetVCPSendCommand;        //collect voltage current and power command
        /// <summary>
        /// GetVCPData fills this only once at least its whole length is waiting, so its size is the
        /// exact reply length a poll expects.
        /// </summary>
        private byte[] GetVCPRecviByte;        //store the received voltage current and power byte
        /// <summary>
        /// Request for the protect block, starting at ProtectVolAddr and asking for OCPDataCount
        /// registers.
        /// </summary>
        private byte[] GetOCPSendCommand;      //  get protectvoltage,protectcurrent,protectpower      
        private byte[] GetOCPRecviByte;        //store the received protectvoltage,protectcurrent,protectpower  byte
        private byte[] sSetShortCutKeyCommand; // send the whole shortcutkey to device command
        /// <summary>
        /// Reused for every shortcut-key field read; ReadShortCutKeyRegister rewrites address,
        /// count and CRC before each send.
        /// </summary>
        private byte[] ReadShortCutKeyCmd;      // shortcut  key read command
        private byte[] SSetShortCutKeyRecviByte; // receive the  whole shortcutkey from device for veirfing   
        /// <summary>
        /// Each shortcut reply buffer is sized for one field of the width kept in
        /// WsShortCutKeyList, so a reply is only taken once that many bytes have arrived.
        /// </summary>
        private byte[] ReadSCKVolRecviByte;    //shortcutkey  voltage received byte number
        private byte[] ReadSCKCurrRecviByte;    //shortcutkey  current  received byte number
        private byte[] ReadSCKSpanTimeRecviByte;  //shortcutkey  timespan  received byte number 
        private byte[] ReadSCKSpanEnableBytes;   //shortcutkey  TimeSpan Enable  received Byte number
        /// <summary>
        /// Shared by both WriteRegister overloads; the 32-bit one overwrites it with its second
        /// half-frame, so after that call it holds the second request.
        /// </summary>
        private byte[] WriteSRegCommand;          // one register write command
        private byte[] WriteSRegRecviByte;           // write one register's receiving register value
        /// <summary>
        /// ReadRegister(UInt16) rebuilds the whole frame for each address, so only the buffer, not
        /// its content, carries over between calls.
        /// </summary>
        private byte[] ReadSRegCommand;           //one register read command                  
        private byte[] ReadSRegRecviByte;        //one register received register value           
        /// <summary>
        /// A buffer separate from WriteSRegCommand, so frames built by the auto-control thread and
        /// by the public set methods do not overwrite each other's bytes.
        /// </summary>
        private byte[] WriteControlCommand;           // one register write command
        private byte[] WriteControlRecviByte;           // write one register's receiving register value
        /// <summary>
        /// Runs GetVCPData; StartCollect replaces it only when it is Unstarted or Stopped, and
        /// setDeviceAddress refuses to act while it is Running or in WaitSleepJoin.
        /// </summary>
        public Thread ReadSerialThread;   //read data thread
        /// <summary>
        /// Runs SetControlData; StartAutoControl creates a new one only when none exists or the old
        /// one is Unstarted or Stopped.
        /// </summary>
        public Thread AutoControlThread;  // autocontrol thread
        /// <summary>
        /// The retry loops run while this is at most maxErrorCount, so with the default of 5 and a
        /// start at 0 an exchange gets up to six tries; a value already above the limit makes every
        /// helper fail without sending.
        /// </summary>
        int errorCount=0;            // 串口 errcount 通讯线程出现的次数统计，重新初始化线程后从0 开始重新计数 ，正常取数据回复 至0  公用 
        int totalErrorCount = 0; //串口  通讯总错误次数  用于统计一通道错误次数
        public bool lineError=false; 
        /// <summary>
        /// Serializes every write-then-read on the port: each helper takes it with WaitOne before
        /// writing and releases it after the reply or the failure, and GetVCPData releases it
        /// before its sample-rate sleep.
        /// </summary>
        private MutexSerialPort  WsComMutex;     //write register serialport mutex object               
        /// <summary>
        /// Stop flag polled by GetVCPData and SetControlData on every loop; StartCollect and
        /// StartAutoControl clear it when they replace a finished thread.
        /// </summary>
        public bool  tstop =false;
        public bool  autoPause = false;
        public bool  autoStop = false;

        /// <summary>
        /// Shortcut-key addresses are loaded from ShortCutKey.XML during initialization, and only
        /// while this list is still empty.
        /// </summary>
        public  ShortCutKeyList WsShortCutKeyList =new ShortCutKeyList(); //managing  group shortCutkey information
        /// <summary>
        /// Holds the programmed steps and the loop counters that SetControlData reads and advances.
        /// </summary>
        public AutoControlList WsAutoControlList = new AutoControlList();
        //Device  Basic  Information
        public DeviceStat WSDeviceStat=DeviceStat.UnKnown;
        /// <summary>
        /// Two characters built from the ClassDetialAddr register; used as the ClassID key in
        /// Rules.XML.
        /// </summary>
        private string rClassID;              //Device's ClassID Address 0x0004
        /// <summary>
        /// Decimal text of the ModelAddr register value; used as the ModelID key in Rules.XML.
        /// </summary>
        private string rModelID;              //Device's ModelID Addrress  0x0003           
        #endregion

        // the function in the Unit that defines the assembly of properties   此单元中定义获取合成属性的函数
        private byte getaddreHbyte(UInt16 maddr) { return (byte)((maddr & 0xff00) >> 8); }

        /// <summary>
        /// With getaddreHbyte above, splits a 16-bit value into the high-byte-first pair a Modbus
        /// frame carries; 0x1234 gives 0x12 then 0x34.
        /// </summary>
        private byte getaddreLbyte(UInt16 maddr) {return (byte)(maddr & 0x00ff);}
        /// <summary>
        /// Allocates only the single-register buffers that initialization needs before the XML
        /// widths are known; each is made once and reused, so a later call changes nothing.
        /// </summary>
        private bool AllocateDevicePriBuff()
        {
            if (this.WriteSRegCommand == null)
            {
                // Request frame: address, function, two address bytes, two count or data bytes and
                // two CRC bytes, 2+2+2+2 = 8 bytes with the defaults.
                this.WriteSRegCommand = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            if (this.WriteSRegRecviByte == null)
            {
                // A write-single-register reply echoes the request, so the reply buffer is as long
                // as the request.
                this.WriteSRegRecviByte = new byte[this.WriteSRegCommand.Length];
            }

            if (this.ReadSRegCommand == null)
            {
                this.ReadSRegCommand = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            if (this.ReadSRegRecviByte == null)
            {
                // One-register read reply: address, function, byte count, two data bytes and CRC,
                // 3+2+2 = 7 bytes.
                this.ReadSRegRecviByte = new byte[this.RBuffHeadLength + this.AddressLength + this.CRCLength];
            }
            return true;
        }
        /// <summary>
        /// Allocates the buffers whose sizes depend on the byte widths set by getDeviceAddrForXML
        /// and by the shortcut list, so initialization calls it after those are read. Buffers that
        /// already exist are kept, so widths read by a later initialization do not resize them.
        /// </summary>
        private bool  AllocateDeviceBuff()
        {
            if (GetVCPSendCommand == null)
            {
                this.GetVCPSendCommand = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            if (GetVCPRecviByte == null)
            {
                // Voltage, current and power readings, 2/2/4 bytes by default, giving 3+8+2 = 13
                // bytes.
                this.GetVCPRecviByte = new byte[this.RBuffHeadLength + this.VoltageBytes + this.CurrentBytes + this.PowerBytes + this.CRCLength];
            }
            if (this.GetOCPSendCommand == null)
            {
                this.GetOCPSendCommand = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            if (this.GetOCPRecviByte == null)
            {
                // With 16/16/32-bit protect values this is 3+2+2+4+2 = 13 bytes, the same as the
                // polling reply.
                this.GetOCPRecviByte = new byte[this.RBuffHeadLength + this.ProtectVolBytes + this.ProtectCurBytes + this.ProtectPowBytes + this.CRCLength];
            }

            if (WriteControlCommand == null)
            {
                this.WriteControlCommand = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            if (WriteControlRecviByte == null)
            {
                // Sized from WriteSRegCommand, so AllocateDevicePriBuff must have run first or
                // this line throws on null.
                this.WriteControlRecviByte = new byte[this.WriteSRegCommand.Length];
            }
            if (this.ReadShortCutKeyCmd == null)
            {
                this.ReadShortCutKeyCmd = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            }
            
            if (this.ReadSCKVolRecviByte == null)
            {
                // Shortcut replies use the widths kept in WsShortCutKeyList, which can differ from
                // the device's reading widths.
                this.ReadSCKVolRecviByte = new byte[this.RBuffHeadLength+WsShortCutKeyList. VoltageBytes  + this.CRCLength];
            }
            if (this.ReadSCKCurrRecviByte == null)
            {
                this.ReadSCKCurrRecviByte = new byte[this.RBuffHeadLength + WsShortCutKeyList.CurrentBytes + this.CRCLength];
            }
            if (this.ReadSCKSpanTimeRecviByte == null)
            {
                this.ReadSCKSpanTimeRecviByte = new byte[this.RBuffHeadLength + WsShortCutKeyList.TimeSpanBytes + this.CRCLength];
            }
            if(this.ReadSCKSpanEnableBytes==null)
            {
                this.ReadSCKSpanEnableBytes = new byte[this.RBuffHeadLength + WsShortCutKeyList.EnableBytes + this.CRCLength];
            }
            return true;
        }
        /// <summary>
        /// reset the Command data 
        /// Because in the Device the maddress and Voltage addr can be change this function
        /// needs relative command address 
        /// </summary>
        private void ResetSendCommandData()
        {
            // Rebuilds the fixed polling requests from the current host address, VoltageAddr,
            // ProtectVolAddr and register counts; initialization calls it once the XML has set
            // those, and Maddress and setDeviceAddress call it after the address changes.
            GetVCPSendCommand[0] = this.WsModbusComInfo.HostAddress;
            // Function 3 reads holding registers; the count bytes come from VCPDataCount, e.g. 4
            // registers for 2+2+4 bytes.
            GetVCPSendCommand[1] = 3;
            GetVCPSendCommand[2] = this.getaddreHbyte(this.VoltageAddr);
            GetVCPSendCommand[3] = this.getaddreLbyte(this.VoltageAddr);
            GetVCPSendCommand[4] = this.getaddreHbyte(this.VCPDataCount);
            GetVCPSendCommand[5] = this.getaddreLbyte(this.VCPDataCount);
            this.AddCRCToArrayLast(GetVCPSendCommand);

            GetOCPSendCommand[0] = this.WsModbusComInfo.HostAddress;
            GetOCPSendCommand[1] = 3;
            GetOCPSendCommand[2] = this.getaddreHbyte(this.ProtectVolAddr);
            GetOCPSendCommand[3] = this.getaddreLbyte(this.ProtectVolAddr);
            GetOCPSendCommand[4] = this.getaddreHbyte(this.OCPDataCount);
            GetOCPSendCommand[5] = this.getaddreLbyte(this.OCPDataCount);
            this.AddCRCToArrayLast(GetOCPSendCommand);

            // Only the header of the single-register frames is set here; ReadRegister and the
            // write helpers fill in the rest and the CRC before every send.
            ReadSRegCommand[0] = this.WsModbusComInfo.HostAddress;
            ReadSRegCommand[1] = 3;

            WriteControlCommand[0] = this.WsModbusComInfo.HostAddress;
            WriteControlCommand[1] = 6;
        }
        /// <summary>
        /// message information define the property
        /// </summary>
        private int sampRateSleepTime;          //now take the count as 200 ms
        /// <summary>
        /// Raw register form of the OVP value, set only through the OVPVoltage setter and sent by
        /// setDeviceOVP.
        /// </summary>
        private UInt32 sOVPVoltage;              //OVP Setting voltage
        private UInt32 sOCPCurrent;              //OCP Setting current
        private UInt32 sOPPower;                 //OCP Setting power
        /// <summary>
        /// Time of the last completed reply; GetVCPData stores it with each reading.
        /// </summary>
        private DateTime rcDatetime;

        /// <summary>
        /// The setter scales to the raw register form, e.g. 30.5 V with VolMultTen 100 gives 3050,
        /// and also stores protect_V and calls ChangeNoteStation; the getter returns the stored
        /// float, not the raw value.
        /// </summary>
        public float OVPVoltage
        {
            get { return WsModbusComInfo.protect_V; }
            set {
                
                sOVPVoltage =(uint) (value * VolMultTen);
                WsModbusComInfo.protect_V = value;
                WsModbusComInfo.ChangeNoteStation(CollectForm.comSetXMLFileName);
            }

        }
        /// <summary>
        /// The getter divides the raw value back, so 1.234 A stored with CurrMultTen 1000 returns
        /// 1.234; the cast to uint truncates, so 1.2345 becomes 1234.
        /// </summary>
        public float OCPCurrent
        {
            get { return (float) sOCPCurrent / CurrMultTen; }
            set { sOCPCurrent =(uint) (value * CurrMultTen);
            WsModbusComInfo.protect_A = value;
            WsModbusComInfo.ChangeNoteStation(CollectForm.comSetXMLFileName);
            }
        }
        /// <summary>
        /// Same scaling with PowMultTen; the raw value stays 32-bit here and setDeviceOPP narrows
        /// it only when the register is 16-bit.
        /// </summary>
        public float OPPower
        {
            get { return (float) sOPPower / PowMultTen; }
            set { sOPPower =(uint)  (value * PowMultTen);
            WsModbusComInfo.protect_W = value;
            WsModbusComInfo.ChangeNoteStation(CollectForm.comSetXMLFileName);
            }
        }
        /// <summary>
        /// Rules.XML serves both the class lookup and the model lookup; DevicesClassInfo.XML holds
        /// the register maps.
        /// </summary>
        public  static string DeviceCAndSTempleteXMLFileName = System.AppDomain.CurrentDomain.BaseDirectory + "setting\\Rules.XML";
        public static string DeviceAddrXMLFileName = System.AppDomain.CurrentDomain.BaseDirectory + "setting\\DevicesClassInfo.XML";
        public static string DeviceModelXMLFileName = System.AppDomain.CurrentDomain.BaseDirectory + "setting\\Rules.XML";
        public static string ShortCutXMLFileName = System.AppDomain.CurrentDomain.BaseDirectory + "setting\\ShortCutKey.XML";
        /// <summary>
        /// Set from the ShotCutTemplate element in Rules.XML; while it is empty no shortcut keys
        /// are loaded.
        /// </summary>
        private string ShortCutKeyTID = "";                 //shortcutkeyID in DevicClassInfo.xml
        /// <summary>
        /// Set from the ClassTemplate element in Rules.XML and matched against the ClassTemplate
        /// attribute in DevicesClassInfo.XML; if no template matches, the built-in addresses below
        /// stay in use.
        /// </summary>
        private string DeviceClassTID = "";                 //DeviceTemplate in DevicClassInfo.xml
        public string DeviceClassName = "";
        //Device branch information (each device with the resgiter address range are different, so can divide for multiple upgraded to the different model)  
        //The user can generally define its address in the DeviceClassInfo.XML file.
        //addreDetialInfo  register's address define devices in DeviceClassInfo.xml
        //WS1000A different address
        public int ShowBit=3;//show the power data's decimals used in the read shortcutkey
        /// <summary>
        /// Two bytes for the register address and for the register count or data in a request
        /// frame, and for the data of a one-register reply.
        /// </summary>
        private int AddressLength = 2;                 //The default register address and its data length
        /// <summary>
        /// Each Addr/Bytes pair below is a default that getDeviceAddrForXML can replace; addresses
        /// come from hexadecimal text and byte counts from decimal text.
        /// </summary>
        private UInt16 PowerSwitchAddr = 1;           // 0x0001 Device switch register address
        private int PowerSwitchBytes = DataBitLenth.DataBit16;
        private UInt16 ProtectStatAddr = 2;          // 0x0002  protection function register
        private int ProtectStatBytes = DataBitLenth.DataBit16;
        private UInt16 ModelAddr = 3;                // 0x0003  Device ID register              
        private int ModelBytes = DataBitLenth.DataBit16;
        private UInt16 ClassDetialAddr = 4;          // 0x0004  Device Detail ID
        private int ClassDetialBytes = DataBitLenth.DataBit16;
        private UInt16 DecimalsAddr = 5;             // 0x0005  Device VCP  IIn
        private int DecimalsBytes = DataBitLenth.DataBit16;
        /// <summary>
        /// VoltageAddr starts the block read by every poll: voltage, current and power must sit in
        /// consecutive registers from here, because one request of VCPDataCount registers reads
        /// them all and CurrentAddr and PowerAddr take no part in it.
        /// </summary>
        private UInt16 VoltageAddr = 16;              // 0x0010  Device collection voltage register address
        private int VoltageBytes = DataBitLenth.DataBit16;
        private UInt16 CurrentAddr =17;             // 0x0011  Device collection current register address
        private int CurrentBytes = DataBitLenth.DataBit16;
        private UInt16 PowerAddr = 18;               // 0x0012  Device collection power register address
        private int PowerBytes = DataBitLenth.DataBit32;
        private UInt16 PowerCalAddr = 20;             // 0x0014  Device electricity price calculation
        private int PowerCalBytes = DataBitLenth.DataBit32;
        /// <summary>
        /// Likewise ProtectVolAddr starts the single read that fetches OVP, OCP and OPP together.
        /// </summary>
        private UInt16 ProtectVolAddr = 32;           //0x0020  OVP
        private int ProtectVolBytes = DataBitLenth.DataBit16;
        private UInt16 ProtectCurAddr = 33;           //0x0021  OCP
        private int ProtectCurBytes = DataBitLenth.DataBit16;
        private UInt16 ProtectPowAddr = 34;           //0x0022  OPP
        private int ProtectPowBytes = DataBitLenth.DataBit32;
        /// <summary>
        /// SetVolAddr and SetCurAddr are written by setDeviceVoltage, setDeviceCurrent and the
        /// auto-control steps.
        /// </summary>
        private UInt16 SetVolAddr = 48;                //0x0030  Device output voltage setting
        private int SetVolBytes = DataBitLenth.DataBit16;
        private UInt16 SetCurAddr = 49;                //0x0031  Device output current setting 
        private int SetCurBytes = DataBitLenth.DataBit16;
        private UInt16 SetTimeSpanAddr =50;          //0x0032  Device output power setting
        private int SetTimeSpanBytes = DataBitLenth.DataBit16;

        //advanced  register address,that is the user generally can be found only in the usermanual
        private UInt16 PowerStatAddr = 34817;          //0x8801  Device running or stop status 
        private int PowerStatBytes = DataBitLenth.DataBit16;
        private UInt16 defaultShowAddr = 34818;        //0x8802  Device default display
        private int defaultShowBytes = DataBitLenth.DataBit16;
        private UInt16 SCPAddr = 34819;                //0x8803  Device short current protection
        private int SCPBytes = DataBitLenth.DataBit16;
        private UInt16 BuzzerAddr = 34820;             //0x8804  Device buzzer
        private int BuzzerBytes = DataBitLenth.DataBit16;
        /// <summary>
        /// setDeviceAddress writes the new bus address to this register.
        /// </summary>
        private UInt16 DeviceAddr = 39321;             //0x9999  Device modbus address to setting
        private int DeviceBytes = DataBitLenth.DataBit16;
        private UInt16 SDTimeAddr = 52428;             //0XCCCC  Device sleep time
        private int SDTimeBytes = DataBitLenth.DataBit16;
        
        
        //Normally user does not have to set up,unless the device supports more or too fewer bytes,or the user know the bussiness logic
        private UInt16 WBuffHeadLength = 2;                    //Host write the register module length 
        /// <summary>
        /// Address, function and byte-count bytes that open every read reply; data always starts at
        /// this offset.
        /// </summary>
        private UInt16 RBuffHeadLength = 3;                    //Host read the register module length
        private UInt16 CRCLength = 2;
        /// <summary>
        /// Recomputed in initialization from the configured widths, so this default only holds
        /// until then.
        /// </summary>
        private UInt16 VCPDataCount = 4;                       //Voltage Current Power length the data buffer ， this equals  (voltageBytes+currentBytes+powerBytes)/2
        private UInt16 OCPDataCount = 4;                        //The protect voltage current power length the data buffer,this equals (protectVoltageBytes+ProtectCurrentBytes+ProtectPowerBytes)/2                       
        /// <summary>
        /// Register count sent by every single-register read.
        /// </summary>
        private UInt16 OneRegsiterLen =1;                 //Read the special  register  of the length 
        /// <summary>
        /// Used two ways: retry loops keep trying while errorCount is at most this value, and
        /// GetVCPData reopens the port once errorCount reaches it after a timeout or exceeds it
        /// after a bad frame.
        /// </summary>
        private int maxErrorCount = 5;                         //The commom error count

        /// <summary>
        /// Last switch value read by getDevicePowerStat; PowerOn and PowerOFF only act on 0 and 1,
        /// and this starting 2 matches neither.
        /// </summary>
        public ushort rDeviceStat=2;                //The device's status:can be running or stop
        /// <summary>
        /// Device collection data define information variables
        /// </summary>
        public string ClassTitle= "";
        public string ModelTitle= "";
        /// <summary>
        /// Scaled readings, the raw value divided by the matching multiplier; SetControlData reads
        /// rVoltage, rCurrent and rPower as the polling thread updates them.
        /// </summary>
        public float rVoltage=0;
        public float rCurrent=0;
        public float rPower=0;
        public UInt32 rUVoltage = 0;           //device's collection voltage
        public UInt32 rUCurrent = 0;           //device's collection current
        public UInt32 rUPower = 0;             //device's collection power
        /// <summary>
        /// Filled from the MaxVoltage, MaxCurrent and MaxPower elements of the matching model in
        /// Rules.XML; the text there must be whole numbers.
        /// </summary>
        public float MaxVoltage=0;
        public float MaxCurrent=0;
        public float MaxPower=0;
        public float rOVPVoltage = 0;         //read the over voltage protect value
        public float rOCPCurrent = 0;         //read the over current protect value
        public float rOPPower = 0;            //read the over power protect value

        /// <summary>
        /// getDeviceDecimal overwrites all three with a power of ten read from the device, so the
        /// default 100 applies only before that read.
        /// </summary>
        private int VolMultTen = 100;                 //Read out the normalized value of rVoltage e.g UO=56.2V  rUVoltage= 562 VolMultTen=10      
        private int CurrMultTen = 100;                //Read out the normalized value of rCurrent e.g IO=0.132A  rUCurrent= 132 CurrMultTen=1000
        private int PowMultTen = 100;                //Read out the normalized value of rPower e.g ration :7.32   rUPower= 0732  PowMultTen=100

      

        //Default constructed function
        #region Constructs and functions
        public WSDeviceContral(MutexSerialPort pcomMutex,ModBusComInfo pModbusComInfo )
        {
            this.WsComMutex = pcomMutex;            //Share mutex lock, other threads only use to read data

            this.WsModbusComInfo = pModbusComInfo;  //Share serial ports, other threads only use to read data 
           
            // Assigning through the WSampRate property rather than the field also computes
            // sampRateSleepTime, e.g. SampRate 200 ms and DelayTime 50 ms give 100 ms.
            this.WSampRate = WsModbusComInfo.SampRate;     //ms
            
        }

        //Add the CRC to the corresponding data
        private void AddCRCToArray(byte[] soureData, byte[] targetData)
        {
            if (targetData.Length - soureData.Length < this.CRCLength)
            {
                targetData = new byte[soureData.Length + this.CRCLength];
            }

            byte crch, crcl;
            // Copies soureData into targetData and puts the two CRC bytes right after it, crch
            // first.
            ModbusCRC.CRC16Calc(soureData, soureData.Length, out crch, out crcl);
            for (int i = 0; i < soureData.Length; i++)
            {
                targetData[i] = soureData[i];
            }
            targetData[soureData.Length] = crch;
            targetData[soureData.Length + 1] = crcl;
        }

        //Add the CRC to the corresponding data
        private void AddCRCToArrayLast(byte[] targetData)
        {
            // Computes the CRC over every byte but the last two and stores it there, crch first;
            // each frame builder calls this last, after every other byte is set, since any later
            // change would leave a stale CRC.
            byte crch, crcl;
            ModbusCRC.CRC16Calc(targetData, targetData.Length - this.CRCLength, out crch, out crcl);
            targetData[targetData.Length - this.CRCLength] = crch;
            targetData[targetData.Length - 1] = crcl;
        }
        /// <summary>
        /// Brings the device to Initialized; an open failure or a failed identity read returns
        /// early and leaves WSDeviceStat as it was, so callers tell success by the state being
        /// Initialized.
        /// </summary>
        public void initialization()
        {
            
            // Resetting here gives the identity reads below a full set of retries, since they stop
            // once errorCount exceeds maxErrorCount.
            errorCount = 0;
            WriteComWsLog.WriteWslogs("Initialization thread ");
            // Serial settings are applied only when the port is closed; a port already open keeps
            // the settings it was opened with and only has its output buffer cleared.
            if (!WsComMutex.sMutexPort.IsOpen)
            {
               
                WsComMutex.sMutexPort.BaudRate = Convert.ToInt32(this.WsModbusComInfo.BaudRate);
                WsComMutex.sMutexPort.Parity = Parity.None;
                this.WsComMutex.sMutexPort.DataBits = 8;
                WsComMutex.sMutexPort.StopBits = StopBits.One;
                WsComMutex.sMutexPort.WriteTimeout = this.WsModbusComInfo.WriteTimeOut;
                WsComMutex.sMutexPort.ReadTimeout = this.WsModbusComInfo.ReadTimeOut;
                // On an open failure the method stops before any buffer is allocated or state
                // changed.
                try { WsComMutex.sMutexPort.Open(); }
                catch (Exception ex) { WriteComWsLog.WriteWslogs("Open the com error,it is not exit possible!" + ex.Message); return; }

            }
            else
            {
                WsComMutex.sMutexPort.DiscardOutBuffer();
            }
            // The single-register buffers must exist before the three reads below.
            this.AllocateDevicePriBuff();
            // Decimal places come first so the multipliers are set before any value is scaled; the
            // class and model IDs follow because the XML lookups need them.
            if (this.getDeviceDecimal() != DeviceCtlStat.Success) return;
            if (this.getDeviceClassID() != DeviceCtlStat.Success) return;
            if (this.getDeviceModelID() != DeviceCtlStat.Success) return;
            //Read the data from the shortcutkey XML
            this.getDeviceCAndSTempleteForXML(WSDeviceContral.DeviceCAndSTempleteXMLFileName); 
            // getDeviceCAndSTempleteForXML just above sets DeviceClassTID, so this register-map
            // lookup has to follow it; the map in turn sets the byte widths that the buffers and
            // counts below depend on.
            this.getDeviceAddrForXML(WSDeviceContral.DeviceAddrXMLFileName);
            this.getDeviceModelForXML(WSDeviceContral.DeviceModelXMLFileName);
            // Loads shortcut addresses once; a later initialization keeps the list already read.
            if (this.WsShortCutKeyList.mShortCutKeyList.Count == 0 &&this.ShortCutKeyTID!="")
            {
                this.WsShortCutKeyList.getShortCutKeyAddrFromXml(this.ShortCutKeyTID, WSDeviceContral.ShortCutXMLFileName);
            }
            //Each device's memeberbytes differs, need to months to set up after the address
            
            this.AllocateDeviceBuff();
            // Register count for one poll, e.g. (2+2+4)/2 = 4; integer division drops any odd
            // byte.
            this.VCPDataCount = (ushort)((this.VoltageBytes + this.CurrentBytes + this.PowerBytes) / this.byteLength);
            this.OCPDataCount = (ushort)((this.ProtectVolBytes + this.ProtectCurBytes + this.ProtectPowBytes) / this.byteLength);
            // Must follow the count updates and AllocateDeviceBuff, since it writes into the newly
            // sized buffers and uses these counts.
            this.ResetSendCommandData();
            if (this.EnableProtect)
            {
                // Its result is not checked; a failed read leaves rOVPVoltage and the others at
                // their earlier values and the method still ends in Initialized.
                this.getDeviceOVP_OCP_OPP();
            }
            this.WSDeviceStat = DeviceStat.Initialized;
        }
        //Read the Device's information
        //ClassID
        public DeviceCtlStat getDeviceClassID()
        {
            // Each register byte becomes one character, high byte first; bytes 0x41 and 0x42 give
            // the ID "AB".
            if (ReadRegister(this.ClassDetialAddr) == DeviceCtlStat.Success)
            {
                byte ClassIDh = ReadSRegRecviByte[this.RBuffHeadLength];
                byte ClassIDl = ReadSRegRecviByte[this.RBuffHeadLength + 1];
                this.rClassID = ((char)ClassIDh).ToString() + ((char)ClassIDl).ToString();
                return DeviceCtlStat.Success;
            }
            else
            {
                return DeviceCtlStat.DeviceReadError;
            }
        }

        //ModelID
        public DeviceCtlStat getDeviceModelID()
        {
            if ((ReadRegister(this.ModelAddr) == DeviceCtlStat.Success))
            {
                // Kept as the decimal text of the value bytesToUint16 returns, which is the form
                // the ModelID attribute lookup compares.
                ushort modelID = ByteToInt.bytesToUint16(ReadSRegRecviByte, this.RBuffHeadLength);
                this.rModelID = modelID.ToString();
                return DeviceCtlStat.Success;
            }
            else
            {
                return DeviceCtlStat.DeviceReadError;
            }
        }

        // The length of data Decimal  len point input,output current power
        public DeviceCtlStat getDeviceDecimal()
        {
            // The register's first data byte counts voltage decimals; its second byte packs
            // current decimals in bits 4 to 7 and power decimals in bits 0 to 3. Each count n
            // becomes a multiplier of 10 to the n.
            if ((ReadRegister(this.DecimalsAddr) == DeviceCtlStat.Success))
            {
                // E.g. a count of 2 gives VolMultTen 100, so a raw 1234 later reads as 12.34 V;
                // counts above 9 wrap past int's range without any error.
                byte dot_len = ReadSRegRecviByte[this.RBuffHeadLength];
                byte dot_lv;
                int result = 1;
                for (dot_lv = 0; dot_lv < dot_len; dot_lv++)
                {
                    result = result * 10;
                }
                this.VolMultTen = result;
                // E.g. 0x32 gives 3 current decimals, CurrMultTen 1000, and 2 power decimals,
                // PowMultTen 100; a nibble of 0 gives multiplier 1.
                byte dot_data = ReadSRegRecviByte[this.RBuffHeadLength + 1];

                //Byte 5 data: output current and power decimal point Bit4-7 - current Bit0-3 - power
                byte Current_len = (byte)((dot_data & 0xF0) >> 4);
                result = 1;
                byte i;
                for (i = 0; i < Current_len; i++)
                {
                    result = result * 10;
                }
                this.CurrMultTen = result;
                byte Power_len = (byte)(dot_data & 0x0F);
                result = 1;
                for (byte j = 0; j < Power_len; j++)
                {
                    result = result * 10;
                }
                this.PowMultTen = result;
                return DeviceCtlStat.Success;
            }
            else
            {
                return DeviceCtlStat.DeviceReadError;
            }
        }
        /// <summary>
        /// receieve  the shortcutkey data 
       /// </summary>
        /// <returns></returns>
        public DeviceCtlStat getShortKeyValueFromDeivce()
        {
            // Reads four fields per shortcut key, voltage, current, time span and enable, each in
            // its own request, and stores them straight into the list entries. The first failed
            // read returns DeviceReadError, leaving earlier keys and fields updated and later ones
            // unchanged; an empty list returns Success without any traffic.
            UInt32 IsEnable;
            foreach (ShortCutKey tdata in this.WsShortCutKeyList.mShortCutKeyList)
            {
                // The register count is the field width divided by byteLength, so a 4-byte field
                // asks for 2 registers.
                if ((this.ReadShortCutKeyRegister(tdata.VoltageAddr,ReadSCKVolRecviByte,(ushort)(WsShortCutKeyList.VoltageBytes/byteLength)) == DeviceCtlStat.Success))
                {
                    if (WsShortCutKeyList.VoltageBytes == DataBitLenth.DataBit16)
                    {
                        // Scaled with the device multipliers from getDeviceDecimal, so shortcut
                        // values share the units of the live readings.
                        tdata.VoltageValue = (float)ByteToInt.bytesToUint16(ReadSCKVolRecviByte, this.RBuffHeadLength) / this.VolMultTen;
                    }
                    else
                    {
                        tdata.VoltageValue = (float)ByteToInt.bytesToUint32(ReadSCKVolRecviByte, this.RBuffHeadLength) / this.VolMultTen;
                    
                    }
                    
                }
                else
                {
                    return DeviceCtlStat.DeviceReadError;
                }
                if ((this.ReadShortCutKeyRegister(tdata.CurrentAddr, ReadSCKCurrRecviByte, (ushort)(WsShortCutKeyList.CurrentBytes / byteLength)) == DeviceCtlStat.Success))
                {
                    if (WsShortCutKeyList.CurrentBytes == DataBitLenth.DataBit16)
                    {
                        tdata.CurrentValue = (float)ByteToInt.bytesToUint16(ReadSCKCurrRecviByte, this.RBuffHeadLength) / this.CurrMultTen;
                    }
                    else
                    {
                        tdata.CurrentValue = (float)ByteToInt.bytesToUint32(ReadSCKCurrRecviByte, this.RBuffHeadLength)/ this.CurrMultTen;
                    }
                }
                else
                {
                    return DeviceCtlStat.DeviceReadError;
                }
                if ((this.ReadShortCutKeyRegister(tdata.TimeSpanAddr, ReadSCKSpanTimeRecviByte, (ushort)(WsShortCutKeyList.TimeSpanBytes / byteLength)) == DeviceCtlStat.Success))
                {
                    if (WsShortCutKeyList.TimeSpanBytes == DataBitLenth.DataBit16)
                    {
                        // The time span is stored raw, with no scaling.
                        tdata.TimeSpanValue = ByteToInt.bytesToUint16(ReadSCKSpanTimeRecviByte, this.RBuffHeadLength);
                    }
                    else
                    {
                        tdata.TimeSpanValue = ByteToInt.bytesToUint32(ReadSCKSpanTimeRecviByte, this.RBuffHeadLength);     
                    }
                }
                else
                {
                    return DeviceCtlStat.DeviceReadError;
                }
                if (this.ReadShortCutKeyRegister(tdata.EnableAddr, ReadSCKSpanEnableBytes, (ushort)(WsShortCutKeyList.EnableBytes / byteLength)) == DeviceCtlStat.Success)
                {
                    IsEnable = 0;
                    if (WsShortCutKeyList.EnableBytes == DataBitLenth.DataBit16)
                    {
                        IsEnable = ByteToInt.bytesToUint16(ReadSCKSpanEnableBytes, this.RBuffHeadLength);
                    }
                    else
                    {
                        IsEnable = ByteToInt.bytesToUint32(ReadSCKSpanEnableBytes, this.RBuffHeadLength);
                    }
                    // Any non-zero value counts as enabled.
                    if (IsEnable == 0)
                    {
                        tdata.EnableValue = false;
                    }
                    else
                    {
                        tdata.EnableValue = true;
                    }
                }
                else { return DeviceCtlStat.DeviceReadError; }
            }
            return DeviceCtlStat.Success;

        }
        public string getMName()
        {
            return this.WsModbusComInfo.WSname;
        }
        public string getPortName()
        {
            return this.WsModbusComInfo.PortName;
        }

        /// <summary>
        /// Replacing the port here replaces it inside the MutexSerialPort object, so every holder
        /// of that same object sees the new port.
        /// </summary>
        public SerialPort TSerialPort
        {
            get { return this.WsComMutex.sMutexPort; }
            set { this.WsComMutex.sMutexPort= value; }
        }

        /// <summary>
        /// The setter rebuilds the polling requests so the next poll goes to the new address; it
        /// changes only the program's setting, while setDeviceAddress is what changes the device.
        /// </summary>
        public byte Maddress
        {
            get { return WsModbusComInfo.HostAddress; }
            set { WsModbusComInfo.HostAddress = value;
            ResetSendCommandData();
            }
        }
        /// <summary>
        /// E.g. SampRate 200 and DelayTime 50 give a 100 ms sleep; DelayTime 150 would give -100,
        /// which is raised to 1.
        /// </summary>
        public int WSampRate
        {
            
            get { return WsModbusComInfo.SampRate; }
            set
            {
                WsModbusComInfo.SampRate = value;
                this.sampRateSleepTime = WsModbusComInfo.SampRate - 2 * WsModbusComInfo.DelayTime;
                if (this.sampRateSleepTime < 0) { this.sampRateSleepTime = 1; }
            }
        }
        /// <summary>
        /// DelayTime is also the pause before each request and the step of every reply-polling
        /// loop, so changing it changes both the reply-wait granularity and the sleep after a poll.
        /// </summary>
        public int DelayWriteMs
        {
            get { return WsModbusComInfo.DelayTime; }
            set
            {
                WsModbusComInfo.DelayTime = value;
                this.sampRateSleepTime = WsModbusComInfo.SampRate - 2 * WsModbusComInfo.DelayTime;
                if (this.sampRateSleepTime < 0) { this.sampRateSleepTime = 1; }
            }
        }

        /// <summary>
        /// Exposes the shared counter; GetVCPData's frame checks go through this property while the
        /// retry loops use the field.
        /// </summary>
        public int ErrorCount
        {
            get { return this.errorCount; }
            set { this.errorCount = value; }
        }
        /// <summary>
        /// Raising it lengthens every retry loop and delays the port reopen in GetVCPData.
        /// </summary>
        public int MaxErrorCount
        {
            get { return this.maxErrorCount; }
            set { this.maxErrorCount = value; }
        }
        /// <summary>
        /// Static, so setting IFWriteLog through any instance sets it for all instances.
        /// </summary>
        private static bool iFWriteLog = true;
        public bool IFWriteLog
        {
            set { iFWriteLog = value; }
        }

        public string PortName
        {
            get { return WsModbusComInfo.PortName; }
            set { WsModbusComInfo.PortName = value; }
        }

        public bool TTStop
        {
            get { return this.tstop; }
            set { this.tstop = value; }
        }
        /// <summary>
        /// Compare the portions of the two byte stream,as long as specified 
        /// in the  ArrayLength bytes are all same, that is agreed 
        /// </summary>
        /// <param name="oneArray">送数据帧</param>
        /// <param name="secArray">Accept the data frame</param>
        /// <param name="ArrayLength">Appointed  check digit</param>
        /// <returns>Compare the results</returns>
        private bool CompareArrayByLeng(byte[] oneArray,byte[] secArray,int ArrayLength)
        {
            // Compares the first ArrayLength bytes; both arrays must be at least that long or
            // indexing throws. The write helpers use it to check that the device echoed the
            // request byte for byte, CRC included.
            for (int i = 0; i < ArrayLength; i++)
            {
                if (oneArray[i] != secArray[i]) { return false; }
            }
            return true;
        }


        /// <summary>
        /// Reads one register at begAddr into ReadSRegRecviByte. Success resets errorCount to 0 and
        /// each timeout adds one, so several failing calls in a row share one retry budget.
        /// </summary>
        private DeviceCtlStat ReadRegister(UInt16 begAddr)
        {
            this.ReadSRegCommand[0] = this.WsModbusComInfo.HostAddress;
            this.ReadSRegCommand[1] = 3;
            this.ReadSRegCommand[2] = getaddreHbyte(begAddr);
            this.ReadSRegCommand[3] = getaddreLbyte(begAddr);
            this.ReadSRegCommand[4] = getaddreHbyte(OneRegsiterLen);
            this.ReadSRegCommand[5] = getaddreLbyte(OneRegsiterLen);
            this.AddCRCToArrayLast(this.ReadSRegCommand);
            bool rcsucceed = false;
            // If errorCount already exceeds maxErrorCount this loop never runs and the call
            // returns DeviceReadError without sending.
            while ((!rcsucceed) && this.errorCount <= this.maxErrorCount)
            {
                this.WsComMutex.WaitOne();
                try
                {
                    // The DelayTime pause before writing leaves a gap after whatever exchange held
                    // the lock before.
                    Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    this.WsComMutex.sMutexPort.Write(this.ReadSRegCommand, 0, this.ReadSRegCommand.Length);
                    // Polls every DelayTime ms for about ReadTimeOut ms until the full reply
                    // length is buffered; e.g. 500 and 50 give 11 checks at 0, 50, ..., 500. With
                    // DelayTime 0, i never advances and the loop ends only when the reply arrives.
                    for (int i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        // Bytes are read only once the whole reply is waiting, so a short reply is
                        // never taken.
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.ReadSRegRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.ReadSRegRecviByte, 0, this.ReadSRegRecviByte.Length);
                            rcsucceed = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    this.rcDatetime = System.DateTime.Now;
                }
                catch
                {
                    // A closed port or a write timeout throws: the mutex is given back before
                    // the exception goes on to the caller.
                    this.WsComMutex.ReleaseMutex();
                    throw;
                }
                if (!rcsucceed)
                {
                    // A partial or late reply is discarded so it cannot be read as the start of
                    // the next answer.
                    this.WsComMutex.sMutexPort.DiscardInBuffer();
                    this.errorCount++;
                }
                else
                {
                    // On success the lock is released here and the loop left, so the release below
                    // runs only after a failed try.
                    this.WsComMutex.ReleaseMutex();
                    this.errorCount = 0;
                    break;

                }
                this.WsComMutex.ReleaseMutex();


            }
            if (rcsucceed) { return DeviceCtlStat.Success; }
            else { return DeviceCtlStat.DeviceReadError; }
        }

        /// <summary>
        /// Same retry and locking as the one-register overload, but it sends a request the caller
        /// built and reads exactly rReadCount bytes into rReadData; callers check the header and
        /// CRC themselves.
        /// </summary>
        private DeviceCtlStat ReadRegister(byte[] rSendCommand,byte[] rReadData,int rReadCount)
        {
            bool rcsucceed = false;
            while ((!rcsucceed) && this.errorCount <= this.maxErrorCount)
            {
                this.WsComMutex.WaitOne();
                try
                {
                    Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    this.WsComMutex.sMutexPort.Write(rSendCommand, 0, rSendCommand.Length);
                    for (int i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= rReadCount)
                        {
                            this.WsComMutex.sMutexPort.Read(rReadData, 0, rReadCount);
                            rcsucceed = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                }
                catch
                {
                    // As in the one-register read, the mutex is given back first.
                    this.WsComMutex.ReleaseMutex();
                    throw;
                }
                this.rcDatetime = System.DateTime.Now;
                if (!rcsucceed)
                {
                    this.WsComMutex.sMutexPort.DiscardInBuffer();
                    this.errorCount++;
                }
                else
                {
                    this.WsComMutex.ReleaseMutex();
                    this.errorCount = 0;
                    break;

                }
                this.WsComMutex.ReleaseMutex();

            }
            if (rcsucceed) { return DeviceCtlStat.Success; }
            else { return DeviceCtlStat.DeviceReadError; }
        }



        //写一个寄存器
        private DeviceCtlStat WriteRegister(UInt16 beginAddrs, UInt16 wData)
        {
            // Writes one 16-bit value with function 6 and checks that the reply is an exact echo
            // of the request. With BitConverter on a little-endian host index 1 holds the high
            // byte, so 0x1234 is sent as 0x12 then 0x34.
            byte[] wregisterbyte = BitConverter.GetBytes(beginAddrs);
            byte[] wWdatabyte = BitConverter.GetBytes(wData);
            this.WriteSRegCommand[0] = this.WsModbusComInfo.HostAddress;
            this.WriteSRegCommand[1] = 6;
            this.WriteSRegCommand[2] = wregisterbyte[1];   //The data arrive high later while MCU might using little endian
            this.WriteSRegCommand[3] = wregisterbyte[0];
            this.WriteSRegCommand[4] = wWdatabyte[1];//The data arrive high later while MCU might using little endian
            this.WriteSRegCommand[5] = wWdatabyte[0];
            this.AddCRCToArrayLast(this.WriteSRegCommand);
            try
            {
                bool sendSucess = false;
                int i = 0;
                bool checkCRCPass = false;
                // The loop repeats only while no reply has arrived; once one has, sendSucess stays
                // true, so a reply that differs from the request ends the loop and the call
                // returns DeviceWriteError without resending.
                while ((!sendSucess) && this.errorCount <= this.maxErrorCount)
                {
                    // Unlike the read helpers, there is no DelayTime pause before this write.
                    this.WsComMutex.WaitOne();
                    this.WsComMutex.sMutexPort.Write(this.WriteSRegCommand, 0, this.WriteSRegCommand.Length);
                    WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                    for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteSRegRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WriteSRegRecviByte.Length);
                            sendSucess = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    if (!sendSucess)
                    {
                        // After a timeout, whatever partial reply is buffered is read out,
                        // clearing the input before the retry.
                        this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                        this.errorCount++;
                        this.WsComMutex.ReleaseMutex();
                        continue;
                    }
                    else
                    {
                        rcDatetime = System.DateTime.Now;
                        WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "Receiving success ");
                        checkCRCPass = this.CompareArrayByLeng(this.WriteSRegCommand, this.WriteSRegRecviByte, this.WriteSRegCommand.Length);
                        if (checkCRCPass)
                        {
                            WriteComWsLog.WriteWslogs(" Correct: " + System.BitConverter.ToString(this.WriteSRegRecviByte));
                            // The log line shows the latest readings, not the value just written.
                            WriteComWsLog.WriteWslogs("  Voltage：" + this.rVoltage.ToString() + "  Current:" + this.rCurrent.ToString() + " Power：" + this.rPower.ToString());
                            this.errorCount = 0;
                            WriteComWsLog.WriteWslogs("Written register release lock ");
                            this.WsComMutex.ReleaseMutex();
                            break;
                        }
                        else
                        {
                            WriteComWsLog.WriteWslogs(" Error: " + System.BitConverter.ToString(this.WriteSRegRecviByte));
                            WriteComWsLog.WriteWslogs(" The data sent is：" + System.BitConverter.ToString(this.WriteSRegCommand));
                            this.errorCount++;
                            WriteComWsLog.WriteWslogs("Written register release lock ");
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        } 
                    }

                }
                // checkCRCPass is true only when the last reply matched, which is the only route
                // to Success.
                if (!checkCRCPass) { return DeviceCtlStat.DeviceWriteError; }
                else { return DeviceCtlStat.Success; };
            }
            catch (Exception ex)
            {
                // An exception thrown after WaitOne lands here; the lock is released, the error
                // counted and DeviceWriteError returned, so callers see no exception.
                WriteComWsLog.WriteWslogs("Written register release lock ");
                this.WsComMutex.ReleaseMutex();
                this.errorCount++;
                WriteComWsLog.WriteWslogs("Receiving timeout,please check the device is normal operation or not!info:" + ex.Message);
                return DeviceCtlStat.DeviceWriteError ;
            }

        }
        /// <summary>
        /// Writes a 32-bit value as two function-6 writes: the high 16 bits to beginAddrs, then,
        /// after a DelayTime pause under the same lock, the low 16 bits to beginAddrs + 1. E.g.
        /// 0x00012345 sends 0x0001 then 0x2345.
        /// </summary>
        private DeviceCtlStat WriteRegister(UInt16 beginAddrs, UInt32 wData)
        {
            byte[] wregisterbytel = BitConverter.GetBytes(beginAddrs);
            byte[] wregisterbyteh = BitConverter.GetBytes(beginAddrs + 1);
            byte[] wWdatabyte = BitConverter.GetBytes(wData);
            this.WriteSRegCommand[0] = this.WsModbusComInfo.HostAddress;
            this.WriteSRegCommand[1] = 6;
            this.WriteSRegCommand[2] = wregisterbytel[1];   //The data arrive high later while MCU might using little endian
            this.WriteSRegCommand[3] = wregisterbytel[0];
            this.WriteSRegCommand[4] = wWdatabyte[3];//The data arrive high later while MCU might using little endian
            this.WriteSRegCommand[5] = wWdatabyte[2];
            this.AddCRCToArrayLast(this.WriteSRegCommand);
            try
            {
                bool sendSucess = false;
                int i = 0;
                bool checkCRCPass = false;
                while ((!sendSucess) && this.errorCount <= this.maxErrorCount)
                {
                    this.WsComMutex.WaitOne();
                    this.WsComMutex.sMutexPort.Write(this.WriteSRegCommand, 0, this.WriteSRegCommand.Length);
                    WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                    for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteSRegRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WriteSRegRecviByte.Length);
                            sendSucess = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    if (!sendSucess)
                    {
                        this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                        this.errorCount++;
                        this.WsComMutex.ReleaseMutex();
                        continue;
                    }
                    else
                    {
                        // A mismatch on the first half continues with sendSucess already true, so
                        // the loop ends, the second half is never sent and the call returns
                        // DeviceWriteError.
                        checkCRCPass = this.CompareArrayByLeng(this.WriteSRegCommand, this.WriteSRegRecviByte, this.WriteSRegRecviByte.Length);
                        if (checkCRCPass)
                        {
                            this.errorCount = 0;
                        }
                        else
                        {
                            this.errorCount++;
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        }
                        // The lock stays held from the first write through the second reply, so no
                        // other exchange can come between the two halves.
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);

                        this.WriteSRegCommand[0] = this.WsModbusComInfo.HostAddress;
                        this.WriteSRegCommand[1] = 6;
                        this.WriteSRegCommand[2] = wregisterbyteh[1];   //The data arrive high later while MCU might using little endian
                        this.WriteSRegCommand[3] = wregisterbyteh[0];
                        this.WriteSRegCommand[4] = wWdatabyte[1];//The data arrive high later while MCU might using little endian
                        this.WriteSRegCommand[5] = wWdatabyte[0];
                        this.AddCRCToArrayLast(this.WriteSRegCommand);
                        checkCRCPass = false;
                        this.WsComMutex.sMutexPort.Write(this.WriteSRegCommand, 0, this.WriteSRegCommand.Length);
                        WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                        for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                        {
                            if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteSRegRecviByte.Length)
                            {
                                this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WriteSRegRecviByte.Length);
                                sendSucess = true;
                                break;
                            }
                            Thread.Sleep(this.WsModbusComInfo.DelayTime);
                        }
                        // If the second reply does not arrive, the loop still ends because
                        // sendSucess is true from the first half; the first half stays written on
                        // the device.
                        if (!sendSucess)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteSRegRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                            this.errorCount++;
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        }
                        else
                        {
                            checkCRCPass = this.CompareArrayByLeng(this.WriteSRegCommand, this.WriteSRegRecviByte, this.WriteSRegRecviByte.Length);
                            if (checkCRCPass)
                            {
                                this.errorCount = 0;
                                this.WsComMutex.ReleaseMutex();
                                break;
                            }
                            else
                            {
                                this.errorCount++;
                                this.WsComMutex.ReleaseMutex();
                                continue;
                            }
                        }
                    }

                }
                if (!checkCRCPass) { return DeviceCtlStat.DeviceWriteError; }
                else { return DeviceCtlStat.Success; }
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("Written register release lock ");
                this.WsComMutex.ReleaseMutex();
                this.errorCount++;
                WriteComWsLog.WriteWslogs("Receiving timeout,please check the device is normal operation or not!info:" + ex.Message);
                return DeviceCtlStat.DeviceWriteError ;
            }
        }

        /// <summary>
        /// Same exchange as the 16-bit WriteRegister, built in WriteControlCommand and read into
        /// WriteControlRecviByte; only SetControlData calls it, and it does not look at the
        /// returned status.
        /// </summary>
        private DeviceCtlStat WriteAutoControlRegister(UInt16 beginAddrs, UInt16 wData)
        {
            byte[] wregisterbyte = BitConverter.GetBytes(beginAddrs);
            byte[] wWdatabyte = BitConverter.GetBytes(wData);
            this.WriteControlCommand[0] = this.WsModbusComInfo.HostAddress;
            this.WriteControlCommand[1] = 6;
            this.WriteControlCommand[2] = wregisterbyte[1];   //The data arrive high later while MCU might using little endian
            this.WriteControlCommand[3] = wregisterbyte[0];
            this.WriteControlCommand[4] = wWdatabyte[1];//The data arrive high later while MCU might using little endian
            this.WriteControlCommand[5] = wWdatabyte[0];
            this.AddCRCToArrayLast(this.WriteControlCommand);
            try
            {
                bool sendSucess = false;
                int i = 0;
                bool checkCRCPass = false;
                while ((!sendSucess) && this.errorCount <= this.maxErrorCount)
                {
                    this.WsComMutex.WaitOne();
                    this.WsComMutex.sMutexPort.Write(this.WriteControlCommand, 0, this.WriteControlCommand.Length);
                    WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                    for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteControlRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WriteControlRecviByte.Length);
                            sendSucess = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    if (!sendSucess)
                    {
                        this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                        this.errorCount++;
                        this.WsComMutex.ReleaseMutex();
                        continue;
                    }
                    else
                    {
                        rcDatetime = System.DateTime.Now;
                        WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "Receiving success ");
                        checkCRCPass = this.CompareArrayByLeng(this.WriteControlCommand, this.WriteControlRecviByte, this.WriteControlCommand.Length);
                        if (checkCRCPass)
                        {

                            this.errorCount = 0;
                            this.WsComMutex.ReleaseMutex();
                            break;
                        }
                        else
                        {

                            WriteComWsLog.WriteWslogs(" Error: " + System.BitConverter.ToString(this.WriteControlRecviByte));
                            WriteComWsLog.WriteWslogs(" The data sent is：" + System.BitConverter.ToString(this.WriteControlCommand));
                            this.errorCount++;
                            WriteComWsLog.WriteWslogs("Written register release lock ");
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        }
                    }

                }
                if (!checkCRCPass) { return DeviceCtlStat.DeviceWriteError; }
                else { return DeviceCtlStat.Success; };
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("Written register release lock ");
                this.WsComMutex.ReleaseMutex();
                this.errorCount++;
                WriteComWsLog.WriteWslogs("Receiving timeout,please check the device is normal operation or not!info:" + ex.Message);
                return DeviceCtlStat.DeviceWriteError;
            }
        }
        /// <summary>
        /// 32-bit variant with the same two half-writes as WriteRegister(UInt16, UInt32), on the
        /// auto-control buffers.
        /// </summary>
        private DeviceCtlStat WriteAutoControlRegister(UInt16 beginAddrs, UInt32 wData)
        {
            byte[] wregisterbytel = BitConverter.GetBytes(beginAddrs);
            byte[] wregisterbyteh = BitConverter.GetBytes(beginAddrs + 1);
            byte[] wWdatabyte = BitConverter.GetBytes(wData);
            this.WriteControlCommand[0] = this.WsModbusComInfo.HostAddress;
            this.WriteControlCommand[1] = 6;
            this.WriteControlCommand[2] = wregisterbytel[1];   //The data arrive high later while MCU might using little endian
            this.WriteControlCommand[3] = wregisterbytel[0];
            this.WriteControlCommand[4] = wWdatabyte[3];//The data arrive high later while MCU might using little endian
            this.WriteControlCommand[5] = wWdatabyte[2];
            this.AddCRCToArrayLast(this.WriteControlCommand);
            try
            {
                bool sendSucess = false;
                int i = 0;
                bool checkCRCPass = false;
                while ((!sendSucess) && this.errorCount <= this.maxErrorCount)
                {
                    this.WsComMutex.WaitOne();
                    this.WsComMutex.sMutexPort.Write(this.WriteControlCommand, 0, this.WriteControlCommand.Length);
                    WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                    for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteControlRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WriteControlRecviByte.Length);
                            sendSucess = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    if (!sendSucess)
                    {
                        this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                        this.errorCount++;
                        this.WsComMutex.ReleaseMutex();
                        continue;
                    }
                    else
                    {
                        checkCRCPass = this.CompareArrayByLeng(this.WriteControlCommand, this.WriteControlRecviByte, this.WriteControlRecviByte.Length);
                        if (checkCRCPass)
                        {
                            this.errorCount = 0;
                        }
                        else
                        {
                            this.errorCount++;
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        } 
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);

                        this.WriteControlCommand[0] = this.WsModbusComInfo.HostAddress;
                        this.WriteControlCommand[1] = 6;
                        this.WriteControlCommand[2] = wregisterbyteh[1];   //The data arrive high later while MCU might using little endian
                        this.WriteControlCommand[3] = wregisterbyteh[0];
                        this.WriteControlCommand[4] = wWdatabyte[1];//The data arrive high later while MCU might using little endian
                        this.WriteControlCommand[5] = wWdatabyte[0];
                        this.AddCRCToArrayLast(this.WriteControlCommand);
                        checkCRCPass = false;
                        this.WsComMutex.sMutexPort.Write(this.WriteControlCommand, 0, this.WriteControlCommand.Length);
                        WriteComWsLog.WriteWslogs(WsModbusComInfo.WSname + "start to receive the data");
                        for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                        {
                            if (this.WsComMutex.sMutexPort.BytesToRead >= this.WriteControlRecviByte.Length)
                            {
                                this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WriteControlRecviByte.Length);
                                sendSucess = true;
                                break;
                            }
                            Thread.Sleep(this.WsModbusComInfo.DelayTime);
                        }
                        if (!sendSucess)
                        {
                            this.WsComMutex.sMutexPort.Read(this.WriteControlRecviByte, 0, this.WsComMutex.sMutexPort.BytesToRead);
                            this.errorCount++;
                            this.WsComMutex.ReleaseMutex();
                            continue;
                        }
                        else
                        {
                            checkCRCPass = this.CompareArrayByLeng(this.WriteControlCommand, this.WriteControlRecviByte, this.WriteControlRecviByte.Length);
                            if (checkCRCPass)
                            {
                                this.errorCount = 0;
                                this.WsComMutex.ReleaseMutex();
                                break;
                            }
                            else
                            {
                                this.errorCount++;
                                this.WsComMutex.ReleaseMutex();
                                continue;
                            }
                        }
                    }

                }
                if (!checkCRCPass) { return DeviceCtlStat.DeviceWriteError; }
                else { return DeviceCtlStat.Success; }
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("Written register release lock ");
                this.WsComMutex.ReleaseMutex();
                this.errorCount++;
                WriteComWsLog.WriteWslogs("Receiving timeout,please check the device is normal operation or not!info:" + ex.Message);
                return DeviceCtlStat.DeviceWriteError;
            }
        }

        /// <summary>
        /// Polling loop of ReadSerialThread: each pass sends GetVCPSendCommand, waits for the whole
        /// reply, checks function code and CRC, decodes the readings and hands them to
        /// WSDatabaseContol, then sleeps sampRateSleepTime. It ends when tstop is set or when
        /// reopening the port after a timeout or a CRC error throws.
        /// </summary>
        private void GetVCPData()
        {
            while (!this.tstop)
            {
                              
                bool rcVCPsucceed;
                int i;
                try
                {
                    this.WsComMutex.WaitOne();
                    // The lock is held from here until the reply is in, so no other exchange's
                    // bytes can mix into this reply.
                    Thread.Sleep(WsModbusComInfo.DelayTime);
                    this.WsComMutex.sMutexPort.Write(this.GetVCPSendCommand, 0, this.GetVCPSendCommand.Length);
                    rcVCPsucceed = false;
                    for (i = 0; i <= this.WsModbusComInfo.ReadTimeOut; i = i + this.WsModbusComInfo.DelayTime)
                    {
                        if (this.WsComMutex.sMutexPort.BytesToRead >= this.GetVCPRecviByte.Length)
                        {
                            this.WsComMutex.sMutexPort.Read(this.GetVCPRecviByte, 0, this.GetVCPRecviByte.Length);
                            rcVCPsucceed = true;
                            break;
                        }
                        Thread.Sleep(this.WsModbusComInfo.DelayTime);
                    }
                    if (!rcVCPsucceed)
                    {
                        // No whole reply in time: the partial one is drained, and the catch below
                        // counts the error, so the previous frame is not stored again.
                        this.WsComMutex.sMutexPort.DiscardInBuffer();
                        throw new TimeoutException("no reply within " + this.WsModbusComInfo.ReadTimeOut + " ms");
                    }
                    this.rcDatetime = System.DateTime.Now;
                    WsComMutex.ReleaseMutex();
                    // Reaching here means a whole reply arrived; a bad frame is counted by the
                    // header and CRC checks below.
                    errorCount = 0;
                }
                catch (Exception ex)
                {
                    // Reached for a timeout or any port exception; the lock is released first.
                    this.WsComMutex.ReleaseMutex();
                    this.errorCount++;
                    WriteComWsLog.WriteWslogs("Receiving timeout,please check the device is normal operation or not!info:" + ex.Message);
                    // The threshold here is >=, so with maxErrorCount 5 and a counter at 0 the
                    // fifth failure in a row closes the port, waits ReadTimeOut ms and opens it
                    // again.
                    if (this.errorCount >= this.maxErrorCount)
                    {
                        WriteComWsLog.WriteWslogs("  Open the port again.....");
                        try
                        {
                            this.WsComMutex.WaitOne();
                            if (this.WsComMutex.sMutexPort.IsOpen)
                            {
                                this.WsComMutex.sMutexPort.Close();
                                Thread.Sleep(this.WsModbusComInfo.ReadTimeOut);
                            }
                            this.WsComMutex.sMutexPort.Open();
                            Thread.Sleep(500);
                            this.WsComMutex.ReleaseMutex();
                            WriteComWsLog.WriteWslogs("Open the port again successed。。。。");
                        }
                        catch (Exception ex1) { this.WsComMutex.ReleaseMutex(); WriteComWsLog.WriteWslogs("Error:open com fail! The com restart fail,please check line connecting...." + ex1); break; }

                    }
                    // Skips the frame checks and the sample sleep, so the next request goes out
                    // right away.
                    continue;
                }

                // Byte 1 is the function code echoed by the device; a Modbus exception reply sets
                // its high bit, so anything but 3 is handled as an error frame.
                byte header1 = this.GetVCPRecviByte[1];
                if (header1 == 3)
                {
                    // The received CRC is read as one 16-bit number from the last two bytes and
                    // compared with the value CRC16Calc returns for the rest of the frame.
                    UInt16 rcSum = ByteToInt.bytesToUint16(this.GetVCPRecviByte, this.GetVCPRecviByte.Length - this.CRCLength);
                    UInt16 cSum = ModbusCRC.CRC16Calc(this.GetVCPRecviByte, this.GetVCPRecviByte.Length - this.CRCLength);
                    if (rcSum == cSum)
                    {
                        this.ErrorCount = 0;
                        UInt32 tempVoltage = 0;
                        UInt32 tempCurrent = 0;
                        UInt32 tempPower = 0;
                        // Each width decides whether two or four bytes are read, and each offset
                        // adds the earlier widths: with 2/2/4, current starts at 3+2 = 5 and power
                        // at 3+2+2 = 7. A width that is neither setting leaves that value at 0.
                        if (this.VoltageBytes == DataBitLenth.DataBit16)
                        {
                            tempVoltage = ByteToInt.bytesToUint16(this.GetVCPRecviByte, RBuffHeadLength);
                        }
                        else if (this.VoltageBytes == DataBitLenth.DataBit32)
                        {
                            tempVoltage = ByteToInt.bytesToUint32(this.GetVCPRecviByte, RBuffHeadLength);
                        }
                        if (this.CurrentBytes == DataBitLenth.DataBit16)
                        {
                            tempCurrent = ByteToInt.bytesToUint16(this.GetVCPRecviByte, RBuffHeadLength + this.VoltageBytes);
                        }
                        else if (this.CurrentBytes == DataBitLenth.DataBit32)
                        {
                            tempCurrent = ByteToInt.bytesToUint32(this.GetVCPRecviByte, RBuffHeadLength + this.VoltageBytes);

                        }
                        if (this.PowerBytes == DataBitLenth.DataBit16)
                        {
                            tempPower = ByteToInt.bytesToUint16(this.GetVCPRecviByte, RBuffHeadLength + this.VoltageBytes + this.CurrentBytes);
                        }
                        else if (this.PowerBytes == DataBitLenth.DataBit32)
                        {
                            tempPower = ByteToInt.bytesToUint32(this.GetVCPRecviByte, RBuffHeadLength + this.VoltageBytes + this.CurrentBytes);

                        }
                        this.ifGetDeviceData = true;//when WS triggered ,the flag should be the true
                        // With recordChangeValue set, a sample equal in all three raw values to
                        // the last stored one is neither scaled nor written, so only changes reach
                        // the database; otherwise every valid sample is written.
                        if (WsModbusComInfo.recordChangeValue)
                        {
                            if (!(tempVoltage == this.rUVoltage && tempCurrent == this.rUCurrent && tempPower == this.rUPower))
                            {
                                this.rUVoltage = tempVoltage;
                                this.rUCurrent = tempCurrent;
                                this.rUPower = tempPower;
                                this.rVoltage = (float)tempVoltage / this.VolMultTen;
                                this.rCurrent = (float)tempCurrent / this.CurrMultTen;
                                this.rPower = (float)tempPower / this.PowMultTen;
                                WSDatabaseContol.WriteSQLWSCollect(WsModbusComInfo.WSname , this.rVoltage, this.rCurrent, this.rPower, this.rcDatetime, WsModbusComInfo.PortName, WsModbusComInfo.HostAddress);
                            }
                        }else
                        {
                            this.rVoltage = (float)tempVoltage / this.VolMultTen;
                            this.rCurrent = (float)tempCurrent / this.CurrMultTen;
                            this.rPower = (float)tempPower / this.PowMultTen;
                            WSDatabaseContol.WriteSQLWSCollect(WsModbusComInfo.WSname , this.rVoltage, this.rCurrent, this.rPower, this.rcDatetime, WsModbusComInfo.PortName, WsModbusComInfo.HostAddress);
                        }
                       


                    }
                    else
                    {
                        this.ErrorCount = this.ErrorCount + 1;
                        WriteComWsLog.WriteWslogs(" CRC Error " + System.BitConverter.ToString(this.GetVCPRecviByte));
                        // After a bad CRC the line is left idle for ReadTimeOut ms under the lock,
                        // then both buffers are cleared, so stray bytes from this or a late reply
                        // are not read as the next frame.
                        this.WsComMutex.WaitOne();
                        Thread.Sleep(this.WsModbusComInfo.ReadTimeOut);
                        this.WsComMutex.sMutexPort.DiscardInBuffer();
                        this.WsComMutex.sMutexPort.DiscardOutBuffer();
                        this.WsComMutex.ReleaseMutex();
                        // This reopen needs errorCount above maxErrorCount, one more failure than
                        // the timeout path; a failed reopen ends the thread, and the continue
                        // after a good one skips the sample sleep.
                        if (this.ErrorCount > this.maxErrorCount)
                        {
                            try { 
                                this.WsComMutex.WaitOne();
                                if (this.WsComMutex.sMutexPort.IsOpen)
                                {
                                    this.WsComMutex.sMutexPort.Close();
                                    Thread.Sleep(500);
                                }
                                this.WsComMutex.sMutexPort.Open();
                                Thread.Sleep(500);
                                this.WsComMutex.ReleaseMutex();
                                WriteComWsLog.WriteWslogs("Open the port again successed。。。。");
                            }
                            catch (Exception ex) { this.WsComMutex.ReleaseMutex(); WriteComWsLog.WriteWslogs("Error:open com fail! The com restart fail,please check line connecting...." + ex); break; }
                            continue;
                        }

                    }
                }
                else
                {
                    // A wrong function code gets the same drain and count as a CRC error.
                    WriteComWsLog.WriteWslogs("Reading Voltage Error codes:" + System.BitConverter.ToString(this.GetVCPRecviByte));
                    this.WsComMutex.WaitOne();
                    Thread.Sleep(this.WsModbusComInfo.ReadTimeOut);
                    this.WsComMutex.sMutexPort.DiscardInBuffer();
                    this.WsComMutex.sMutexPort.DiscardOutBuffer();
                    this.WsComMutex.ReleaseMutex();

                    this.ErrorCount = this.ErrorCount + 1;
                    // Unlike the CRC path, a failed reopen here is only logged; the loop goes on
                    // to the sample sleep and the next poll.
                    if (this.ErrorCount > this.maxErrorCount)
                    {
                        try {
                            this.WsComMutex.WaitOne();
                            if (this.WsComMutex.sMutexPort.IsOpen)
                            {
                                this.WsComMutex.sMutexPort.Close();
                                Thread.Sleep(500);
                            }
                            this.WsComMutex.sMutexPort.Open();
                            Thread.Sleep(500);
                            this.WsComMutex.ReleaseMutex();
                            WriteComWsLog.WriteWslogs("Open the port again successed。。。。");
                            continue;
                        }
                        catch (Exception ex) { this.WsComMutex.ReleaseMutex(); WriteComWsLog.WriteWslogs("Error:open com fail! The com restart fail,please check line connecting...." + ex); }

                    }

                }
                // Reached after every pass that did not continue or break above.
                Thread.Sleep(this.sampRateSleepTime);
                // Set on every pass, so StartCollect, which only starts a thread from Initialized,
                // starts nothing while this holds.
                this.WSDeviceStat = DeviceStat.Running; //already running
            }
        }

        //Auto control thread program
        public void StartAutoControl()
        {
            // Nothing starts unless Rules.XML enabled programming for this device class.
            if (!this.EnableProgram) { return; }
            if (this.WSDeviceStat != DeviceStat.Initialized && this.WSDeviceStat != DeviceStat.Running)
            {
                // initialization leaves the state unchanged when it fails, in which case the check
                // below starts no thread.
                this.initialization();          
            }
            // Running is accepted too, so the program can start while polling runs; SetControlData
            // waits for a first reading anyway.
            if (this.WSDeviceStat == DeviceStat.Initialized || this.WSDeviceStat == DeviceStat.Running)
            {
                if (AutoControlThread == null)
                {
                    AutoControlThread = new Thread(new ThreadStart(SetControlData));
                    this.AutoControlThread.Start();
                }
                else if ((AutoControlThread.ThreadState == ThreadState.Unstarted)
                    || (AutoControlThread.ThreadState == ThreadState.Stopped))
                {
                        // Clearing tstop re-arms both loops, since GetVCPData and SetControlData
                        // poll the same flag.
                        if (this.TTStop) { this.TTStop = false; }
                        AutoControlThread = new Thread(new ThreadStart(SetControlData));
                        this.AutoControlThread.Start();                   
                }
            }
        }
        /// <summary>
        /// Runs the programmed steps in list order, holding each for ClTimeSpans ms counted from
        /// LastCollectTime, and repeats the whole list until indexLoopCount equals loopCount or
        /// tstop is set. indexAutoContolValue marks the current step in the shared list, while
        /// tempAutoControlValue holds the copy of its members the loop reads.
        /// </summary>
        private void SetControlData()
        {
            this.autoStop = false;
            // Each start runs the program from its first loop.
            this.WsAutoControlList.indexLoopCount = 0;
            AutoControlValue tempAutoControlValue= new AutoControlValue();  
            
            //定义一个足够短的时间休眠片段
            int eachsleeptime = 300;
            // An empty program returns at once, leaving indexLoopCount at 0.
            if (this.WsAutoControlList.mAutoControlValueList.Count == 0) { return; }
            else
            {
                tempAutoControlValue.CloneMembers(this.WsAutoControlList.mAutoControlValueList[0]);
                this.WsAutoControlList.indexAutoContolValue = this.WsAutoControlList.mAutoControlValueList[0];
                // The sleep slice is the smallest step time in the list, capped by SampRate and by
                // 500 ms; e.g. 1000 and a SampRate of 200 give 200 ms.
                eachsleeptime = this.WsAutoControlList.getMiniSleepForList();
                if (eachsleeptime > this.WsModbusComInfo.SampRate) { eachsleeptime = this.WsModbusComInfo.SampRate; }
                if (eachsleeptime > 500) { eachsleeptime = 500; }
                // Blocks until GetVCPData has stored a valid sample; without a running poll this
                // waits for ever, even after tstop is set.
                while (!this.ifGetDeviceData) { Thread.Sleep(eachsleeptime); }// wait to get current first
                this.WsAutoControlList.LastCollectTime = System.DateTime.Now;
            }
            // With loopCount 2 the list runs twice; 0 runs nothing, and a value the counter never
            // meets repeats the list until tstop.
            while (!this.tstop && this.WsAutoControlList.indexLoopCount != this.WsAutoControlList.loopCount)
            {
                try
                {
                    while (!this.tstop)
                    {
                        // A disabled step is skipped: its timer restarts and the next step is
                        // copied in without any write to the device.
                        if (tempAutoControlValue.ClEnble == false)
                        {
                            this.WsAutoControlList.LastCollectTime = System.DateTime.Now;
                            int currentIndexInt = this.WsAutoControlList.mAutoControlValueList.IndexOf(this.WsAutoControlList.indexAutoContolValue);
                            // After the last step the index wraps to the first and the inner loop
                            // breaks, which completes one pass of the list.
                            if (currentIndexInt == this.WsAutoControlList.mAutoControlValueList.Count - 1)
                            {
                                this.WsAutoControlList.indexAutoContolValue = this.WsAutoControlList.mAutoControlValueList[0];
                                tempAutoControlValue.CloneMembers(this.WsAutoControlList.indexAutoContolValue);
                                break;
                            }
                            else
                            {
                                this.WsAutoControlList.indexAutoContolValue = this.WsAutoControlList.mAutoControlValueList[currentIndexInt + 1];
                                tempAutoControlValue.CloneMembers(this.WsAutoControlList.indexAutoContolValue);
                            }
                        }
                        else
                        {
                            // Constant-power modes regulate: every ClTimeAjust ms they compare the
                            // live rPower with ClPower and, when it is off by more than
                            // ClErrorDis, move the setting one ClVoltage step from the live
                            // voltage, down when power is high and up when it is low.
                            if (tempAutoControlValue.ClMode == "ConstantPowerAdjustableVoltageType")
                            {
                                DateTime currentTime = System.DateTime.Now;
                                while (!this.tstop && System.DateTime.Compare(currentTime, this.WsAutoControlList.LastCollectTime.AddMilliseconds(tempAutoControlValue.ClTimeSpans)) < 0)
                                {
                                    float rPowerDelvalue = this.rPower - tempAutoControlValue.ClPower;
                                    if (Math.Abs(rPowerDelvalue) > tempAutoControlValue.ClErrorDis)
                                    {
                                        uint settingValue = 0;
                                        if (rPowerDelvalue > 0)
                                        {
                                            // E.g. rVoltage 12.00, ClVoltage 0.50 and VolMultTen
                                            // 100 give 1150; a result at or below 0 is replaced by
                                            // 1, the lowest raw setting sent.
                                            int tempValue = (int)((this.rVoltage - tempAutoControlValue.ClVoltage) * this.VolMultTen);
                                            if (tempValue > 0) { settingValue = (uint)tempValue; }
                                            else { settingValue = 1; }
                                        }
                                        else
                                        {
                                            // Raising has no upper clamp; e.g. 12.00 + 0.50 gives
                                            // 1250.
                                            settingValue = (uint)((this.rVoltage + tempAutoControlValue.ClVoltage) * this.VolMultTen);
                                            WriteComWsLog.WriteWslogs("control Voltage：" + settingValue.ToString());
                                        }
                                        // The set register uses VoltageBytes, the width of the
                                        // reading, to choose a 16- or 32-bit write; a width
                                        // matching neither writes nothing.
                                        if (this.VoltageBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetVolAddr, (UInt16)settingValue); }
                                        else if (this.VoltageBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetVolAddr, settingValue); }
                                    }
                                    // Sleeps in eachsleeptime slices until ClTimeAjust ms have
                                    // passed, so tstop is noticed within one slice; the step can
                                    // run past ClTimeSpans by up to one adjust period.
                                    DateTime AjustSleepStartTime = System.DateTime.Now;
                                    while (!this.tstop)
                                    {
                                        Thread.Sleep(eachsleeptime);
                                        DateTime AjustSleepEndTime = System.DateTime.Now;
                                        if ((AjustSleepEndTime - AjustSleepStartTime).TotalMilliseconds >= tempAutoControlValue.ClTimeAjust) { break; }
                                    }
                                    currentTime = System.DateTime.Now;
                                }

                            }
                            else if (tempAutoControlValue.ClMode == "ConstantPowerAdjustableCurrentType")
                            {
                                // Same regulation, stepping the current setting by ClCurrent with
                                // CurrMultTen instead of the voltage.
                                DateTime currentTime = System.DateTime.Now;
                                while (!this.tstop && System.DateTime.Compare(currentTime, this.WsAutoControlList.LastCollectTime.AddMilliseconds(tempAutoControlValue.ClTimeSpans)) < 0)
                                {

                                    float rPowerDelvalue = this.rPower - tempAutoControlValue.ClPower;
                                    if (Math.Abs(rPowerDelvalue) > tempAutoControlValue.ClErrorDis)
                                    {
                                        uint settingValue = 0;
                                        if (rPowerDelvalue > 0)
                                        {
                                            int tempValue = (int)((this.rCurrent - tempAutoControlValue.ClCurrent) * this.CurrMultTen);
                                            if (tempValue > 0) { settingValue = (uint)tempValue; }
                                            else { settingValue = 1; }
                                        }
                                        else
                                        {
                                            settingValue = (uint)((this.rCurrent + tempAutoControlValue.ClCurrent) * this.CurrMultTen);
                                        }
                                        if (this.CurrentBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetCurAddr, (UInt16)settingValue); }
                                        else if (this.CurrentBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetCurAddr, settingValue); }


                                    }
                                    DateTime AjustSleepStartTime = System.DateTime.Now;
                                    while (!this.tstop)
                                    {
                                        Thread.Sleep(eachsleeptime);
                                        DateTime AjustSleepEndTime = System.DateTime.Now;
                                        if ((AjustSleepEndTime - AjustSleepStartTime).TotalMilliseconds >= tempAutoControlValue.ClTimeAjust) { break; }
                                    }
                                    currentTime = System.DateTime.Now;
                                }
                            }
                            else if (tempAutoControlValue.ClMode == "OnlyAdjustableVoltageType")
                            {
                                // Fixed modes write their setting once at the start of the step
                                // and then only wait out ClTimeSpans.
                                DateTime currentTime = System.DateTime.Now;
                                uint settingValue = (uint)(tempAutoControlValue.ClVoltage * this.VolMultTen);

                                if (this.VoltageBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetVolAddr, (UInt16)settingValue); }
                                else if (this.VoltageBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetVolAddr, settingValue); }
                                while (!this.tstop && System.DateTime.Compare(currentTime, this.WsAutoControlList.LastCollectTime.AddMilliseconds(tempAutoControlValue.ClTimeSpans)) < 0)
                                {
                                    Thread.Sleep(eachsleeptime);
                                    currentTime = System.DateTime.Now;
                                }
                            }
                            else if (tempAutoControlValue.ClMode == "OnlyAdjustableCurrentType")
                            {
                                DateTime currentTime = System.DateTime.Now;
                                uint settingValue = (uint)(tempAutoControlValue.ClCurrent * this.CurrMultTen);

                                if (this.CurrentBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetCurAddr, (UInt16)settingValue); }
                                else if (this.CurrentBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetCurAddr, settingValue); }
                                while (!this.tstop && System.DateTime.Compare(currentTime, this.WsAutoControlList.LastCollectTime.AddMilliseconds(tempAutoControlValue.ClTimeSpans)) < 0)
                                {
                                    Thread.Sleep(eachsleeptime);
                                    currentTime = System.DateTime.Now;
                                }
                            }
                            else if (tempAutoControlValue.ClMode == "AdjustableVoltageAndCurrentType")
                            {
                                DateTime currentTime = System.DateTime.Now;
                                // Current is written before voltage.
                                uint settingValue = (uint)(tempAutoControlValue.ClCurrent * this.CurrMultTen);

                                if (this.CurrentBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetCurAddr, (UInt16)settingValue); }
                                else if (this.CurrentBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetCurAddr, settingValue); }
                                settingValue = (uint)(tempAutoControlValue.ClVoltage * this.VolMultTen);

                                if (this.VoltageBytes == DataBitLenth.DataBit16) { this.WriteAutoControlRegister(this.SetVolAddr, (UInt16)settingValue); }
                                else if (this.VoltageBytes == DataBitLenth.DataBit32) { this.WriteAutoControlRegister(this.SetVolAddr, settingValue); }
                                while (!this.tstop && System.DateTime.Compare(currentTime, this.WsAutoControlList.LastCollectTime.AddMilliseconds(tempAutoControlValue.ClTimeSpans)) < 0)
                                {
                                    Thread.Sleep(eachsleeptime);
                                    currentTime = System.DateTime.Now;
                                }

                            }
                            // The next step's timer starts when this one actually ends, not when
                            // it was planned to end.
                            this.WsAutoControlList.LastCollectTime = System.DateTime.Now;
                            int currentIndexInt = this.WsAutoControlList.mAutoControlValueList.IndexOf(this.WsAutoControlList.indexAutoContolValue);
                            if (currentIndexInt == this.WsAutoControlList.mAutoControlValueList.Count - 1)
                            {
                                this.WsAutoControlList.indexAutoContolValue = this.WsAutoControlList.mAutoControlValueList[0];
                                tempAutoControlValue.CloneMembers(this.WsAutoControlList.indexAutoContolValue);
                                break;
                            }
                            else
                            {
                                this.WsAutoControlList.indexAutoContolValue = this.WsAutoControlList.mAutoControlValueList[currentIndexInt + 1];
                                tempAutoControlValue.CloneMembers(this.WsAutoControlList.indexAutoContolValue);
                            } 
                        }
                    }
                }
                catch (Exception ex) { this.WsComMutex.ReleaseMutex(); WriteComWsLog.WriteWslogs("Error:open com fail! The com restart fail,please check line connecting...." + ex); }
                // Counted even when a pass ended by exception or by tstop, since this runs after
                // the catch.
                this.WsAutoControlList.indexLoopCount = this.WsAutoControlList.indexLoopCount + 1;
                this.WSDeviceStat = DeviceStat.Running; //already running
            }
        }

        
        //Data collection procedures      
        public void StartCollect()
        {
            // initialization is called only from states other than Initialized and Running; a
            // failed initialization leaves the state as it was and no thread starts.
            if (this.WSDeviceStat != DeviceStat.Initialized && this.WSDeviceStat != DeviceStat.Running)
            { this.initialization(); }//add errorprone initialization
            // Only Initialized starts a thread; once GetVCPData has set Running, further calls
            // start nothing.
            if (this.WSDeviceStat == DeviceStat.Initialized)
            {
                if (ReadSerialThread == null)
                {
                    ReadSerialThread = new Thread(new ThreadStart(this.GetVCPData));
                    this.ReadSerialThread.Start();
                }
                else if ((ReadSerialThread.ThreadState == ThreadState.Unstarted)
                    || (ReadSerialThread.ThreadState == ThreadState.Stopped))
                {

                    if (this.TTStop) { this.TTStop = false; }
                     ReadSerialThread = new Thread(new ThreadStart(this.GetVCPData));
                    this.ReadSerialThread.Start();
                    
                }
            }
        }

        /// <summary>
        /// Reads the output switch state into rDeviceStat. If the CRC check fails, rDeviceStat
        /// keeps its previous value and DeviceReadError is returned.
        /// </summary>
        public DeviceCtlStat getDevicePowerStat()
        {
            // Builds its request and reply buffers fresh on every call, so it leaves the shared
            // single-register buffers alone.
            byte[] tempsend = new byte[this.WBuffHeadLength + this.AddressLength + this.AddressLength + this.CRCLength];
            tempsend[0] = this.WsModbusComInfo.HostAddress;
            tempsend[1] = 3;
            tempsend[2] = getaddreHbyte(this.PowerSwitchAddr);
            tempsend[3] = getaddreLbyte(this.PowerSwitchAddr);
            tempsend[4] = this.getaddreHbyte(OneRegsiterLen);
            tempsend[5] = this.getaddreLbyte(OneRegsiterLen);
            this.AddCRCToArrayLast(tempsend);
            byte[] tempRecv = new byte[this.RBuffHeadLength + this.AddressLength + this.CRCLength];
            try
            {
                // Retries and locking come from ReadRegister; only the header and CRC checks are
                // done here.
                DeviceCtlStat sendSucess = this.ReadRegister(tempsend, tempRecv, tempRecv.Length);
                if (sendSucess != DeviceCtlStat.Success) { return sendSucess; }
                byte header1 = tempRecv[1];
                if (header1 == 3)
                {
                    UInt16 rcSum = ByteToInt.bytesToUint16(tempRecv, tempRecv.Length - this.CRCLength);
                    UInt16 cSum = ModbusCRC.CRC16Calc(tempRecv, tempRecv.Length - this.CRCLength);
                    if (rcSum == cSum)
                    {
                        this.ErrorCount = 0;
                        this.rDeviceStat = ByteToInt.bytesToUint16(tempRecv, RBuffHeadLength);
                    }
                    else { return DeviceCtlStat.DeviceReadError; }
                }
                else
                {
                    // A wrong function code clears both port buffers before failing.
                    this.WsComMutex.sMutexPort.DiscardInBuffer();
                    this.WsComMutex.sMutexPort.DiscardOutBuffer();
                    return DeviceCtlStat.DeviceReadError;
                }
                WriteComWsLog.WriteWslogs("Get the switching status data:" + System.BitConverter.ToString(tempRecv));
                return DeviceCtlStat.Success;
            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs(ex.Message);
                return DeviceCtlStat.DeviceReadError;
            }
        }
        //turn on the power
        public DeviceCtlStat PowerOn()
        {
            // Reads the switch first, so a device already on gets no write; any switch value other
            // than 0 or 1 is reported as a read error.
            WriteComWsLog.WriteWslogs("Power on ");
            if (getDevicePowerStat() == DeviceCtlStat.DeviceReadError) { return DeviceCtlStat.DeviceReadError; }
            if (this.rDeviceStat == 0)
            {
                if (this.WriteRegister(this.PowerSwitchAddr, (UInt16)1) == DeviceCtlStat.Success)
                {
                    // Updated locally on success, without reading the register back.
                    this.rDeviceStat = 1;
                    return DeviceCtlStat.Success;
                }
                else { return DeviceCtlStat.DeviceWriteError; }
            }
            else if (this.rDeviceStat == 1) { return DeviceCtlStat.Success; }
            else
            {
                return DeviceCtlStat.DeviceReadError;
            }
        }

        //turn off the power
        public DeviceCtlStat PowerOFF()
        {
            // Mirror of PowerOn: writes 0 only when the switch reads 1.
            if (getDevicePowerStat() == DeviceCtlStat.DeviceReadError) { return DeviceCtlStat.DeviceReadError; }
            if (this.rDeviceStat == 1)
            {
                if (this.WriteRegister(this.PowerSwitchAddr, (UInt16)0) == DeviceCtlStat.Success)
                {
                    this.rDeviceStat = 0;
                    return DeviceCtlStat.Success;
                }
                else { return DeviceCtlStat.DeviceWriteError; }

            }
            else if (this.rDeviceStat == 0) { return DeviceCtlStat.Success; }
            else
            {
                return DeviceCtlStat.DeviceReadError;
            }
        }
        //Get over voltage overcurrent over power
        public DeviceCtlStat getDeviceOVP_OCP_OPP()
        {
            // Reads OVP, OCP and OPP in one request; the offsets follow ProtectVolBytes and
            // ProtectCurBytes, while the values are decoded as 16, 16 and 32 bits whatever those
            // widths are.
            WriteComWsLog.WriteWslogs("Get the over voltage protection ");

            try
            {
                // A failed exchange gives DeviceReadError, a bad header or CRC gives
                // DeviceReadDataError, so callers can tell a silent device from a garbled reply.
                if (this.ReadRegister(this.GetOCPSendCommand, this.GetOCPRecviByte, this.GetOCPRecviByte.Length) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceReadError; }
                WriteComWsLog.WriteWslogs("Get the over voltage over current over power data,receving the data is " + System.BitConverter.ToString(this.GetOCPRecviByte));
                byte headerl = this.GetOCPRecviByte[1];
                if (headerl == 3)
                {
                    WriteComWsLog.WriteWslogs("Get the over voltage over current over power data,receving the data is " + System.BitConverter.ToString(this.GetOCPRecviByte));
                    UInt16 rcSum = ByteToInt.bytesToUint16(this.GetOCPRecviByte, this.GetOCPRecviByte.Length - this.CRCLength);
                    UInt16 cSum = ModbusCRC.CRC16Calc(this.GetOCPRecviByte, this.GetOCPRecviByte.Length - this.CRCLength);
                    if (rcSum == cSum)
                    {
                        this.ErrorCount = 0;
                        this.rOVPVoltage = (float)(ByteToInt.bytesToUint16(this.GetOCPRecviByte, RBuffHeadLength)) / this.VolMultTen;
                        this.rOCPCurrent = (float)(ByteToInt.bytesToUint16(this.GetOCPRecviByte, RBuffHeadLength + this.ProtectVolBytes)) / this.CurrMultTen;
                        // With 2/2/4 bytes, power starts at 3+2+2 = 7.
                        this.rOPPower = (float)ByteToInt.bytesToUint32(this.GetOCPRecviByte, RBuffHeadLength + this.ProtectVolBytes + this.ProtectCurBytes) / this.PowMultTen;
                        WriteComWsLog.WriteWslogs("over voltage: " + this.rOVPVoltage.ToString() + "over current:" + this.rOCPCurrent.ToString() + "over power:" + this.rOPPower.ToString());
                        return DeviceCtlStat.Success;
                    }
                    else
                    {
                        return DeviceCtlStat.DeviceReadDataError;
                    }
                }
                else
                {
                    return DeviceCtlStat.DeviceReadDataError;
                }

            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs(ex.Message);
                return DeviceCtlStat.DeviceReadError;
            }
           
        }
        //Setting overvoltage
        public DeviceCtlStat setDeviceOVP()
        {
            // Writes the raw value stored by the OVPVoltage setter, so that property must be set
            // first; a 16-bit register keeps only the low 16 bits, e.g. 70000 becomes 4464.
            if (this.ProtectVolBytes == DataBitLenth.DataBit16)
            {
                UInt16 ts = (UInt16)this.sOVPVoltage;
                return this.WriteRegister(this.ProtectVolAddr, ts);
            }
            else
            {
                UInt32 ts = this.sOVPVoltage;
                return this.WriteRegister(this.ProtectVolAddr, ts);
            }
        }
        //Setting over current
        public DeviceCtlStat setDeviceOCP()
        {
            // Same rule as setDeviceOVP: any width other than the 16-bit setting takes the
            // two-write 32-bit path.
            if (this.ProtectCurBytes == DataBitLenth.DataBit16)
            {
                UInt16 ts = (UInt16)this.sOCPCurrent;
                return this.WriteRegister(this.ProtectCurAddr, ts);
            }
            else
            {
                UInt32 ts = this.sOCPCurrent;
                return this.WriteRegister(this.ProtectCurAddr, ts);

            }
        }

        //Setting over power
        public DeviceCtlStat setDeviceOPP()
        {
            if (this.ProtectPowBytes == DataBitLenth.DataBit16)
            {
                UInt16 ts = (UInt16)this.sOPPower;
                return this.WriteRegister(this.ProtectPowAddr, ts);
            }
            else
            {
                UInt32 ts = this.sOPPower;
                return this.WriteRegister(this.ProtectPowAddr, ts);
            }
        }


        //Settiong the device output voltage
        public DeviceCtlStat setDeviceVoltage(float fVolage)
        {
            // Uses VoltageBytes, the width of the reading, for the set register; e.g. 12.5 V with
            // VolMultTen 100 is written as 1250. A width matching neither setting writes nothing
            // and returns UnKnown.
            if (this.VoltageBytes == DataBitLenth.DataBit16)
            {
                // The float-to-integer cast truncates, so 12.345 V becomes 1234.
                UInt16 set_Vol = (UInt16)(fVolage * this.VolMultTen);
                return this.WriteRegister(this.SetVolAddr, set_Vol);
            }
            else if (this.VoltageBytes == DataBitLenth.DataBit32)
            {
                UInt32 set_Vol = (UInt32)(fVolage * this.VolMultTen);
                return this.WriteRegister(this.SetVolAddr, set_Vol);
            }
            return DeviceCtlStat.UnKnown;
        }

        //设置电流
        public DeviceCtlStat setDeviceCurrent(float fCurrent)
        {
            // Same scheme with CurrMultTen and CurrentBytes.
            if (this.CurrentBytes == DataBitLenth.DataBit16)
            {
                UInt16 Current = (UInt16)(fCurrent * CurrMultTen);
                return this.WriteRegister(this.SetCurAddr, Current);
            }
            else if (this.CurrentBytes == DataBitLenth.DataBit32)
            {
                UInt32 Current = (UInt32)(fCurrent * CurrMultTen);
                return this.WriteRegister(this.SetCurAddr, Current);
            }
            return DeviceCtlStat.UnKnown;
        }
       
        public int setDeviceAddress(byte newAddress)
        {
            // Returns 2 while the polling thread is running or sleeping, 1 when the write fails,
            // and 0 once the device, the stored setting and the cached requests all use the new
            // address.
            if (this.ReadSerialThread != null)
            {
                if (this.ReadSerialThread.ThreadState == ThreadState.Running
                    || this.ReadSerialThread.ThreadState == ThreadState.WaitSleepJoin)
                { return 2; }
            }

           
            // The write still goes to the old address, since HostAddress changes only after it
            // succeeds.
            DeviceCtlStat tstat = this.WriteRegister(this.DeviceAddr, (UInt16)newAddress);
            if (tstat == DeviceCtlStat.Success)
            {
                WsModbusComInfo.HostAddress = newAddress;
                WsModbusComInfo.ChangeNoteStation(CollectForm.comSetXMLFileName);
                ResetSendCommandData();
                return 0;
            }
            else

            { return 1; }//means the modbus set  err

        }

        /// <summary>
        /// A thread in WaitSleepJoin is given one poll cycle to see TTStop, which the callers set,
        /// and end; an interrupt there would end the program. One in any other state is aborted. The shared
        /// port is closed afterwards, so the next start reopens it and re-reads the device
        /// identity.
        /// </summary>
        public void Stop()
        {
            if (this.ReadSerialThread != null)
            {
                if (this.ReadSerialThread.ThreadState == ThreadState.WaitSleepJoin)
                {
                    // Waits up to SampRate + ReadTimeOut + 1000 ms, e.g. 200 + 500 + 1000 = 1700
                    // ms; Join returns false on timeout without stopping the thread.
                    try { this.ReadSerialThread.Join(this.WsModbusComInfo.SampRate + this.WsModbusComInfo.ReadTimeOut + 1000); }
                    catch { if (this.WsComMutex.sMutexPort.IsOpen) { WsComMutex.sMutexPort.Close(); } }
                }
                else { this.ReadSerialThread.Abort(); }

            }
            if (this.WsComMutex.sMutexPort.IsOpen) { WsComMutex.sMutexPort.Close(); }//Device need recheck the ID message


        }

        #region shortCutkeycontrol
        //Convert the enable ShortCutKeyTimeSpan into registers
        public DeviceCtlStat WriteShortCutKeyRegister(ShortCutKey wrShortCutKey)
        {
            // Writes voltage, current, time span and enable in that order, scaled like
            // setDeviceVoltage and setDeviceCurrent; the first failure returns DeviceWriteError
            // and leaves earlier fields already written.
            if (this.WsShortCutKeyList.VoltageBytes == DataBitLenth.DataBit16)
            {
                UInt16 tvoltage = (UInt16)(wrShortCutKey.VoltageValue * VolMultTen);
                if (this.WriteRegister(wrShortCutKey.VoltageAddr, tvoltage) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }
            else if (this.WsShortCutKeyList.VoltageBytes == DataBitLenth.DataBit32)
            {
                UInt32 tVoltage = (UInt32)(wrShortCutKey.VoltageValue * VolMultTen);
                if (this.WriteRegister(wrShortCutKey.VoltageAddr, tVoltage) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }

            if (this.WsShortCutKeyList.CurrentBytes == DataBitLenth.DataBit16)
            {
                UInt16 tCurrent = (UInt16)(wrShortCutKey.CurrentValue * CurrMultTen);
                if (this.WriteRegister(wrShortCutKey.CurrentAddr, tCurrent) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }
            else if (this.WsShortCutKeyList.CurrentBytes == DataBitLenth.DataBit32)
            {
                UInt32 tCurrent = (UInt32)(wrShortCutKey.CurrentValue * CurrMultTen);
                if (this.WriteRegister(wrShortCutKey.CurrentAddr, tCurrent) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }

            if (this.WsShortCutKeyList.TimeSpanBytes == DataBitLenth.DataBit16)
            {
                // The time span goes out raw, matching getShortKeyValueFromDeivce, which reads it
                // unscaled.
                UInt16 tTimeSpan = (UInt16)(wrShortCutKey.TimeSpanValue);
                if (this.WriteRegister(wrShortCutKey.TimeSpanAddr, tTimeSpan) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }
            else if (this.WsShortCutKeyList.TimeSpanBytes == DataBitLenth.DataBit32)
            {
               UInt32 tTimeSpan = wrShortCutKey.TimeSpanValue;
                if (this.WriteRegister(wrShortCutKey.TimeSpanAddr,tTimeSpan) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }

            if (this.WsShortCutKeyList.EnableBytes == DataBitLenth.DataBit16)
            {
                // Enable is sent as 1 or 0.
                uint tEnable = 0;
                if (wrShortCutKey.EnableValue) { tEnable = 1; }
                else { tEnable = 0; }
                if (this.WriteRegister(wrShortCutKey.EnableAddr, (UInt16)tEnable) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }
            else if (this.WsShortCutKeyList.EnableBytes == DataBitLenth.DataBit32)
            {
                UInt32 tEnable = 0;
                if (wrShortCutKey.EnableValue) { tEnable = 1; }
                else { tEnable = 0; }
                if (this.WriteRegister(wrShortCutKey.EnableAddr, tEnable) != DeviceCtlStat.Success) { return DeviceCtlStat.DeviceWriteError; }
            }
            return DeviceCtlStat.Success;

        }

        /// <summary>
        /// The OneRegsiterLen parameter hides the field of that name, so the register count is the
        /// caller's, e.g. 2 for a 4-byte field; the expected reply length is the whole buffer.
        /// </summary>
        private DeviceCtlStat  ReadShortCutKeyRegister(UInt16 begAddr,byte[] tempReadBuff,UInt16 OneRegsiterLen)
        {
            this.ReadShortCutKeyCmd[0] = this.WsModbusComInfo.HostAddress;
            this.ReadShortCutKeyCmd[1] = 3;
            this.ReadShortCutKeyCmd[2] = getaddreHbyte(begAddr);
            this.ReadShortCutKeyCmd[3] = getaddreLbyte(begAddr);
            this.ReadShortCutKeyCmd[4] = getaddreHbyte(OneRegsiterLen);
            this.ReadShortCutKeyCmd[5] = getaddreLbyte(OneRegsiterLen);
            this.AddCRCToArrayLast(this.ReadShortCutKeyCmd);
            return  ReadRegister(ReadShortCutKeyCmd,tempReadBuff,tempReadBuff.Length); 
        }

        #endregion shortCutkeycontrol  ShortCutKey Control
         
        #region XMLReadFunction
        /// <summary>
        /// 
        /// </summary>
        /// <param name="iDStr">the device templeteID</param> 
        /// <param name="settingdoc">including xmldocument for the read file information</param>
        /// <param name="SettingFilePath">existing in the folder of the set files that already exits</param>
        /// <returns></returns>
        static private System.Xml.XmlElement findTemplateNodeSation(string iDStr, System.Xml.XmlDocument settingdoc, string SettingFilePath)
        {
            // Loads the whole file into settingdoc on each call and returns the first DeviceClass
            // under DevicesClassInfo whose ClassTemplate attribute equals iDStr, or null when none
            // matches or the root has another name.
            System.Xml.XmlReaderSettings ConfigReaderSetting = new System.Xml.XmlReaderSettings();
            ConfigReaderSetting.IgnoreComments = true;//ignore the comments identified by xml
            System.Xml.XmlReader settingXmlReader = System.Xml.XmlReader.Create(SettingFilePath, ConfigReaderSetting);
            // The reader is closed in finally whether or not Load throws; a missing file throws
            // from Create and reaches the caller's catch.
            try { settingdoc.Load(settingXmlReader); }
            finally { settingXmlReader.Close(); }
            System.Xml.XmlElement xmlRoot = settingdoc.DocumentElement;
            string strRootTemplete = string.Format("/DevicesClassInfo/DeviceClass[@ClassTemplate=\"{0}\"]", iDStr);
            System.Xml.XmlElement classInfo = (System.Xml.XmlElement)xmlRoot.SelectSingleNode(strRootTemplete);
            return classInfo;
        }
        /// <summary>
        /// Same load, but matches DeviceClass by ClassID under a ClassRulesInfo root.
        /// </summary>
        static private System.Xml.XmlElement findDeviceClassNodeSation(string iDStr, System.Xml.XmlDocument settingdoc, string SettingFilePath)
        {
            System.Xml.XmlReaderSettings ConfigReaderSetting = new System.Xml.XmlReaderSettings();
            ConfigReaderSetting.IgnoreComments = true;//ignore the comments identified by xml
            System.Xml.XmlReader settingXmlReader = System.Xml.XmlReader.Create(SettingFilePath, ConfigReaderSetting);
            try { settingdoc.Load(settingXmlReader); }
            finally { settingXmlReader.Close(); }
            System.Xml.XmlElement xmlRoot = settingdoc.DocumentElement;
            string strRootTemplete = string.Format("/ClassRulesInfo/DeviceClass[@ClassID=\"{0}\"]", iDStr);
            System.Xml.XmlElement classInfo = (System.Xml.XmlElement)xmlRoot.SelectSingleNode(strRootTemplete);
            return classInfo;

        }
        /// <summary>
        /// Same again, for DeviceModel by ModelID.
        /// </summary>
        static private System.Xml.XmlElement findModelNodeSation(string iDStr, System.Xml.XmlDocument settingdoc, string SettingFilePath)
        {
            System.Xml.XmlReaderSettings ConfigReaderSetting = new System.Xml.XmlReaderSettings();
            ConfigReaderSetting.IgnoreComments = true;//ignore the comments identified by xml
            System.Xml.XmlReader settingXmlReader = System.Xml.XmlReader.Create(SettingFilePath, ConfigReaderSetting);
            try { settingdoc.Load(settingXmlReader); }
            finally { settingXmlReader.Close(); }
            System.Xml.XmlElement xmlRoot = settingdoc.DocumentElement;
            string strRootTemplete = string.Format("/ClassRulesInfo/DeviceModel[@ModelID=\"{0}\"]", iDStr);
            System.Xml.XmlElement classInfo = (System.Xml.XmlElement)xmlRoot.SelectSingleNode(strRootTemplete);
            return classInfo;
        }


        #endregion XMLReadFunction
        
        /// <summary>
        /// Looks up rModelID in Rules.XML and sets ModelTitle and the three maximums; unknown child
        /// names are ignored and missing ones keep their values.
        /// </summary>
        public void getDeviceModelForXML(string SCconfigFileName)
        {
            System.Xml.XmlDocument TempXmlDocument = new System.Xml.XmlDocument();

            try
            {
                System.Xml.XmlElement CurentClassNode = findModelNodeSation(this.rModelID, TempXmlDocument, SCconfigFileName);
                if (CurentClassNode == null) { return; }
                this.ModelTitle = CurentClassNode.GetAttribute("ModelName");
                System.Xml.XmlNodeList tcNodeList = CurentClassNode.ChildNodes;
                foreach (System.Xml.XmlNode tNode in tcNodeList)
                {
                    if (tNode.Name == "MaxVoltage")
                    {
                        // Parsed as UInt16, so text like 30.5 throws; the catch logs it and later
                        // children are not read.
                        MaxVoltage = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "MaxCurrent")
                    {
                        MaxCurrent = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "MaxPower")
                    {
                        MaxPower = Convert.ToUInt16(tNode.InnerText);
                    }
                }

            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("reading Rules.XML Fail" + ex.Message);
            }
        }

        /// <summary>
        /// Sets ClassTitle, the two template IDs and the two feature flags from the ClassID match;
        /// with no match all stay as they were, so by default programming and protection remain
        /// off.
        /// </summary>
        public void getDeviceCAndSTempleteForXML(string SCconfigFileName)
        {
            System.Xml.XmlDocument TempXmlDocument = new System.Xml.XmlDocument();
            
            try
            {
                System.Xml.XmlElement CurentClassNode = findDeviceClassNodeSation(this.rClassID, TempXmlDocument, SCconfigFileName);
                if (CurentClassNode == null) { return; }
                this.ClassTitle = CurentClassNode.GetAttribute("ClassName");
                System.Xml.XmlNodeList tcNodeList = CurentClassNode.ChildNodes;
                foreach (System.Xml.XmlNode tNode in tcNodeList)
                {
                    if (tNode.Name == "ClassTemplate")
                    {
                        this.DeviceClassTID = tNode.InnerText;
                    }
                    else if (tNode.Name == "ShotCutTemplate")
                    {
                        this.ShortCutKeyTID = tNode.InnerText;
                    }
                    else if (tNode.Name == "EnableProgram")
                    {
                        // Convert.ToBoolean accepts True or False in any letter case; other text
                        // throws and the remaining children are skipped.
                        this.EnableProgram = Convert.ToBoolean(tNode.InnerText);
                    }
                    else if (tNode.Name == "EnableProtect")
                    {
                        this.EnableProtect = Convert.ToBoolean(tNode.InnerText);
                    }
                }

            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("reading Rules.XML Fail" + ex.Message);
            }
        }
        /// <summary>
        /// Reads the register map for DeviceClassTID. Elements are optional and applied in document
        /// order; a parse error stops at that element, keeping the values already applied.
        /// </summary>
        public void getDeviceAddrForXML(string SCconfigFileName)
        {
            System.Xml.XmlDocument TempXmlDocument = new System.Xml.XmlDocument();
            try
            {
                System.Xml.XmlElement CurentClassNode = findTemplateNodeSation(this.DeviceClassTID, TempXmlDocument, SCconfigFileName);
                if (CurentClassNode == null) { return; }
                // A missing ShowBit attribute gives empty text, which ushort.Parse rejects, so no
                // element of this template is applied.
                this.ShowBit = ushort.Parse(CurentClassNode.GetAttribute("ShowBit"));
                this.DeviceClassName = CurentClassNode.GetAttribute("ClassName");
                System.Xml.XmlNodeList tcNodeList = CurentClassNode.ChildNodes;
                foreach (System.Xml.XmlNode tNode in tcNodeList)
                {
                    if (tNode.Name == "PowerSwitchAddr")
                    {
                        // Addresses are read as hexadecimal, so "0010" gives 16; byte counts are
                        // read as decimal.
                        this.PowerSwitchAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "PowerSwitchBytes")
                    {
                        this.PowerSwitchBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ProtectStatAddr")
                    {
                        this.ProtectStatAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ProtectStatBytes")
                    {
                        this.ProtectStatBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ModelAddr")
                    {
                        this.ModelAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ModelBytes")
                    {
                        this.ModelBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ClassDetialAddr")
                    {
                        this.ClassDetialAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ClassDetialBytes")
                    {
                        this.ClassDetialBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "DecimalsAddr")
                    {
                        this.DecimalsAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "DecimalsBytes")
                    {
                        this.DecimalsBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "VoltageAddr")
                    {
                        this.VoltageAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "VoltageBytes")
                    {
                        // The reading widths set here drive buffer sizes, register counts and
                        // decoding offsets, so they must be read before AllocateDeviceBuff, as
                        // initialization does.
                        this.VoltageBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "CurrentAddr")
                    {
                        this.CurrentAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "CurrentBytes")
                    {
                        this.CurrentBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "PowerAddr")
                    {
                        this.PowerAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "PowerBytes")
                    {
                        this.PowerBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "PowerCalAddr")
                    {
                        this.PowerCalAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "PowerCalBytes")
                    {
                        this.PowerCalBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ProtectVolAddr")
                    {
                        this.ProtectVolAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ProtectVolBytes")
                    {
                        this.ProtectVolBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ProtectCurAddr")
                    {
                        this.ProtectCurAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ProtectCurBytes")
                    {
                        this.ProtectCurBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "ProtectPowAddr")
                    {
                        this.ProtectPowAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "ProtectPowBytes")
                    {
                        this.ProtectPowBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "PowerStatAddr")
                    {
                        this.PowerStatAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "PowerStatBytes")
                    {
                        this.PowerStatBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "defaultShowAddr")
                    {
                        this.defaultShowAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "defaultShowBytes")
                    {
                        this.defaultShowBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "SCPAddr")
                    {
                        this.SCPAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "SCPBytes")
                    {
                        this.SCPBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "BuzzerAddr")
                    {
                        this.BuzzerAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "BuzzerBytes")
                    {
                        this.BuzzerBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "DeviceAddr")
                    {
                        this.DeviceAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "DeviceBytes")
                    {
                        this.DeviceBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "SDTimeAddr")
                    {
                        this.SDTimeAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "SDTimeBytes")
                    {
                        this.SDTimeBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "SetVolAddr")
                    {
                        this.SetVolAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "SetVolBytes")
                    {
                        this.SetVolBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "SetCurAddr")
                    {
                        this.SetCurAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "SetCurBytes")
                    {
                        this.SetCurBytes = Convert.ToUInt16(tNode.InnerText);
                    }
                    else if (tNode.Name == "SetTimeSpanAddr")
                    {
                        this.SetTimeSpanAddr = Convert.ToUInt16(tNode.InnerText, 16);
                    }
                    else if (tNode.Name == "SetTimeSpanBytes")
                    {
                        this.SetTimeSpanBytes = Convert.ToUInt16(tNode.InnerText);
                    }

                }

            }
            catch (Exception ex)
            {
                WriteComWsLog.WriteWslogs("Reading DevicesClassInfo.XML Fail" + ex.Message);
            }
        }
        #endregion
    }
}
