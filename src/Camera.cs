/*
 * Implements the ASCOM camera interface on top of a vendor library reached through the NORRETIA
 * class, with settings held in the static CameraParas and mirrored to the ASCOM Profile. Setting
 * Connected opens the device, reads the firmware code and initialises the filter wheel. It also
 * starts a 500 ms timer that passes filter requests from shared memory on to the wheel.
 * StartExposure waits for Idle and hands the capture to a worker thread, which fills a register
 * block, starts capture and runs a second thread that reads raw bytes into ImgData. ImageArray
 * later turns those bytes into 16-bit pixels, can measure an overscan strip, and crops the
 * requested subframe using offsets from ChangeStartValue.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.Utilities;
using ASCOM.Utilities.Exceptions;
using Microsoft.Win32;
using ASCOM.SOLTEFEN;
using System.Threading;

namespace ASCOM.SOLTEFEN
{
    //
    // Your driver's DeviceID is ASCOM.SOLTEFEN.Camera
    //
    // The Guid attribute sets the CLSID for ASCOM.SOLTEFEN.Camera
    // The ClassInterface/None attribute prevents an empty interface called
    // _Camera from being created and used as the [default] interface
    //
    [Guid("8ff0d5a6-d668-4225-bb50-116d48a4e241")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Camera : ICameraV2
    {
        #region 字符声明
        /// <summary>
        /// Device name passed to openCamera and to most later NORRETIA calls, and copied into the
        /// register block; closeCamera is called with an empty string instead.
        /// </summary>
        private const string DevName = "MELRODOR9S-0";

        /// <summary>
        /// Profile subkey names for per-binning settings. Index 0 of each CameraParas per-binning
        /// array is stored under Bin11, index 1 under Bin22, index 2 under Bin33 and index 3 under
        /// Bin44, in both ReadProfile and WriteProfile.
        /// </summary>
        private const string SubKey_Bin11 = "Bin11";
        private const string SubKey_Bin22 = "Bin22";
        private const string SubKey_Bin33 = "Bin33";
        private const string SubKey_Bin44 = "Bin44";
        /// <summary>
        /// Value names inside the Profile. ReadProfile and WriteProfile both use these constants,
        /// and a value saved under one name and read under another would come back as its default.
        /// </summary>
        private const string STR_BinMode = "BinMode";
        private const string STR_Speed = "Speed";
        private const string STR_Gain = "Gain";
        private const string STR_Offset = "Offset";
        private const string STR_FineTone1 = "FineTone1";
        private const string STR_FineTone2 = "FineTone2";
        private const string STR_FineTone3 = "FineTone3";
        private const string STR_FineTone4 = "FineTone4";
        private const string STR_FineTone5 = "FineTone5";
        private const string STR_FineTone6 = "FineTone6";
        private const string STR_FineTone7 = "FineTone7";
        private const string STR_FineTone8 = "FineTone8";
        private const string STR_RemoveOverscan = "RemoveOverscan";
        private const string STR_ShowOverscanInWindow = "ShowOverscanInWindow";
        private const string STR_Pedestal = "Pedestal";
        private const string STR_Clamp = "Clamp";
        /// <summary>
        /// Saved under this name but loaded into CameraParas.camWaitData2SDRAM, which makes
        /// Exposure sleep before it starts the download.
        /// </summary>
        private const string STR_NoUSBduringReadout = "NoUSBduringReadout";
        /// <summary>
        /// The stored string, not the constant name, is the key in the Profile; changing the string
        /// makes saved values load as their defaults.
        /// </summary>
        private const string STR_MotoHeating = "MotorHeating";

        /// <summary>
        /// DeviceID used as the Profile key for every setting and for COM registration; changing it
        /// leaves earlier stored settings under the old key.
        /// </summary>
        internal static string driverID = "ASCOM.SOLTEFEN.Camera";

        /// <summary>
        /// Description given to the Profile at registration and returned by the Description
        /// property.
        /// </summary>
        private static string driverDescription = "SOLTEFEN CCD Camera.";

        internal static string comPortProfileName = "COM Port";
        internal static string comPortDefault = "COM1";
        internal static string traceStateProfileName = "Trace Level";
        internal static string traceStateDefault = "false";
        /// <summary>
        /// Stays "unknown" until a successful connect fills it from the camera code bytes.
        /// </summary>
        internal static string FirmwareVersion = "unknown";
        internal static string ASCOMDriverVersion = "Version";

        #endregion

        #region 变量声明

        /// <summary>
        /// Backing flag for IsConnected. It is set only after openCamera returns 1 and is cleared
        /// on disconnect, and each change is mirrored into CameraParas.isConnected.
        /// </summary>
        private bool connectedState;

        private Util utilities;
        /// <summary>
        /// Created enabled in the constructor and set to null by Dispose; almost every member logs
        /// through it, so they are only usable between those two points.
        /// </summary>
        private TraceLogger tl;

        //CCD镜头自身属性
        private const int ccdWidth = 3584;  //CCD有效图像宽度
        /// <summary>
        /// Full readout frame including overscan, in unbinned pixels: ccdWidth 3584 by ccdHeight
        /// 2574. These bound StartExposure's checks, size ImgData and set the binning-1 readout
        /// geometry in Exposure.
        /// </summary>
        private const int ccdHeight = 2574; //CCD图像高度     
        /// <summary>
        /// Reported for both PixelSizeX and PixelSizeY, in microns.
        /// </summary>
        private const double pixelSize = 5.4; //CCD像素
        /// <summary>
        /// Image area without overscan, 3336 by 2496. CameraXSize, CameraYSize and the connect step
        /// use these instead of the full frame when CameraParas.removeOverscan is set.
        /// </summary>
        private const int effectccdWidth = 3336; //CCD有效图像宽度
        private const int effectccdHeight = 2496; //CCD有效图像高度

        //CCD镜头操作相关的变量
        ///////////////////////////////////////////////////////////////
        private int cameraNumX = ccdWidth;          //图像宽度
        /// <summary>
        /// Subframe size in output pixels. The initial value is the full frame, connect resets it
        /// to the effective or full size depending on removeOverscan, and clients overwrite it
        /// through NumX and NumY.
        /// </summary>
        private int cameraNumY = ccdHeight;         //图像高度
        private int cameraStartX;                  //X方向图像起始位置
        private int cameraStartY;                  //Y方向图像起始位置
        /// <summary>
        /// Start positions moved past the leading overscan, recomputed by ChangeStartValue at the
        /// start of every Exposure; Exposure and ImageArray both use these rather than the raw
        /// StartX and StartY.
        /// </summary>
        private int cameraStartX_Skip;             //X方向跳过Overscan之后的图像起始位置
        private int cameraStartY_Skip;             //Y方向跳过Overscan之后的图像起始位置
        /// <summary>
        /// Width and height of the raw frame Download writes, taken from reg.LineSize and
        /// reg.VerticalSize in Exposure; ImageArray needs them to walk ImgData row by row.
        /// </summary>
        private int cameraOutPutImgX = ccdWidth;   //原始图像宽度
        private int cameraOutPutImgY = ccdHeight;   //原始图像高度
        private bool fastReadout;
        /// <summary>
        /// Index into readoutModes: 0 is Fast and 1 is Normal, in the order the constructor adds
        /// them.
        /// </summary>
        private short readoutMode;
        internal ArrayList readoutModes;

        /// <summary>
        /// Set by StartExposure when the exposure is requested, before it waits for Idle;
        /// LastExposureStartTime formats it as UTC.
        /// </summary>
        private DateTime exposureStart = DateTime.MinValue;
        /// <summary>
        /// Requested duration in seconds, as passed to StartExposure, not a measured shutter time.
        /// </summary>
        private double cameraLastExposureDuration = 0.0;
        /// <summary>
        /// Cleared by StartExposure on a connected camera and set again only when Exposure finishes
        /// the download; ImageArray, ImageArrayVariant and both LastExposure properties throw while
        /// it is false.
        /// </summary>
        private bool cameraImageReady = false;

        /// <summary>
        /// cameraImageArray is rebuilt on every ImageArray read. ImageArrayVariant reads ImageArray
        /// first and copies from it, so the variant form always holds the current image.
        /// </summary>
        private int[,] cameraImageArray;
        private object[,] cameraImageArrayVariant;

        //Overscan注册数组，共4组数据，对应于1，2，3，4四种合并模式，后面的宏变量，是为了简化代码
        //合并模式为1：4个参数为OverScanStartX[0],OverScanStartY[0],OverScanSizeX[0],OverScanSizeY[0]
        //合并模式为2：4个参数为OverScanStartX[1],OverScanStartY[1],OverScanSizeX[1],OverScanSizeY[1]
        //合并模式为3：4个参数为OverScanStartX[2],OverScanStartY[2],OverScanSizeX[2],OverScanSizeY[2]
        //合并模式为4：4个参数为OverScanStartX[3],OverScanStartY[3],OverScanSizeX[3],OverScanSizeY[3]

        private int cameraOverscanStartX;
        /// <summary>
        /// Overscan strip position and size inside the raw frame, set by ChangeStartValue. A
        /// cameraOverscanSizeY of 0 means the strip lies outside the rows being read, and
        /// ImageArray then skips the statistics.
        /// </summary>
        private int cameraOverscanStartY;
        private int cameraOverscanSizeX;
        private int cameraOverscanSizeY;

        //Overscan窗口的平均值、最小值、最大值、标准差
        private double overscanAvg;
        /// <summary>
        /// Statistics of the last overscan strip, computed in ImageArray and shown in
        /// overscanInfoWin.
        /// </summary>
        private double overscanMin;
        private double overscanMax;
        private double overscanSTD;

        /// <summary>
        /// Shared between the caller's thread and the worker thread. StartExposure sets Waiting,
        /// Exposure sets Exposing and finally Idle, and AbortExposure can reset it to Idle.
        /// StartExposure spins until it reads Idle.
        /// </summary>
        private CameraStates cameraState = CameraStates.cameraIdle;
        /// <summary>
        /// Patch size handed to both the register call and the USB read. Exposure sets it for each
        /// binning: 7168 for bins 1 and 2, and 1024 for bins 3 and 4.
        /// </summary>
        private uint P_Size;         //一个patch的大小，byte为单位
        /// <summary>
        /// Raw download buffer of 3 × 3584 × 2574 = 27,675,648 bytes, allocated once per driver
        /// object. A full 16-bit frame at binning 1 fills 18,450,432 of them, two bytes per pixel
        /// with the low byte first.
        /// </summary>
        private byte[] ImgData = new byte[3 * ccdWidth * ccdHeight];  //图像数据

        /// <summary>
        /// Each StartExposure creates a new exposure thread running Exposure, and each Exposure
        /// creates a new download thread running Download; AbortExposure aborts the exposure
        /// thread.
        /// </summary>
        private Thread threadStartExposure = null;
        private Thread threadDownload = null;
        /// <summary>
        /// Register block filled in Exposure before each capture and handed to
        /// C_sendRegisterNORRETIANew; Download reads its devname.
        /// </summary>
        private CCDREG reg;
        /// <summary>
        /// One-element arrays passed to the native calls. After C_sendRegisterNORRETIANew runs,
        /// Total_P[0] holds the patch count, and Download passes it to C_readUSB2B together with
        /// P_Size and Posi.
        /// </summary>
        private uint[] Total_P = new uint[1];  //patch的数量
        private uint[] PatchNumber = new uint[1];     //patch缓冲区大小，返回值
        private uint[] Posi = new uint[1] { 0 }; //读出数据所在的patch序号

        //Overscan显示窗口
        private OverscanInfo overscanInfoWin = new OverscanInfo();

        //滤镜轮相关变量
        System.Timers.Timer filterTimer;
        /// <summary>
        /// Filled by Filter.get_filter_color on every timer tick. Element 0 is copied to filterFlag
        /// and element 1 to filterPosi; pos holds the single byte sent to setColorWheel.
        /// </summary>
        int[] colorFilter = new int[4];
        int filterFlag = 0;
        int filterPosi = 0;
        FilterShareMem Filter = new FilterShareMem();
        byte[] pos = new byte[1];
        #endregion

        #region 相机类对象的构造
        /// <summary>
        /// ReadProfile runs before the trace logger exists, so it cannot log. It loads CameraParas,
        /// whose members are static and so are shared by every Camera object in the process.
        /// </summary>
        public Camera()
        {
            //先读注册表，得到相机的参数
            ReadProfile(); 

            //读完注册表之后生成对象
            tl = new TraceLogger("", "SOLTEFEN");
            // Tracing is switched on here on every construction.
            tl.Enabled = true;
            tl.LogMessage("Camera", "Starting initialisation");

            connectedState = false; // Initialise connected to false
            // Util is disposed together with the logger in Dispose.
            utilities = new Util(); //Initialise util object
            readoutModes = new ArrayList();

            //set up available readout modes
            readoutModes.Add("Fast");
            readoutModes.Add("Normal");

            tl.LogMessage("Camera", "Completed initialisation");
        }
        #endregion

        #region 针对每一个相机的MyProperty的char写入

        public void SetupDialog()
        {
            // While connected, the live binning is copied into CameraParas before the dialog
            // opens, so camBinMode holds what the camera is using rather than the value last read
            // from the Profile.
            if (IsConnected)
                CameraParas.camBinMode = binx;

            // The form is disposed when the using block ends. Only an OK result changes binning
            // and saves; Cancel leaves binx, biny and the Profile as they were.
            using (SetupDialogForm F = new SetupDialogForm())
            {
                var result = F.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Both axes take the value the dialog left in CameraParas.camBinMode, since
                    // binning here is always symmetric. WriteProfile then stores every CameraParas
                    // field, including any others the dialog changed.
                    this.binx = (short)CameraParas.camBinMode;
                    this.biny = (short)CameraParas.camBinMode;
                    WriteProfile(); // Persist device parameters to the ASCOM Profile store
                }
            }
        }

        #endregion

        #region ICamera Implementation
        /// <summary>
        /// Returns the list of custom action names supported by this driver.
        /// </summary>
        public ArrayList SupportedActions
        {
            //CCD相机提供的可用指令集合
            get
            {
                // No custom actions are offered, and Action throws for every name.
                tl.LogMessage("SupportedActions Get", "Returning empty arraylist");
                return new ArrayList();
            }
        }

        /// <summary>
        /// Invokes the specified device-specific custom action.
        /// </summary>
        public string Action(string actionName, string actionParameters)
        {
            throw new ActionNotImplementedException("Action " + actionName + " is not implemented by this driver");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and does not wait for a response.
        /// </summary>
        public void CommandBlind(string command, bool raw)
        {
            //发相机命令
            //出现异常:未连接工作不正常
            CheckConnected("CommandBlind");
            CommandString(command, raw);
            throw new ASCOM.MethodNotImplementedException("CommandBlind");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a boolean response.
        /// </summary>
        public bool CommandBool(string command, bool raw)
        {
            //发命令，返回字符情况
            //出现异常:未连接;工作不正常
            CheckConnected("CommandBool");
            CommandString(command, raw);
            throw new ASCOM.MethodNotImplementedException("CommandBool");
        }

        /// <summary>
        /// Transmits an arbitrary string to the device and waits for a string response.
        /// </summary>
        public string CommandString(string command, bool raw)
        {
            //发相机命令;字符串返回
            //出现异常:未连接;工作不正常
            CheckConnected("CommandString");
            // After CheckConnected passes, this throws MethodNotImplementedException. CommandBlind
            // and CommandBool reach the same throw through their call to CommandString, and a
            // disconnected camera gets NotConnectedException first.
            throw new ASCOM.MethodNotImplementedException("CommandString");
        }

        /// <summary>
        /// Dispose the late-bound interface, if needed. Will release it via COM if it is a COM object, else if native .NET will just dereference it
        /// for garbage collection.
        /// </summary>
        public void Dispose()
        {
            // Only the logger and the Util object are released here. Closing the camera, stopping
            // the filter timer and closing the filter wheel happen in the Connected setter.
            tl.Enabled = false;
            tl.Dispose();
            tl = null;
            utilities.Dispose();
            utilities = null;
        }

        /// <summary>
        /// Set True to connect to the device hardware. Set False to disconnect from the device hardware.
        /// You can also read the property to check whether it is connected. This reports the current hardware state.
        /// </summary>
        /// 
        ///连接和断开相机 
        public bool Connected
        {
            get
            {
                // Reports the driver's own flag without asking the hardware.
                tl.LogMessage("Connected Get", IsConnected.ToString());
                return this.IsConnected;
            }
            set
            {
                tl.LogMessage("Connected Set", value.ToString());
                // Setting the current state again returns at once, so a second connect does not
                // reopen the device or create another filter timer.
                if (value == IsConnected)
                    return;

                if (value)
                {
                    tl.LogMessage("Connected Set", "Connecting to camera SOLTEFEN ");

                    //这个State需同时更改设置界面
                    NORRETIA.closeCamera("");

                    // closeCamera runs first to drop any earlier session. openCamera returns 1 on
                    // success; any other value stops the timer left by an earlier connect, if
                    // there is one, clears both connected flags, closes again and throws.
                    if ((NORRETIA.openCamera(DevName)) != 1)
                    {
                        stop_filterTimer();
                        connectedState = false;
                        CameraParas.isConnected = false;
                        NORRETIA.closeCamera("");
                        throw new System.Exception("The method or operation is not implemented.");    //连接不成功
                    }

                    // The connected flags are set before the filter wheel and firmware steps run,
                    // so members that check IsConnected already pass during those calls.
                    connectedState = true;
                    CameraParas.isConnected = true;

                    //滤镜轮初始化
                    Filter.init_filter();

                    // Ten-byte buffer for the camera code; the firmware string below uses only
                    // bytes 0 and 2.
                    byte[] buf = new byte[10];

                    NORRETIA.C_getCameraCode(DevName, buf); //得到固件版本号

                    // Byte 0 is split into its high and low nibbles and byte 2 is appended; for
                    // example, byte 0 = 0x35 and byte 2 = 7 give "3-5-7".
                    FirmwareVersion = (buf[0] >> 4).ToString() + "-" + (buf[0] & 0xF).ToString() + "-" + buf[2].ToString();

                    // Resets the subframe to the whole output frame for the current overscan
                    // setting, replacing any NumX and NumY set before connecting.
                    if (CameraParas.removeOverscan)
                    {
                        cameraNumX = effectccdWidth;
                        cameraNumY = effectccdHeight;
                    }
                    else
                    {
                        cameraNumX = ccdWidth;
                        cameraNumY = ccdHeight;
                    }

                    // A new timer is created on each successful connect. create_filterTimer
                    // already enables it, so start_filterTimer only makes sure it is running.
                    create_filterTimer();  //建立timer，用于读取公共内存区的值，供写驱动用
                    start_filterTimer();
               }
                else  //设置界面中的关闭相机按钮调用该过程
                {
                    
                    // The flags are cleared before the hardware is closed, so from this point
                    // IsConnected reports false.
                    connectedState = false;
                    CameraParas.isConnected = false;

                    tl.LogMessage("Connected Set", "Disconnecting from camera SOLTEFEN ");

                    NORRETIA.closeCamera("");
                    // The filter timer is stopped after the camera closes, so no later tick sends
                    // setColorWheel once disconnect has gone further.
                    stop_filterTimer();

                    //滤镜轮关闭
                    Filter.close_filter();
                    overscanInfoWin.Hide();
                    // The current binning goes back into CameraParas, so WriteProfile stores it as
                    // the BinMode that ReadProfile loads next time.
                    CameraParas.camBinMode = binx;

                    WriteProfile();

                }
            }
        }

        /// <summary>
        /// Returns a description of the device.
        /// </summary>
        public string Description
        {
            get
            {
                tl.LogMessage("Description Get", driverDescription);
                return driverDescription;
            }
        }

        /// <summary>
        /// Descriptive and version information about this driver.
        /// </summary>
        public string DriverInfo
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                // Only the major and minor parts of the assembly version are shown, formatted with
                // the invariant culture, the same as DriverVersion.
                string driverInfo = "Information about the driver itself. Version: " + string.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                tl.LogMessage("DriverInfo Get", driverInfo);
                return driverInfo;
            }
        }

        /// <summary>
        /// A string containing only the major and minor version of the driver.
        /// </summary>
        public string DriverVersion
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string driverVersion = string.Format(CultureInfo.InvariantCulture, "{0}.{1}", version.Major, version.Minor);
                tl.LogMessage("DriverVersion Get", driverVersion);
                return driverVersion;
            }
        }

        /// <summary>
        /// The interface version number that this device supports.
        /// </summary>
        public short InterfaceVersion
        {
            get
            {
                tl.LogMessage("InterfaceVersion Get", "2");
                // Version 2 matches the ICameraV2 interface this class implements.
                return Convert.ToInt16("2");
            }
        }

        /// <summary>
        /// The short name of the driver, for display purposes.
        /// </summary>
        public string Name
        {
            get
            {
                // Fixed text returned to clients.
                string name = "Short driver name - please customise";
                tl.LogMessage("Name Get", name);
                return name;
            }
        }
        #endregion

        //滤镜轮处理代码

        public void filterTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread every 500 ms while connected. It reads the flag and
            // position from shared memory and acts only when the flag equals 1.
            Filter.get_filter_color(ref colorFilter);

            filterFlag = colorFilter[0];
            filterPosi = colorFilter[1];

            if (filterFlag == 1)
            {
                Filter.set_filter_flag();
                // The byte cast keeps the low eight bits of the position: 3 stays 3, and 259 would
                // become 3.
                pos[0] = (byte)filterPosi;
                NORRETIA.setColorWheel(DevName, pos[0]);
                Thread.Sleep(1000); //暂停以让指令产生作用
                // The same position is sent again after the one-second pause, so each acted-on
                // tick holds its thread for at least a second.
                NORRETIA.setColorWheel(DevName, pos[0]);
            }
        }

        //创建一个timer来读取share mem的值
        public void create_filterTimer()
        {
            // AutoReset makes the handler fire every 500 ms until stop_filterTimer is called, and
            // setting Enabled here already starts the count.
            this.filterTimer = new System.Timers.Timer();
            this.filterTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.filterTimer_Elapsed);
            this.filterTimer.Interval = 500;
            this.filterTimer.AutoReset = true;
            this.filterTimer.Enabled = true;
        }

        public void start_filterTimer()
        {
            this.filterTimer.Start();
        }

        public void stop_filterTimer()
        {
            // The null check covers a failed first connect, where no timer has been created yet.
            if (this.filterTimer != null)
                this.filterTimer.Stop();
        }


        #region ICamera Members

        /// <summary>
        /// Aborts the current exposure, if any, and returns the camera to Idle state.
        /// </summary>
        public void AbortExposure()
        {
            // Only the Exposing and Reading states are handled. In Idle, Waiting or Download the
            // call only logs, which includes the gap between StartExposure and Exposure setting
            // Exposing.
            tl.LogMessage("AbortExposure", "Abort Exposure");
            
            if (this.cameraState == CameraStates.cameraExposing)//曝光
            {
                // The hardware is told to stop first, then the exposure thread is aborted, so
                // Exposure's final steps that set Idle and ImageReady do not run. The state is
                // reset to Idle here, and cameraImageReady stays false from StartExposure.
                NORRETIA.sendForceStop(DevName);
                this.threadStartExposure.Abort();  //停止曝光
                this.cameraState = CameraStates.cameraIdle;
            }
            else if (this.cameraState == CameraStates.cameraReading)//读出
            {
                this.cameraState = CameraStates.cameraWaiting;
            }

        }

        /// <summary>
        /// Returns the X offset of the Bayer matrix, as defined in SensorType.
        /// </summary>
        public short BayerOffsetX
        {
            //Bayer阵列中mask的X偏移
            //出现异常时：PropertyNotImplmentedException
            get
            {
                tl.LogMessage("BayerOffsetX Get Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("BayerOffsetX", false);
            }
        }

        /// <summary>
        /// Returns the Y offset of the Bayer matrix, as defined in <see cref="SensorType" />.
        /// </summary>
        public short BayerOffsetY
        {
            //Bayer阵列中mask的Y偏移
            //出现异常时：PropertyNotImplmentedException
            get
            {
                tl.LogMessage("BayerOffsetY Get Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("BayerOffsetX", true);
            }
        }

        /// <summary>
        /// Sets the binning mode for the X axis. 
        /// </summary>
        public short BinX
        {
            //设置/读取binning模式
            get
            {
                // The binning currently in force for both axes.
                tl.LogMessage("BinX Get", binx.ToString());
                return binx;
            }

            set
            {
                // Setting X also sets Y, keeping binning symmetric as CanAsymmetricBin reports. Only
                // 1 to MaxBinX is taken, since ChangeStartValue indexes its overscan tables with
                // binning minus one when the next exposure starts.
                tl.LogMessage("BinX Set", value.ToString());
                if (value < 1 || value > maxbinx)
                    throw new ASCOM.InvalidValueException("BinX", value.ToString(CultureInfo.InvariantCulture), string.Format(CultureInfo.InvariantCulture, "1 to {0}", maxbinx));
                binx = value;
                biny = value;
            }
        }

        /// <summary>
        /// Sets the binning mode for the Y axis.
        /// </summary>
        public short BinY
        {
            //画面行或显示行的每行的合并模式
            get
            {
                tl.LogMessage("BinY Get", biny.ToString());
                return biny;
            }

            set
            {
                tl.LogMessage("BinY Set", value.ToString());
            }
        }

        /// <summary>
        /// Call counter for CCDTemperature; whether it is odd or even picks the control step or the
        /// raw read.
        /// </summary>
        private int temperatureReads = 0;
        /// <summary>
        /// Returns the current CCD temperature in degrees Celsius. 
        /// </summary>
        public double CCDTemperature
        {
            get
            {
                // Temperature is only available while connected; before that, a
                // PropertyNotImplementedException is thrown.
                if (!connectedState)
                {
                    tl.LogMessage("CCDTemperature Get Get", "Not implemented");
                    throw new ASCOM.PropertyNotImplementedException("CCDTemperature", false);
                }

                temperatureReads++;

                // Even-numbered calls run the control step and odd-numbered calls do the raw read.
                // The first call makes temperatureReads 1 and takes the raw-read branch; the
                // second makes it 2 and regulates.
                if ((temperatureReads % 2) == 0)
                {

                    // No temperature commands are sent while reading out or downloading, so a read
                    // during those states returns the last cached temperature.
                    if (cameraState != CameraStates.cameraReading && cameraState != CameraStates.cameraDownload)
                    {
                        if (coolerOnState)
                        {
                            // C_TempControl gets the setpoint and the PWM ceiling, and the
                            // measured temperature and applied PWM are read back from the
                            // one-element arrays. PWM 0–255 becomes a percentage plus 0.5; for
                            // example, 128 gives 128 / 255 × 100 + 0.5 ≈ 50.7.
                            NORRETIA.C_TempControl(DevName, ccdSetTemperature, ccdMaxPWM, currentTemp, currentPWM);
                            ccdCoolerPower = currentPWM[0] / 255.0 * 100.0 + 0.5;
                            ccdTemperature = currentTemp[0];
                        }
                        else
                        {
                            // With the cooler off, the even call sends setDC201FromInterrupt with
                            // 0 and 255 and leaves ccdTemperature as it was.
                            NORRETIA.setDC201FromInterrupt(DevName, 0, 255);
                        }
                    }
                }
                else
                {
                    // Odd calls read the sensor only while the cooler is off; with the cooler on
                    // they return the value from the last control step.
                    if (cameraState != CameraStates.cameraReading && cameraState != CameraStates.cameraDownload && coolerOnState == false)
                    {
                        // The raw reading is scaled by 1.024 and truncated to a short before
                        // mVToDegree converts it; a raw 500 becomes 512. Cooler power is reported
                        // as 0 in this branch.
                        Int16 sensorMillivolts = (short)(1.024 * (float)NORRETIA.getDC201FromInterrupt(DevName));
                        ccdTemperature = NORRETIA.mVToDegree(sensorMillivolts);
                        ccdCoolerPower = 0;
                    }
                }

                // The cached value is returned whichever branch ran.
                tl.LogMessage("CCDTemperature Get Get", ccdTemperature.ToString());
                return ccdTemperature;
            }
        }

        /// <summary>
        /// Returns the present operational state of the camera, where 0 = cameraIdle, 1 = cameraWaiting, 2 = cameraExposing, 3 = cameraReading, 4 = cameraDownload, 5 = cameraError
        /// </summary>
        public CameraStates CameraState
        {
            get
            {
                tl.LogMessage("CameraState Get", this.cameraState.ToString());
                return this.cameraState;
            }
        }

        /// <summary>
        /// Returns the width of the CCD camera chip in unbinned pixels. 
        /// </summary> 
        /// 
        public int CameraXSize
        {
            get
            {
                tl.LogMessage("CameraXSize Get", ccdWidth.ToString());
                // The width reported follows removeOverscan: 3336 without the overscan, 3584 with
                // it. The connect step uses the same rule to set NumX.
                if (CameraParas.removeOverscan)
                    return effectccdWidth;
                else
                    return ccdWidth;
            }
        }

        /// <summary>
        /// Returns the height of the CCD camera chip in unbinned pixels. 
        /// </summary> 
        public int CameraYSize
        {
            get
            {
                tl.LogMessage("CameraYSize Get", ccdHeight.ToString());
                // The height follows removeOverscan in the same way: 2496 or 2574.
                if (CameraParas.removeOverscan)
                    return effectccdHeight;
                else
                    return ccdHeight;
            }
        }

        /// <summary>
        /// Returns true if the camera can abort exposures; false if not.
        /// </summary>
        public bool CanAbortExposure
        {
            //相机是否能中途停止曝光
            get
            {
                tl.LogMessage("CanAbortExposure Get", true.ToString());
                return true;
            }
        }

        /// <summary>
        /// Returns a flag showing whether this camera supports asymmetric binning 
        /// </summary>
        public bool CanAsymmetricBin
        {
            get
            {
                tl.LogMessage("CanAsymmetricBin Get", false.ToString());
                return false;
            }
        }

        /// <summary>
        /// Indicates whether the camera has a fast readout mode
        /// </summary>
        public bool CanFastReadout
        {
            //相机读取数据的速度是否可调
            get
            {
                tl.LogMessage("CanFastReadout Get", false.ToString());
                return false;
            }
        }

        /// <summary>
        /// If true, the camera's cooler power setting can be read.
        /// </summary>
        public bool CanGetCoolerPower
        {
            get
            {
                tl.LogMessage("CanGetCoolerPower Get", true.ToString());
                return true;
            }
        }

        /// <summary>
        /// Dsiplays the capability of the PulseGuide command
        /// </summary>
        public bool CanPulseGuide
        {
            get
            {
                tl.LogMessage("CanPulseGuide Get", false.ToString());
                return false;
            }
        }

        /// <summary>
        /// If true, the camera's cooler setpoint can be set. This will normally be false for unregulated cameras. 
        /// </summary>
        public bool CanSetCCDTemperature
        {
            get
            {
                tl.LogMessage("CanSetCCDTemperature Get", true.ToString());
                // Regulation happens inside CCDTemperature reads, using the setpoint from
                // SetCCDTemperature.
                return true;
            }
        }

        /// <summary>
        /// If true, the camera can stop an exposure that is in progress. If false, only AbortExposure() is available to abort exposures;
        ///	StopExposure() will generate an error.
        /// </summary>
        public bool CanStopExposure
        {
            get
            {
                tl.LogMessage("CanStopExposure Get", true.ToString());
                // StopExposure sends the force-stop command but keeps the exposure thread running.
                return true;
            }
        }

        /// <summary>
        /// When set to true, the camera cooler is on; when set to false, the cooler is off. 
        /// </summary> 
        public bool CoolerOn
        {
            get
            {
                tl.LogMessage("CoolerOn Get Get", coolerOnState.ToString());
                // The flag as last set by the client; it is not read back from the hardware.
                return coolerOnState;
            }

            set
            {
                tl.LogMessage("CoolerOn Set Get", value.ToString());
                // Only the flag changes here. The cooler is driven on the next even-numbered
                // CCDTemperature read, which either regulates or sends the off command.
                coolerOnState = value;
            }
        }

        /// <summary>
        /// Returns the present cooler power level, in percent. 
        /// </summary> 
        public double CoolerPower
        {
            get
            {
                tl.LogMessage("CoolerPower Get Get", ccdCoolerPower.ToString());
                // Updated only inside CCDTemperature: from the PWM in the control step and to 0 in
                // the raw read, so it changes only when the client reads the temperature.
                return ccdCoolerPower;
            }
        }

        /// <summary>
        /// Returns the gain of the camera in photoelectrons per A/D unit. 
        /// </summary>
        public double ElectronsPerADU
        {
            get
            {
                //V模式下的增益
                tl.LogMessage("ElectronsPerADU Get Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("ElectronsPerADU", false);
            }
        }

        /// <summary>
        /// Returns the maximum exposure time supported by StartExposure. 
        /// </summary>
        public double ExposureMax
        {
            get
            {
                // Upper bound reported to clients; StartExposure itself rejects only negative
                // durations.
                return 31536000.0;
            }
        }

        /// <summary>
        /// Returns the Minimum exposure time supported by StartExposure. 
        /// </summary>
        public double ExposureMin
        {
            get
            {
                // Zero is accepted. StartExposure truncates seconds to whole milliseconds, so
                // anything below 0.001 s reaches the camera as 0.
                return 0.0;
            }
        }

        /// <summary>
        /// Returns the smallest increment in exposure time supported by StartExposure.
        /// </summary>
        public double ExposureResolution
        {
            get
            {
                tl.LogMessage("ExposureResolution Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("ExposureResolution", false);
            }
        }

        /// <summary>
        /// Set true to enable fast readout mode.
        /// </summary>
        public bool FastReadout
        {
            get
            {
                tl.LogMessage("FastReadout Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("FastReadout", false);
            }
            set
            {
                tl.LogMessage("FastReadout Set", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("FastReadout", true);
            }
        }

        /// <summary>
        /// Reports the full well capacity of the camera in electrons, at the current camera settings (binning, SetupDialog settings, etc.). 
        /// </summary>
        public double FullWellCapacity
        {
            get
            {
                tl.LogMessage("FullWellCapacity Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("FullWellCapacity", false);
            }
        }

        /// <summary>
        /// The Gain property is an index into the array Gains that defines the current Gain setting in use by the camera.
        /// </summary>
        public short Gain
        {
            get
            {
                tl.LogMessage("Gain Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("Gain", false);
            }
            set
            {
                tl.LogMessage("Gain Set", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("Gain", true);
            }
        }
        /// <summary>
        /// Maximum value of Gain.
        /// </summary>
        public short GainMax
        {
            get
            {
                tl.LogMessage("GainMax Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("GainMax", false);
            }
        }

        /// <summary>
        /// Minimum value of Gain.
        /// </summary>
        public short GainMin
        {
            get
            {
                tl.LogMessage("GainMin Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("GainMin", true);
            }
        }

        /// <summary>
        /// Gains supported by the camera.
        /// </summary>
        public ArrayList Gains
        {
            get
            {
                tl.LogMessage("Gains Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("Gains", true);
            }
        }

        /// <summary>
        /// Returns a flag indicating whether this camera has a mechanical shutter. 
        /// </summary>
        public bool HasShutter
        {
            //电子快门或机械快门
            get
            {
                tl.LogMessage("HasShutter Get", true.ToString());
                // Reported as true; Exposure drives the shutter only for dark frames, through
                // NORRETIA.Shutter.
                return true;
            }
        }

        /// <summary>
        /// Returns the current heat sink temperature (called "ambient temperature" by some manufacturers) in degrees Celsius. 
        /// </summary>
        public double HeatSinkTemperature
        {
            get
            {
                tl.LogMessage("HeatSinkTemperature Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("HeatSinkTemperature", false);
            }
        }

        //从图像中截取Overscan窗口用来计算数据
        public double getAvg(int[] array)
        {
            // Sums into a double and divides by the count; an empty array gives 0 / 0, which is
            // NaN in double arithmetic.
            double avg = 0;
            int totalNumber = array.Length;
            for (int i = 0; i < totalNumber; i++)
            {
                avg += array[i];
            }

            return avg / totalNumber;
        }

        public double getMax(int[] array)
        {
            // Starts from 0 rather than from the first element, so an empty array returns 0. The
            // pixels built in ImageArray lie in 0–65535, so a start of 0 never hides a real
            // maximum.
            double max = 0;
            int totalNumber = array.Length;

            for (int i = 0; i < totalNumber; i++)
            {
                if (max < array[i])
                    max = array[i];
            }

            return max;
        }

        public double getMin(int[] array)
        {
            // Seeded from the first element so the result is an actual sample; an empty array
            // returns 0.
            double min = 0;
            int totalNumber = array.Length;
            if (totalNumber > 0)
                min = array[0];

            for (int i = 0; i < totalNumber; i++)
            {
                if (min > array[i])
                    min = array[i];
            }

            return min;
        }

        public double getSTD(int[] array, double avg)
        {
            // Population standard deviation around the mean passed in, dividing by N rather than N
            // − 1. For example, {1, 3} with mean 2 gives sqrt((1 + 1) / 2) = 1; an empty array
            // gives NaN.
            double total = array.Length;
            double temp = 0;
            for (int i = 0; i < total; i++)
            {
                temp += (array[i] - avg) * (array[i] - avg);
            }
            temp = temp / total;

            return Math.Sqrt(temp);
        }

        /// <summary>
        /// Returns a safearray of variant of image array
        /// </summary>
        public object ImageArray
        {
            get
            {

                if (!cameraImageReady)
                {
                    this.tl.LogMessage("ImageArray Get", "Throwing InvalidOperationException because of a call to ImageArray before the first image has been taken!");
                    throw new ASCOM.InvalidOperationException("Call to ImageArray before the first image has been taken!");
                }

                // Every read rebuilds both arrays from ImgData. The output takes its size from
                // NumX and NumY as they stand at this call, and the raw pass from the frame size
                // Exposure recorded.
                cameraImageArray = new int[cameraNumX, cameraNumY];
                int[] tmpImage = new int[cameraOutPutImgX * cameraOutPutImgY];
                int k = 0;

                //将原始字节数据合成为16位像素值
                for (int i = 0; i < cameraOutPutImgY; i++)
                {
                    for (int j = 0; j < cameraOutPutImgX; j++)
                    {
                        // Two bytes per pixel, low byte first: bytes 0x34 then 0x12 give 0x1234 =
                        // 4660. Each row is cameraOutPutImgX pixels wide, the raw line size chosen
                        // in Exposure.
                        tmpImage[j + i * cameraOutPutImgX] = ImgData[k + 1] * 256 + ImgData[k];
                        k += 2;
                    }
                }

                //从图像中提取Overscan窗口数据进行分析，必须在移除overscan前进行
                if (CameraParas.showOverscanWindow && cameraOverscanSizeY > 0) //cameraOverscanSizeY为0表示不在CCD窗口范围内
                {
                    
                    // The strip's size comes from ChangeStartValue for this exposure's binning.
                    int[] overscanData = new int[cameraOverscanSizeX * cameraOverscanSizeY];
                    
                    //先行后列提取Overscan窗口数据
                    for (int i = 0; i < cameraOverscanSizeY; i++)
                    {
                        for (int j = 0; j < cameraOverscanSizeX; j++)
                        {
                            overscanData[j + i * cameraOverscanSizeX] = tmpImage[cameraOverscanStartX + j + (cameraStartY_Skip + cameraOverscanStartY + i) * cameraOutPutImgX];
                        }
                    }

                    //计算平均值、最小值、最大值、标准差
                    overscanAvg = getAvg(overscanData);
                    // getSTD reuses the mean already computed rather than working it out again.
                    overscanMin = getMin(overscanData);
                    overscanMax = getMax(overscanData);
                    overscanSTD = getSTD(overscanData, overscanAvg);
                    // While the option is on, the window is made visible on every read. Its labels
                    // show min and max as integers and mean and deviation with one decimal.
                    overscanInfoWin.Visible = true;
                    overscanInfoWin.minValue.Text = (Convert.ToInt32(overscanMin)).ToString();
                    overscanInfoWin.maxValue.Text = (Convert.ToInt32(overscanMax)).ToString();
                    overscanInfoWin.avgValue.Text = overscanAvg.ToString("#0.0 ");
                    overscanInfoWin.stdValue.Text = overscanSTD.ToString("#0.0 ");
                    overscanInfoWin.Refresh();
                }

                //从图像中提出用户需要的子图像
                for (int j = 0; j < cameraNumY; j++)
                {
                    for (int i = 0; i < cameraNumX; i++)
                    {
                        // Output pixel (i, j) comes from raw column cameraStartX_Skip + i and raw
                        // row j + cameraStartY_Skip. At binning 1 with overscan removed and StartX
                        // = StartY = 0, output (0, 0) reads tmpImage[40 + 40 × 3584] =
                        // tmpImage[143400]. Start plus size has to stay inside the raw frame, or
                        // this read throws IndexOutOfRangeException.
                        cameraImageArray[i, j] = tmpImage[cameraStartX_Skip + i + (j + cameraStartY_Skip) * cameraOutPutImgX];
                    }
                }

                // Indexed [x, y], with NumX columns as the first dimension, as ASCOM clients
                // expect for ImageArray.
                return cameraImageArray;
            }
        }

        public object ImageArrayVariant
        {
            get
            {

                if (!cameraImageReady)
                {
                    this.tl.LogMessage("ImageArrayVariant Get", "Throwing InvalidOperationException because of a call to ImageArrayVariant before the first image has been taken!");
                    throw new ASCOM.InvalidOperationException("Call to ImageArrayVariant before the first image has been taken!");
                }

                cameraImageArray = (int[,])ImageArray;
                cameraImageArrayVariant = new object[cameraNumX, cameraNumY];
                for (int j = 0; j < cameraImageArray.GetLength(1); j++)
                {
                    for (int i = 0; i < cameraImageArray.GetLength(0); i++)
                    {
                        // Each pixel is boxed as an object, so COM clients receive an array of
                        // variants.
                        cameraImageArrayVariant[i, j] = cameraImageArray[i, j];
                    }
                }
               
                return cameraImageArrayVariant;
            }
        }

        /// <summary>
        /// Returns a flag indicating whether the image is ready to be downloaded from the camera. 
        /// </summary>
        public bool ImageReady
        {
            get
            {
                this.tl.LogMessage("ImageReady Get", cameraImageReady.ToString());
                // True from the end of a download until the next StartExposure on a connected
                // camera.
                return cameraImageReady;
            }
        }

        /// <summary>
        /// Returns a flag indicating whether the camera is currrently in a PulseGuide operation.
        /// </summary>
        public bool IsPulseGuiding
        {
            //相机是否在微小调整的状态
            get
            {
                tl.LogMessage("IsPulseGuiding Get", false.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reports the actual exposure duration in seconds (i.e. shutter open time). 
        /// This value does not take into account anything extra to do with registering or operating hardware.
        /// </summary>
        public double LastExposureDuration
        {
            get
            {
                if (!cameraImageReady)
                {
                    this.tl.LogMessage("LastExposureDuration Get", "Throwing InvalidOperationException because of a call to LastExposureDuration before the first image has been taken!");
                    throw new ASCOM.InvalidOperationException("Call to LastExposureDuration before the first image has been taken!");
                }

                tl.LogMessage("LastExposureDuration Get", cameraLastExposureDuration.ToString());
                // Returns the requested seconds recorded by StartExposure.
                return cameraLastExposureDuration;
            }
        }

        /// <summary>
        /// Reports the actual exposure start in the FITS-standard CCYY-MM-DDThh:mm:ss.sss format.
        /// </summary>
        public string LastExposureStartTime
        {
            get
            {
                if (!cameraImageReady)
                {
                    this.tl.LogMessage("LastExposureStartTime Get", "Throwing InvalidOperationException because of a call to LastExposureStartTime before the first image has been taken!");
                    throw new ASCOM.InvalidOperationException("Call to LastExposureStartTime before the first image has been taken!");
                }

                // UTC from DateTime.UtcNow to milliseconds, using a 24-hour clock with a literal T
                // between date and time, in the FITS form the standard asks for.
                string exposureStartString = exposureStart.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
                tl.LogMessage("LastExposureStartTime Get", exposureStartString);
                return exposureStartString;
            }
        }

        /// <summary>
        /// Returns the camera's maximum ADU value. 
        /// </summary> 
        public int MaxADU
        {
            //相机的最大像素值
            get
            {
                tl.LogMessage("MaxADU Get", "20000");
                return 20000;
            }
        }

        /// <summary>
        /// Returns the maximum allowed binning for the X camera axis.
        /// </summary> 
        public short MaxBinX
        {
            //图像行或显示器的画面合并的最大数
            get
            {
                tl.LogMessage("MaxBinX Get", maxbinx.ToString());
                // Four is the highest binning that Exposure's branches and the per-binning Profile
                // subkeys cover.
                return maxbinx;
            }
        }

        /// <summary>
        /// Returns the maximum allowed binning for the X camera axis.
        /// </summary> 
        public short MaxBinY
        {
            //图像行或显示器的画面合并的最大数
            get
            {
                tl.LogMessage("MaxBinY Get", maxbiny.ToString());
                return maxbiny;
            }
        }

        /// <summary>
        /// Sets/returns the camera's number of columns. 
        /// </summary> 
        public int NumX
        {
            //设置或获取当前CCD子图像的列数，后者已经考虑到了合并模式
            get
            {
                tl.LogMessage("NumX Get", cameraNumX.ToString());
                return cameraNumX;
            }
            set
            {
                // Stored without checks. StartExposure compares it only with the full chip width,
                // and ImageArray uses it as the output width when cropping.
                cameraNumX = value;
                tl.LogMessage("NumX set", value.ToString());
            }
        }

        /// <summary>
        /// Sets/returns the camera's number of Rows. 
        /// </summary>
        public int NumY
        {
            //设置或获取当前子图像CCD的行，后者已经考虑到了合并模式
            get
            {
                tl.LogMessage("NumY Get", cameraNumY.ToString());
                return cameraNumY;
            }

            set
            {
                cameraNumY = value;
                tl.LogMessage("NumY set", value.ToString());
            }
        }

        /// <summary>
        /// Returns the percentage completion of the current operation. 
        /// </summary>
        public short PercentCompleted
        {
            //整个工作计划已经完成的百分比
            get
            {
                tl.LogMessage("PercentCompleted Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("PercentCompleted", false);
            }
        }


        /// <summary>
        /// Returns the width of the CCD chip pixels in microns. 
        /// </summary>
        public double PixelSizeX
        {
            //水平方向的像素大小，单位为微米
            get
            {
                tl.LogMessage("PixelSizeX Get", pixelSize.ToString());
                return pixelSize;
            }
        }

        /// <summary>
        /// Returns the Height of the CCD chip pixels in microns. 
        /// </summary>
        public double PixelSizeY
        {
            //垂直方向的像素大小，单位为微米
            get
            {
                tl.LogMessage("PixelSizeY Get", pixelSize.ToString());
                return pixelSize;
            }
        }

        /// <summary>
        /// Activates the Camera's mount control sytem to instruct the mount to move in a particular direction for a given period of time
        /// </summary>
        public void PulseGuide(GuideDirections Direction, int Duration)
        {
            tl.LogMessage("PulseGuide", "Not implemented");
            throw new ASCOM.MethodNotImplementedException("PulseGuide");
        }

        /// <summary>
        /// Indicates the canera's readout mode as an index into the array ReadoutModes
        /// </summary>
        public short ReadoutMode
        {
            get
            {
                // Needs a connection and a non-empty mode list, and returns the stored index
                // unchanged.
                if (IsConnected)
                {
                    if (readoutModes == null || readoutModes.Count < 1)
                    {
                        throw new ASCOM.PropertyNotImplementedException("ReadoutMode", false);
                    }

                    return this.readoutMode;
                }
                else
                {
                    throw new ASCOM.NotConnectedException("no camera connected");
                }
            }
            set
            {
                if (IsConnected)
                {
                    if (readoutModes == null || readoutModes.Count < 1)
                    {
                        throw new ASCOM.PropertyNotImplementedException("ReadoutMode", true);
                    }

                    if (this.CanFastReadout)
                    {
                        throw new ASCOM.PropertyNotImplementedException("ReadoutMode", true);
                    }

                    // Valid range is 0 to Count − 1, so 0 to 1 with the two modes added in the
                    // constructor; a value of 2 throws InvalidValueException reporting "0 to 1".
                    if (value < 0 || value > readoutModes.Count - 1)
                    {
                        throw new ASCOM.InvalidValueException("ReadoutMode", value.ToString(CultureInfo.InvariantCulture), string.Format(CultureInfo.InvariantCulture, "0 to {0}", readoutModes.Count - 1));
                    }

                    readoutMode = value;
                }
                else
                {
                    throw new ASCOM.NotConnectedException("no camera connected");
                }
            }
        }

        /// <summary>
        /// Returns an arraylist of strings with readout mode .
        /// </summary>
        public ArrayList ReadoutModes
        {
            get
            {
                // After the connection check, returns the driver's own list object.
                this.CheckConnected("ReadoutModes");
                return this.readoutModes;
            }
        }

        /// <summary>
        /// Returns the name of the sensor used in the camera. 
        /// </summary>
        public string SensorName
        {
            get
            {
                tl.LogMessage("SensorName Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("SensorName", false);
            }
        }
        /// <summary>
        /// Returns a value indicating whether the sensor is monochrome, or what Bayer matrix it encompasses.
        /// </summary>
        public SensorType SensorType
        {
            get
            {
                tl.LogMessage("SensorType Get", "Not implemented");
                throw new ASCOM.PropertyNotImplementedException("SensorType", false);
            }
        }

        /// <summary>
        /// Sets/returns the current CCD temperature in degrees Celsius. 
        /// </summary>
        public double SetCCDTemperature
        {
            //CCD自身温度
            get
            {
                tl.LogMessage("SetCCDTemperature Get", ccdSetTemperature.ToString());
                return ccdSetTemperature;
            }

            set
            {
                tl.LogMessage("SetCCDTemperature Set", value.ToString());
                // Only stored here. The next even-numbered CCDTemperature read with the cooler on
                // passes it to C_TempControl.
                ccdSetTemperature = value;
            }
        }

        //根据合并模式计算跳过Overscan之后的起始位置，以及Overscan窗口在子图像中的位置和大小
        public void ChangeStartValue(int Binning)
        {
            // Skip offsets apply only when overscan removal is on, with separate column and row
            // amounts for each binning. For example, binning 2 turns StartX 10 into 34 and StartY
            // 0 into 17. With removal on, a binning outside 1–4 keeps the skip values from the
            // previous call.
            if (CameraParas.removeOverscan)
            {
                if (Binning == 1)
                {
                    cameraStartX_Skip = cameraStartX + 40;
                    cameraStartY_Skip = cameraStartY + 40;
                }
                else if (Binning == 2)
                {
                    cameraStartX_Skip = cameraStartX + 24;
                    cameraStartY_Skip = cameraStartY + 17;
                }
                else if (Binning == 3)
                {
                    cameraStartX_Skip = cameraStartX + 20;
                    cameraStartY_Skip = cameraStartY + 9;
                }
                else if (Binning == 4)
                {
                    cameraStartX_Skip = cameraStartX + 16;
                    cameraStartY_Skip = cameraStartY + 11;
                }
            }
            else
            {
                // With the overscan kept, the client's start position is used directly.
                cameraStartX_Skip = cameraStartX;
                cameraStartY_Skip = cameraStartY;
            }

            // The overscan tables are indexed by binning minus one, so binning 1 uses entry 0; a
            // binning of 0 or less gives a negative index and throws.
            int idx = Binning - 1;
            int overStartY = CameraParas.OverScanStartY[idx];
            int overSizeY = CameraParas.OverScanSizeY[idx];

            //Overscan窗口不在子图像范围内
            if (cameraStartY_Skip + cameraNumY < overStartY || cameraStartY_Skip > overStartY + overSizeY)
            {
                // The strip lies entirely above or below the rows being read, and a size of 0
                // tells ImageArray to skip the statistics. For example, with skip row 40 and 2496
                // rows, a strip starting at row 10 with 20 rows ends at 30, below 40, so it is
                // outside.
                cameraOverscanSizeY = 0;
                return;
            }

            // The strip starts above the first row read, so it is clipped at the top: it starts at
            // 0 and keeps the rows left after the cut, capped at NumY. A strip from row 20, 40
            // rows tall, with skip row 40 keeps 40 − 20 = 20 rows.
            if (overStartY < cameraStartY_Skip)
            {
                cameraOverscanStartY = 0;
                int remain = overSizeY - (cameraStartY_Skip - overStartY);
                if (cameraNumY < remain)
                    cameraOverscanSizeY = cameraNumY;
                else
                    cameraOverscanSizeY = remain;
            }
            else
            {
                // The strip starts inside the rows read, and its start is made relative to the
                // first row read; a strip at row 100 with skip row 40 starts at 60.
                cameraOverscanStartY = overStartY - cameraStartY_Skip;
                int remain = cameraNumY - (overStartY - cameraStartY_Skip);
                if (remain < overSizeY)
                    cameraOverscanSizeY = remain;
                else
                    cameraOverscanSizeY = overSizeY;
            }

            // Column start and width are taken from the table unchanged and are not shifted by
            // cameraStartX_Skip.
            cameraOverscanStartX = CameraParas.OverScanStartX[idx];
            cameraOverscanSizeX = CameraParas.OverScanSizeX[idx];
        }


        /// <summary>
        /// 对应实际驱动的驱动相机部分，一个线程里开多个线程，里面开的是QHYCCD原始SDK
        /// </summary>
        #region 调用厂商驱动的接口函数

        //下载图像数据
        public void Download()
        {
            // Reads Total_P[0] patches of P_Size bytes into ImgData, passing Posi for the patch
            // position. Both sizes are set by Exposure, P_Size in its binning branch and Total_P
            // by the register call.
            NORRETIA.C_readUSB2B(reg.devname, P_Size, Total_P[0], ImgData, Posi);
        }
        /// <summary>
        /// Runs on the exposure thread with the duration in milliseconds. It computes start
        /// offsets, fills reg for the current binning, starts capture, downloads on a second
        /// thread, then marks the image ready.
        /// </summary>
        public void Exposure(int Duration, bool light)
        {

            // Has to run before the binning branch below, which reads cameraStartY_Skip to size
            // the vertical readout.
            ChangeStartValue(binx);

            reg.devname = DevName;

            // Selects this binning's gain and offset; for a binning outside 1–4, camCurGain and
            // camCurOffset keep their previous values.
            if (binx == 1)
            {
                CameraParas.camCurGain = CameraParas.camGain[0];
                CameraParas.camCurOffset = CameraParas.camOffset[0];
            }
            else if (binx == 2)
            {
                CameraParas.camCurGain = CameraParas.camGain[1];
                CameraParas.camCurOffset = CameraParas.camOffset[1];
            }
            else if (binx == 3)
            {
                CameraParas.camCurGain = CameraParas.camGain[2];
                CameraParas.camCurOffset = CameraParas.camOffset[2];
            }
            else if (binx == 4)
            {
                CameraParas.camCurGain = CameraParas.camGain[3];
                CameraParas.camCurOffset = CameraParas.camOffset[3];
            }

            //界面为0-100，作转换，读出0-63
            // Gain is scaled from 0–100 to 0–63 with integer division, so 50 gives 50 × 63 / 100 =
            // 31. The first byte from BitConverter, the low byte on little-endian Windows, becomes
            // the register value. Offset, speed, clamp and motor heating are cut to one byte in
            // the same way, so an offset of 300 would become 44.
            reg.Gain = BitConverter.GetBytes(CameraParas.camCurGain * 63 / 100)[0];
            reg.Offset = BitConverter.GetBytes(CameraParas.camCurOffset)[0];
            // The exposure time in milliseconds, as StartExposure converted it.
            reg.Exptime = (uint)Duration;

            reg.DownloadSpeed = BitConverter.GetBytes(CameraParas.camSpeed)[0];

            reg.AMPVOLTAGE = 1;

            // For a dark frame (light is false), shutter mode 1 is set and Shutter is sent 1. For
            // a light frame, mode 0 is used and Shutter is not called.
            if (light == false)
            {
                reg.MechanicalShutterMode = 1;
                NORRETIA.Shutter(reg.devname, 1);
            }
            else
            {
                reg.MechanicalShutterMode = 0;
            }

            reg.LiveVideo_BeginLine = 0;
            reg.AnitInterlace = 0;
            reg.MultiFieldBIN = 0;  //0 remove 扫描去除伪迹
            reg.TgateMode = 0;
            reg.ShortExposure = 0;
            reg.VSUB = 0;
            reg.TransferBIT = 0;  //0:16Bit; 1:8Bit
            reg.TopSkipNull = 30;
            reg.TopSkipPix = 0;
            reg.DownloadCloseTEC = 0;
            reg.SDRAM_MAXSIZE = 100;

            // The clock adjustment comes from CameraParas.camFineToneValue as it stands at this
            // call.
            reg.ClockADJ = (ushort)CameraParas.camFineToneValue;
                    
            reg.CLAMP = BitConverter.GetBytes(CameraParas.camClamp)[0];

            reg.MotorHeating = BitConverter.GetBytes(CameraParas.camMotorHeating)[0];

            //根据合并方式设置下载参数
            if (binx == 1 && biny == 1)
            {
                // Rows are read from 0 through the last wanted row, so VerticalSize is NumY plus
                // the skipped rows, and SKIP_BOTTOM drops the rest. With overscan removed, NumY
                // 2496 and StartY 0: skip 40, VerticalSize 2536, SKIP_BOTTOM 2574 − 2496 − 40 =
                // 38.
                reg.HBIN = 1;
                reg.VBIN = 1;
                reg.LineSize = ccdWidth;
                reg.VerticalSize = (ushort)(cameraNumY + cameraStartY_Skip);
                reg.SKIP_TOP = 0;
                reg.SKIP_BOTTOM = (ushort)(ccdHeight - cameraNumY - cameraStartY_Skip);
                P_Size = 7168;
                //以上遵行原则：过扫描位于图像的行的前部和后部
                //如果开始行> 0，则表示前面应该跳过的行。
                //如果输出行+跳过起始行的总和<总和输出行；然后滤掉后续的跳过行
                //并保证要输出的行在CCD图象中
            }
            else if (binx == 2 && biny == 2)
            {
                // Same scheme on the half-height frame. NumY 1248, StartY 0 and overscan removed
                // give skip 17, VerticalSize 1265 and SKIP_BOTTOM 1287 − 1248 − 17 = 22. If NumY
                // plus skip exceeds the binned height, the negative result wraps in the ushort
                // cast.
                reg.HBIN = 2;
                reg.VBIN = 2;
                reg.LineSize = ccdWidth / 2;
                reg.VerticalSize = (ushort)(cameraNumY + cameraStartY_Skip);
                reg.SKIP_TOP = 0;
                reg.SKIP_BOTTOM = (ushort)(ccdHeight / 2 - cameraNumY - cameraStartY_Skip);
                P_Size = 7168;
                //以上遵行原则：过扫描位于图像的行的前部和后部
                //如果开始行> 0，则表示前面应该跳过的行。
                //如果输出行+跳过起始行的总和<总和输出行；然后滤掉后续的跳过行
                //并保证要输出的行在CCD图象中
            }
            else if (binx == 3 && biny == 3)
            {
                // Binning 3 uses a fixed line size of 1194, and the chip height is divided by
                // VBIN. NumY 832, StartY 0 and overscan removed give skip 9, VerticalSize 841 and
                // SKIP_BOTTOM 858 − 832 − 9 = 17.
                reg.HBIN = 3;
                reg.VBIN = 3;
                reg.LineSize = 1194;
                reg.VerticalSize = (ushort)(cameraNumY + cameraStartY_Skip);
                reg.SKIP_TOP = 0;
                reg.SKIP_BOTTOM = (ushort)(ccdHeight / reg.VBIN - cameraNumY - cameraStartY_Skip);
                P_Size = 1024;
            }
            else if (binx == 4 && biny == 4)
            {
                // Binning 4 follows the same pattern, with line size 896 and the same 1024-byte
                // patches as binning 3.
                reg.HBIN = 4;
                reg.VBIN = 4;
                reg.LineSize = 896;
                reg.VerticalSize = (ushort)(cameraNumY + cameraStartY_Skip);
                reg.SKIP_TOP = 0;
                reg.SKIP_BOTTOM = (ushort)(ccdHeight / reg.VBIN - cameraNumY - cameraStartY_Skip);
                P_Size = 1024;
            }

            // ImageArray walks ImgData using the raw frame size recorded here, so it has to match
            // the geometry sent to the camera.
            cameraOutPutImgX = reg.LineSize;
            cameraOutPutImgY = reg.VerticalSize;

            // Exposing is set only here, after the register block is filled. Until this point the
            // state is Waiting, and AbortExposure does nothing in that state.
            cameraState = CameraStates.cameraExposing;
            // The register call comes before the read because it fills Total_P[0], which Download
            // passes on.
            NORRETIA.C_sendRegisterNORRETIANew(reg, P_Size, Total_P, PatchNumber); //计算总Patch数量
            NORRETIA.beginVideo(reg.devname);  //开始采集图像.每行传输延时为1.7ms左右

            // With camWaitData2SDRAM set, the thread sleeps before reading, for a time set by the
            // speed and divided by the binning. Speed 0 at binning 2 waits 12000 / 2 = 6000 ms,
            // and a speed outside 0–2 waits 0 ms.
            if (CameraParas.camWaitData2SDRAM == true) //需要等待数据传入SDRAM
            {
                int waitMilliseconds = 0;
                if (reg.DownloadSpeed == 0)
                    waitMilliseconds = 12000 / binx;
                else if (reg.DownloadSpeed == 1)
                    waitMilliseconds = 4000 / binx;
                else if (reg.DownloadSpeed == 2)
                    waitMilliseconds = 20000 / binx;
                Thread.Sleep(waitMilliseconds);
            }
            // Download runs on its own thread, and this thread polls that thread's state every 10
            // ms. The loop ends as soon as the download thread is no longer in the Running state.
            threadDownload = new Thread(new ThreadStart(() =>
            {
                Download();
            }));

            //在线程里面获得图像资料
            threadDownload.Start();
            //等待下载线程执行完毕
            while (threadDownload.ThreadState == ThreadState.Running)
            { Thread.Sleep(10); }

            cameraState = CameraStates.cameraDownload;
            cameraState = CameraStates.cameraIdle;
            // ImageReady is set only after the download returns, so ImageArray does not convert a
            // half-filled ImgData.
            cameraImageReady = true;
        }
        /// <summary>
        /// Checks arguments and records the duration and start time. On a connected camera it waits
        /// for Idle, starts a new thread running Exposure and returns at once; on a disconnected
        /// camera it throws NotConnectedException after recording.
        /// </summary>
        public void StartExposure(double Duration, bool Light)
        {

            if (Duration < 0.0)
                throw new ASCOM.InvalidValueException("StartExposure", Duration.ToString(), "0.0 upwards");
            // Each of NumX, NumY, StartX and StartY is compared on its own with the full unbinned
            // chip size. ImageArray's crop later depends on start plus size staying inside the raw
            // frame.
            if (cameraNumX > ccdWidth)
                throw new ASCOM.InvalidValueException("StartExposure", cameraNumX.ToString(), ccdWidth.ToString());
            if (cameraNumY > ccdHeight)
                throw new ASCOM.InvalidValueException("StartExposure", cameraNumY.ToString(), ccdHeight.ToString());
            if (cameraStartX > ccdWidth)
                throw new ASCOM.InvalidValueException("StartExposure", cameraStartX.ToString(), ccdWidth.ToString());
            if (cameraStartY > ccdHeight)
                throw new ASCOM.InvalidValueException("StartExposure", cameraStartY.ToString(), ccdHeight.ToString());

            // Recorded before waiting for Idle, so LastExposureStartTime is the time of the
            // request.
            cameraLastExposureDuration = Duration;
            exposureStart = DateTime.UtcNow;

            if (connectedState)
            {
                // Blocks the caller, polling every 10 ms, until any earlier exposure has returned
                // to Idle.
                while (cameraState != CameraStates.cameraIdle)
                    Thread.Sleep(10);

                // The previous image stops being readable here, before the new thread starts.
                cameraImageReady = false;
                cameraState = CameraStates.cameraWaiting;

                //开始曝光
                threadStartExposure = new Thread(new ThreadStart(() =>
                {
                    // Seconds become whole milliseconds by truncation: 2.5 s gives 2500, and
                    // 0.0004 s gives 0.
                    Exposure((int)(Duration * 1000), Light);
                }));
                threadStartExposure.Start();
            }
            else
                throw new ASCOM.NotConnectedException("StartExposure");

        }
        #endregion

        /// <summary>
        /// Set/Returns the subframe width, if binning is active, value is in binned  pixels.
        /// </summary>
        public int StartX
        {
            //图像的起始X轴位置
            get
            {
                tl.LogMessage("StartX Get", cameraStartX.ToString());
                return cameraStartX;
            }
            set
            {
                // Stored as given. ChangeStartValue adds the overscan skip at exposure time, and
                // ImageArray uses the result as an offset into the raw, already-binned frame.
                cameraStartX = value;
                tl.LogMessage("StartX Set", value.ToString());
            }
        }

        /// <summary>
        /// Sets/returns the subframe height, in binned pixels. 
        /// </summary>
        public int StartY
        {
            //图像起始Y轴位置
            get
            {

                tl.LogMessage("StartY Get", cameraStartY.ToString());
                return cameraStartY;

            }

            set
            {
                // Stored as given, and handled the same way as StartX for rows.
                cameraStartY = value;
                tl.LogMessage("StartY set", value.ToString());
            }
        }

        /// <summary>
        /// Stops the current exposure, if any. 
        /// </summary>
        /// 总体停止工作
        public void StopExposure()
        {
            //停止曝光
            tl.LogMessage("StopExposure", "stop exposure");

            if (this.cameraState == CameraStates.cameraExposing)//曝光
            {
                // Sends the same force-stop command as AbortExposure but leaves the exposure
                // thread and the state alone, so the thread carries on with its remaining steps.
                NORRETIA.sendForceStop(DevName);
            }
            else if (this.cameraState == CameraStates.cameraReading)//读出
            {
                this.cameraState = CameraStates.cameraWaiting;
            }

        }

        #endregion

        #region Private properties and methods
        // here are some useful properties and methods that can be used as required
        // to help with driver development

        #region ASCOM Registration

        // Register or unregister driver for ASCOM. This is harmless if already
        // registered or unregistered. 
        //
        /// <summary>
        /// 注册驱动，就是将该文件的调用dll，在注册表的Computer\HKEY_LOCAL_MACHINE\SOFTWARE\ASCOM\Camera Drivers创建一个和驱动名字相同的项
        ///注册ASCOM的设备,其实就是把Camera.cs类在注册表中创建一个关于Camera的类，里面装着该驱动的一些信息，当在运行其他程序读到该类后，就知道该设备存在这么个驱动
        /// 然后会调用该驱动改动Computer\HKEY_LOCAL_MACHINE\SOFTWARE\ASCOM\Camera Drivers中数据，好让系统知道有这个类了。
        /// </summary>
        /// <param name="bRegister"></param>
        private static void RegUnregASCOM(bool bRegister)
        {
            // Registers or removes the DeviceID under the Camera device type in the ASCOM Profile;
            // the Profile object is disposed after that single call.
            using (Profile P = new Profile())
            {
                P.DeviceType = "Camera";					//Requires Helper 5.0.3 or later
                if (bRegister)
                {
                    P.Register(driverID, driverDescription);
                }
                else
                {
                    P.Unregister(driverID);
                }
            }
        }

        /// <summary>
        /// COM registration tools call the methods marked with these attributes when the assembly
        /// is registered or unregistered, which adds or removes the ASCOM entry at the same time.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterASCOM(Type t)
        {
            RegUnregASCOM(true);
        }

        [ComUnregisterFunction]
        public static void UnregisterASCOM(Type t)
        {
            RegUnregASCOM(false);
        }


        #endregion
        /// <summary>
        /// Returns true if there is a valid connection to the driver hardware
        /// </summary>
        private bool IsConnected
        {
            get
            {
                return connectedState;
            }
        }

        /// <summary>
        /// Use this function to throw an exception if we aren't connected to the hardware
        /// </summary>
        /// <param name="message"></param>
        private void CheckConnected(string message)
        {
            // Throws NotConnectedException carrying the caller's name; ReadoutModes and the
            // Command methods use it.
            if (!IsConnected)
            {
                throw new ASCOM.NotConnectedException(message);
            }
        }

        /// <summary>
        /// Read the device configuration from the ASCOM Profile store
        /// </summary>
        //以下的代码是公有的，不论是通过在界面上配置相机，还是直接运行相机的初始化，都需要调用ReadProfile()函数
        #region 对应于界面上的共享成员对象的内容读写
        internal void ReadProfile()
        {
            using (Profile driverProfile = new Profile())
            {
                // Each value has a default used when the Profile holds no entry, such as offset 60
                // and pedestal 2500. A stored entry that is not a valid number or boolean makes
                // Convert throw FormatException, and with it the constructor.
                driverProfile.DeviceType = "Camera";
                //强制类型为整形，以执行一些转换

                CameraParas.camBinMode = Convert.ToInt32(driverProfile.GetValue(driverID, STR_BinMode, string.Empty, "1"), CultureInfo.InvariantCulture);
                CameraParas.camSpeed = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Speed, string.Empty, "0"), CultureInfo.InvariantCulture);
                
                // Per-binning values: array index n is read from the subkey for binning n + 1, in
                // the same order WriteProfile writes them.
                CameraParas.camGain[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Gain, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camOffset[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Offset, SubKey_Bin11, "60"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone1[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone1, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone2[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone2, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone3[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone3, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone4[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone4, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone5[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone5, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone6[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone6, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone7[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone7, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone8[0] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone8, SubKey_Bin11, "0"), CultureInfo.InvariantCulture);

                CameraParas.camGain[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Gain, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camOffset[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Offset, SubKey_Bin22, "60"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone1[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone1, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone2[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone2, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone3[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone3, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone4[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone4, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone5[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone5, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone6[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone6, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone7[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone7, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone8[1] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone8, SubKey_Bin22, "0"), CultureInfo.InvariantCulture);

                CameraParas.camGain[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Gain, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camOffset[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Offset, SubKey_Bin33, "60"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone1[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone1, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone2[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone2, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone3[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone3, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone4[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone4, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone5[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone5, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone6[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone6, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone7[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone7, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone8[2] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone8, SubKey_Bin33, "0"), CultureInfo.InvariantCulture);

                CameraParas.camGain[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Gain, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camOffset[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Offset, SubKey_Bin44, "60"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone1[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone1, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone2[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone2, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone3[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone3, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone4[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone4, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone5[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone5, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone6[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone6, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone7[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone7, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);
                CameraParas.camFineTone8[3] = Convert.ToInt32(driverProfile.GetValue(driverID, STR_FineTone8, SubKey_Bin44, "0"), CultureInfo.InvariantCulture);

                // Overscan removal is on by default, so a fresh setup reports 3336 × 2496 images.
                CameraParas.removeOverscan = Convert.ToBoolean(driverProfile.GetValue(driverID, STR_RemoveOverscan, string.Empty, "true"), CultureInfo.InvariantCulture);
                CameraParas.showOverscanWindow = Convert.ToBoolean(driverProfile.GetValue(driverID, STR_ShowOverscanInWindow, string.Empty, "false"), CultureInfo.InvariantCulture);

                CameraParas.camPedestal = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Pedestal, string.Empty, "2500"), CultureInfo.InvariantCulture);
                CameraParas.camClamp = Convert.ToInt32(driverProfile.GetValue(driverID, STR_Clamp, string.Empty, "0"), CultureInfo.InvariantCulture);
                CameraParas.camWaitData2SDRAM = Convert.ToBoolean(driverProfile.GetValue(driverID, STR_NoUSBduringReadout, string.Empty, "false"), CultureInfo.InvariantCulture);
                CameraParas.camMotorHeating = Convert.ToInt32(driverProfile.GetValue(driverID, STR_MotoHeating, string.Empty, "0"), CultureInfo.InvariantCulture);

                //给当前参数赋值，主要为了方便
                
                if (CameraParas.camBinMode == 4)
                {
                    // The current gain and offset follow the stored binning. Values 2, 3 and 4
                    // select their entries, and every other value, including 1 and out-of-range
                    // numbers, falls back to entry 0.
                    CameraParas.camCurGain = CameraParas.camGain[3];
                    CameraParas.camCurOffset = CameraParas.camOffset[3];
                }
                else if (CameraParas.camBinMode == 3)
                {
                    CameraParas.camCurGain = CameraParas.camGain[2];
                    CameraParas.camCurOffset = CameraParas.camOffset[2];
                }
                else if (CameraParas.camBinMode == 2)
                {
                    CameraParas.camCurGain = CameraParas.camGain[1];
                    CameraParas.camCurOffset = CameraParas.camOffset[1];
                }
                else
                {

                    CameraParas.camCurGain = CameraParas.camGain[0];
                    CameraParas.camCurOffset = CameraParas.camOffset[0];
                }
                
            }
        }

        /// <summary>
        /// Write the device configuration to the  ASCOM  Profile store
        /// </summary>
        internal void WriteProfile()
        {
            // The four per-binning subkeys are created first, so the writes below that name them
            // have a key to go into.
            using (Profile driverProfile = new Profile())
            {
                driverProfile.DeviceType = "Camera";
                driverProfile.CreateSubKey(driverID, SubKey_Bin11);
                driverProfile.CreateSubKey(driverID, SubKey_Bin22);
                driverProfile.CreateSubKey(driverID, SubKey_Bin33);
                driverProfile.CreateSubKey(driverID, SubKey_Bin44);

                // Writes every value ReadProfile reads, under the same names and subkeys,
                // formatted with the invariant culture so the Convert calls in ReadProfile parse
                // them back.
                driverProfile.WriteValue(driverID, STR_BinMode, CameraParas.camBinMode.ToString(CultureInfo.InvariantCulture));
                driverProfile.WriteValue(driverID, STR_Speed, CameraParas.camSpeed.ToString(CultureInfo.InvariantCulture));

                driverProfile.WriteValue(driverID, STR_Gain, CameraParas.camGain[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_Offset, CameraParas.camOffset[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone1, CameraParas.camFineTone1[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone2, CameraParas.camFineTone2[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone3, CameraParas.camFineTone3[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone4, CameraParas.camFineTone4[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone5, CameraParas.camFineTone5[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone6, CameraParas.camFineTone6[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone7, CameraParas.camFineTone7[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_FineTone8, CameraParas.camFineTone8[0].ToString(CultureInfo.InvariantCulture), SubKey_Bin11);
                driverProfile.WriteValue(driverID, STR_Gain, CameraParas.camGain[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_Offset, CameraParas.camOffset[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone1, CameraParas.camFineTone1[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone2, CameraParas.camFineTone2[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone3, CameraParas.camFineTone3[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone4, CameraParas.camFineTone4[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone5, CameraParas.camFineTone5[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone6, CameraParas.camFineTone6[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone7, CameraParas.camFineTone7[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_FineTone8, CameraParas.camFineTone8[1].ToString(CultureInfo.InvariantCulture), SubKey_Bin22);
                driverProfile.WriteValue(driverID, STR_Gain, CameraParas.camGain[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_Offset, CameraParas.camOffset[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone1, CameraParas.camFineTone1[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone2, CameraParas.camFineTone2[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone3, CameraParas.camFineTone3[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone4, CameraParas.camFineTone4[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone5, CameraParas.camFineTone5[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone6, CameraParas.camFineTone6[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone7, CameraParas.camFineTone7[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_FineTone8, CameraParas.camFineTone8[2].ToString(CultureInfo.InvariantCulture), SubKey_Bin33);
                driverProfile.WriteValue(driverID, STR_Gain, CameraParas.camGain[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_Offset, CameraParas.camOffset[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone1, CameraParas.camFineTone1[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone2, CameraParas.camFineTone2[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone3, CameraParas.camFineTone3[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone4, CameraParas.camFineTone4[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone5, CameraParas.camFineTone5[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone6, CameraParas.camFineTone6[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone7, CameraParas.camFineTone7[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);
                driverProfile.WriteValue(driverID, STR_FineTone8, CameraParas.camFineTone8[3].ToString(CultureInfo.InvariantCulture), SubKey_Bin44);

                // Booleans are written as "True" or "False", which Convert.ToBoolean reads back.
                driverProfile.WriteValue(driverID, STR_RemoveOverscan, CameraParas.removeOverscan.ToString(CultureInfo.InvariantCulture));
                driverProfile.WriteValue(driverID, STR_ShowOverscanInWindow, CameraParas.showOverscanWindow.ToString(CultureInfo.InvariantCulture));

                driverProfile.WriteValue(driverID, STR_Pedestal, CameraParas.camPedestal.ToString(CultureInfo.InvariantCulture));
                driverProfile.WriteValue(driverID, STR_Clamp, CameraParas.camClamp.ToString(CultureInfo.InvariantCulture));
                driverProfile.WriteValue(driverID, STR_NoUSBduringReadout, CameraParas.camWaitData2SDRAM.ToString(CultureInfo.InvariantCulture));
                driverProfile.WriteValue(driverID, STR_MotoHeating, CameraParas.camMotorHeating.ToString(CultureInfo.InvariantCulture));
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// Current binning for both axes. ReadProfile loads camBinMode but does not copy it here,
        /// so a new driver object starts at binning 1 until SetupDialog or BinX changes it.
        /// </summary>
        private short binx = 1; //设置的binning模式
        private short biny = 1;
        /// <summary>
        /// Highest binning reported to clients, the same for both axes.
        /// </summary>
        short maxbinx = 4;
        short maxbiny = 4;

        //以下与CCD镜头温度有关的变量
        private double ccdSetTemperature = -10.0d;
        /// <summary>
        /// Clients see the −10 °C setpoint and the 25 °C temperature until the first CCDTemperature
        /// read on a connected camera replaces the temperature.
        /// </summary>
        private double ccdTemperature = 25.0d;
        /// <summary>
        /// PWM ceiling passed to C_TempControl; 255 allows the full 0–255 range that CCDTemperature
        /// turns into a percentage.
        /// </summary>
        private byte ccdMaxPWM = 255;

        //是否启动冷却
        private bool coolerOnState;
        /// <summary>
        /// The percentage reported by CoolerPower, set only inside CCDTemperature.
        /// </summary>
        private double ccdCoolerPower = 0;

        /// <summary>
        /// One-element arrays read back after C_TempControl: currentTemp[0] becomes ccdTemperature
        /// and currentPWM[0] gives the cooler power.
        /// </summary>
        double[] currentTemp = new double[1];
        byte[] currentPWM = new byte[1];
        

    }
}
