/*
 * Wraps a native DFU library for a sounder device and reports to callers through two events. A
 * thread-pool timer polls the library every 250 ms for progress percent and the current operation
 * code, and posts a StateEventArgs to the synchronization context captured at construction, so
 * status handlers run there. GetDevice queries the device, records its identity and raises the
 * connection event. ReadDevice, Upgrade, Abort and Detach act only after GetDevice has marked the
 * device attached. GetDevice, GetContext, ReadDevice, UpLoad and Upgrade make their native calls
 * inside one lock, so polling and these commands do not overlap.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace TorlaTec
{
    //Class to pass DFU Context back 
    public class StateEventArgs : EventArgs
    {

        /// <summary>
        /// Carries one poll result: percent done, the operation's display text, and the same
        /// operation code cast to enSysOperation.
        /// </summary>
        private int m_Progress;
        private string m_strOperation;
        private enSysOperation m_enOperation;
        
        public StateEventArgs(int prog, string op,enSysOperation v)
        {
            this.Progress = prog;
            this.sOperation = op;
            this.eOperation = v;
        }


        public int Progress
        {
            get { return m_Progress; }
            set { m_Progress = value; }
        }


        public string sOperation
        {
            get { return m_strOperation; }
            set { m_strOperation = value; }
        }

        public enSysOperation eOperation
        {
            get { return m_enOperation; }
            set { m_enOperation = value; }
        }
    }


    //Class to pass connection state event
    public class ConectionEventArgs : EventArgs
    {
        /// <summary>
        /// GetDevice fills these with the library's vendor id, product id and name on attach, and
        /// with 0, 0 and an empty name when no device is found.
        /// </summary>
        private enConnectionState m_enConnector;
        private int m_VendorId;
        private int m_ProductId;
        private string m_Name;

        public ConectionEventArgs(enConnectionState st, int vid, int pid, string name)
        {
            this.state = st;
            this.ProductId = pid;
            this.VendorId = vid;
            this.SounderName = name;
        }

        public enConnectionState state
        {
            get { return m_enConnector; }
            set { m_enConnector = value; }
        }

        public int VendorId
        {
            get { return m_VendorId; }
            set { m_VendorId = value; }
        }

        public int ProductId
        {
            get { return m_ProductId; }
            set { m_ProductId = value; }
        }

        public string SounderName
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }

    //*************************************************************
    public class DFUInterface
    {
        //********************************************
        // Public event to notify of change in status 
        public event EventHandler<ConectionEventArgs> EventSounderConnectionState;

        // Public event to notify of progress.
        public event EventHandler<StateEventArgs> EventSounderStatus;

        //*********************************************

        private string m_ProductName;
        private ushort m_VendorId;
        private ushort m_ProductId;
        private enConnectionState m_Connected;

        private DFUContext m_Context;

        private Timer m_Timer;
        private TimerCallback m_TimerCB;
        private SynchronizationContext m_DfuSyncContext;

        /// <summary>
        /// Indexed by the operation code from the library: 0 reads "Idle", 4 "Programming" and 8
        /// "Read Complete". Only codes 0 to 8 have entries, and GetContext casts the same code to
        /// enSysOperation.
        /// </summary>
        private string[] strOperation = new string[] { "Idle",
                                                           "Disconnecting",
                                                           "Reading",
                                                           "Erasing", 
                                                           "Programming",
                                                           "Verifying" ,
                                                           "Verify Pass" ,
                                                           "Verify Fail" ,
                                                           "Read Complete" };

        //This code wraps the FULDFU DLL API 


        //******************** DLL IMPORTS **********************************          
        [DllImport("FULDFU.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        private static extern int dfuGetOperation(ref int Operation);

        /// <summary>
        /// Fills vid, pid and the product string up to length characters; GetDevice treats a
        /// nonzero return as a device found.
        /// </summary>
        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuGetDevice(ref UInt16 pVid, ref UInt16 pPid, StringBuilder ProdStr, UInt16 length);

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuAbort();

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuReadDevice( StringBuilder filename, UInt16 Sectors, UInt32 Target, UInt16 BinOrDfu);

        /// <summary>
        /// Writes into the struct passed by reference. Here that struct is the shared m_Context, so
        /// callers hold m_sysLock while this runs.
        /// </summary>
        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuGetContext(ref DFUContext Context);


        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuUpLoad(StringBuilder filename, UInt32 Target);

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto, SetLastError = true)]
        private static extern UInt32 dfuUpgrade(StringBuilder filename, UInt32 Target);

        /// <summary>
        /// Public, and called from CreateDfuFile without m_sysLock; note that vid comes before pid
        /// here.
        /// </summary>
        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern UInt32 dfuCreateDfuFile(StringBuilder inputfile, StringBuilder outdfufile, StringBuilder TargetName, UInt16 vid, UInt16 pid, UInt16 bcd);

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern UInt32 dfuDetach();

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern UInt32 dfuVerify();

        [DllImport("FULDFU.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        public static extern UInt32 Test();


        //**************************************************************
        //constructor
        public DFUInterface()
         {
             // Captured here so timer callbacks can post status events back to the creating
             // thread; a thread without a context gets the default one, which posts to the pool.
             m_DfuSyncContext = SynchronizationContext.Current ?? new SynchronizationContext();
             m_ProductName = "";
             m_VendorId = 0;
             m_ProductId = 0;
             m_Connected = enConnectionState.enDisconnected;
             m_Context = new DFUContext();
             // The lock object must exist before the timer below starts, since every callback
             // locks on it.
             m_sysLock = new Object();

             // The timer's state argument is the captured context, which GetContext reads back to
             // know where to post.
             m_TimerCB = new TimerCallback(GetContext);

             //poll context every 250ms, starting after 1s
             m_Timer = new Timer(m_TimerCB, m_DfuSyncContext, 1000, 250);
         }


        //kill timer before shutting dll
        public void CloseDFUInterface()
        {
            dfuAbort();
            // An infinite due time stops further callbacks; the period argument has no effect
            // then.
            m_Timer.Change(Timeout.Infinite, 1000);
            m_Timer.Dispose();
            m_Connected = enConnectionState.enDisconnected;
        }


        //*********************public methods************************************************

        //get device info
        public bool GetDevice()
        {
            bool fRc = false;
            UInt16 ven = 0;
            UInt16 pid = 0;
            // The capacity of 255 is passed as the buffer length, so the library writes at most
            // that many characters.
            StringBuilder man = new StringBuilder(255);
            ConectionEventArgs e;
            lock (m_sysLock)
            {
                if (dfuGetDevice(ref ven, ref pid, man, (UInt16)(man.Capacity)) != 0)
                {
                    m_ProductName = man.ToString();
                    m_VendorId = ven;
                    m_ProductId = pid;
                    m_Connected = enConnectionState.enAttached;
                    fRc = true;

                    e = new ConectionEventArgs(enConnectionState.enAttached, m_VendorId, m_ProductId, m_ProductName);
                    if (EventSounderConnectionState != null)
                    {
                        // Handlers run on the calling thread while m_sysLock is held, which holds
                        // off the polling timer until they return.
                        EventSounderConnectionState(this, e);
                    }
                }
                else
                {
                    // A failed query leaves ProductName, VendorId and ProductId at their last
                    // values; only the state and the event report the loss.
                    m_Connected = enConnectionState.enDisconnected;
                    e = new ConectionEventArgs(enConnectionState.enDisconnected, 0, 0, "");
                    if (EventSounderConnectionState != null)
                    {
                        EventSounderConnectionState(this, e);
                    }
                }
            }


            // Returns true when a device was found; the connection event tells the same.
            return fRc;
        }

        /// <summary>
        /// Guards m_Context and the native calls that read or drive the device; created in the
        /// constructor.
        /// </summary>
        object m_sysLock;

        //poll context
        public void GetContext(Object state)
        {
            // The context captured by the constructor; Post queues the event there instead of
            // raising it on the timer thread.
            SynchronizationContext currentContext = state as SynchronizationContext; //pass synch context
            int op = 0;

            lock (m_sysLock)
            {
                // Context and operation are read within one locked step, so the event pairs values
                // from the same poll.
                dfuGetContext(ref m_Context);
                dfuGetOperation(ref op);
                // No event args are built or posted when no handler is attached.
                if (EventSounderStatus != null)
                {
                    // Example: Percent 40 and op 4 give Progress 40, text "Programming" and
                    // (enSysOperation)4.
                    StateEventArgs e = new StateEventArgs(m_Context.Percent, strOperation[op],(enSysOperation)op);

                    currentContext.Post(new SendOrPostCallback(SendEventContext), e);
                }
            }
        }

        //event sent to synch context
        private void SendEventContext(Object v)
        {
            // The last handler may have been removed after the post was queued.
            EventHandler<StateEventArgs> handler = EventSounderStatus;
            if (handler != null)
            {
                handler(this, (StateEventArgs)v);
            }
        }


        //read config from sounder
        public bool ReadDevice(string filename, UInt16 Sectors, UInt16 target, UInt16 binorDfu)
        {
            bool fRc = false;
            UInt32 err = 0;
            StringBuilder fn;
            // Returns false without calling the library unless the state is attached. GetDevice
            // sets that state; a failed GetDevice, Detach or CloseDFUInterface clears it.
            if (m_Connected == enConnectionState.enAttached)
            {
                lock (m_sysLock)
                {
                    // The name is copied into a 128-capacity builder to pass it to the native call
                    // as text.
                    fn = new StringBuilder(128);
                    fn.Append(filename);
                    err = dfuReadDevice(fn, Sectors, target, binorDfu);
                    // A nonzero result from the library counts as success.
                    fRc = err > 0 ? true : false;
                }
            }
            return fRc;
        }

        //UploadConfig from file to sounder
        public bool UpLoad(string fileName, int Target)
        {
            bool fRc = false;
            UInt32 err = 0;
            StringBuilder FileName;

            // Names of four characters or fewer are refused without calling the library; unlike
            // Upgrade, no attached check is made.
            if (fileName.Length > 4)
            {
                lock (m_sysLock)
                {
                    FileName = new StringBuilder(128);
                    FileName.Append(fileName);

                    err = dfuUpLoad(FileName, (UInt32)Target);
                    fRc = err > 0 ? true : false;
                 }
            }
            return fRc;
        }


        public bool Upgrade(string fileName, int Target)
        {
            bool fRc = false;
            UInt32 err = 0;
            StringBuilder FileName;

            // Needs both a name longer than four characters and an attached device, otherwise it
            // returns false at once.
            if (fileName.Length > 4 && m_Connected == enConnectionState.enAttached)
            {
                lock (m_sysLock)
                {
                    FileName = new StringBuilder(128);
                    FileName.Append(fileName);

                    err = dfuUpgrade(FileName, (UInt32)Target);
                    fRc = err > 0 ? true : false;
                }
            }
            return fRc;
        }


        //abort
        public bool Abort()
        {
            bool fRc = false;

            // Returns true when the abort was sent to an attached device and the library took it.
            if (m_Connected == enConnectionState.enAttached)
            {
                // Takes no lock, so it does not wait for a locked read, upload or upgrade call to
                // return.
                fRc = dfuAbort() > 0 ? true : false;
            }
            return fRc;
        }

        //detach
        public bool Detach()
        {
            bool fRc = false;

            if (m_Connected == enConnectionState.enAttached)
            {
                fRc = dfuDetach() > 0 ? true : false;
                // The state turns disconnected whatever the library returns, so later device calls
                // need a fresh GetDevice first.
                m_Connected = enConnectionState.enDisconnected;
            }
            return fRc;
        }


        //Operation string
        public string GetOperationString()
        {
            lock (m_sysLock)
            {
                // m_Context.Operation indexes the same table as the polled operation code, under
                // the lock the poll uses.
                return strOperation[m_Context.Operation];
            }
        }

        //Percent
        public string GetOperationPercent()
        {
            lock (m_sysLock)
            {
                // "D3" pads to three digits: 7 gives "007", 100 gives "100".
                return m_Context.Percent.ToString("D3");
            }
        }

        //CreateDfuFile
        public bool CreateDfuFile(string filein, string fileout , string TargetName, UInt16 ProductId, UInt16 VendorId, UInt16 Bcd)
        {
            bool fRc = false;
            StringBuilder TName= new StringBuilder();
            TName.Append(TargetName);

            StringBuilder fin = new StringBuilder();
            fin.Append(filein);
            StringBuilder fout = new StringBuilder();
            fout.Append(fileout);

            // Passes VendorId before ProductId, matching the native signature rather than this
            // method's parameter order; a nonzero result is success.
            if (dfuCreateDfuFile(fin, fout, TName, VendorId, ProductId, Bcd) != 0)
            {
                fRc = true;
            }

            return fRc;
        }


        /// <summary>
        /// Reports the last state set by GetDevice, Detach or CloseDFUInterface; it does not query
        /// the device.
        /// </summary>
        public enConnectionState IsConnected()
        {
            return  m_Connected;
        }

        /// <summary>
        /// Holds the value from the last successful GetDevice; a failed call leaves it unchanged.
        /// </summary>
        public string ProductName
        {
            get
            {
                return m_ProductName;
            }
        }

        public UInt16 VendorId
        {
            get
            {
                return m_VendorId;
            }
        }

        public UInt16 ProductId
        {
            get
            {
                return m_ProductId;
            }
        }
    }
}
