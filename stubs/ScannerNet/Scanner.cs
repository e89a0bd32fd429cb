// Stands in for the M3 SDK's ScannerNet.dll (the built-in barcode scanner). The "scan engine" is
// the file named by the environment variable SCANNER_FEED: each line appended to it while a
// Scanner is open is one scan, raised as ScannerDataEvent on the UI thread to every subscribed
// Scanner of the process. Scanner.Scan(data) feeds one scan directly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ScannerNet
{
    public enum SCAN_DEVICE_TYPE
    {
        SM3X, SCAN_DEV_IMAGE_SCANNER, SCAN_DEV_LSER, IMG_SCAN, SCAN_DEVICE_TYPE_INTERNAL, SCANDEVICE_SE955,
        SCAN_DEVICE_TYPE_M3_SE4710, CONST_CK30, SCAN_DEVICE_MC32N0, SCAN_DEVICETYPE_IMAGER, SCAN_DEVICE_PPT2740,
        SD_950, SE_4300
    }

    public struct EAN13_PARAMS
    {
        public bool bEnable, bBOOKLAND, bXCD, bAddOn;
    }

    public struct UPCA_PARAMS
    {
        public bool bEnable, bXNum, bXCD, bUPCA_AS_EAN13, bAddOn;
    }

    public class ScannerDataArgs : EventArgs
    {
        public ScannerDataArgs(string data) { ScanData = data; }
        public string ScanData { get; private set; }
    }

    public delegate void ScannerDataDelegate(object sender, ScannerDataArgs e);

    public class Scanner
    {
        static readonly List<WeakReference> all = new List<WeakReference>();
        static int openCount;
        static EAN13_PARAMS ean13 = new EAN13_PARAMS { bEnable = true, bXCD = true };
        static UPCA_PARAMS upca = new UPCA_PARAMS { bEnable = true, bXNum = true, bXCD = true };
        static readonly Dictionary<int, int> hotKeys = new Dictionary<int, int>();
        static System.Windows.Forms.Timer poll;
        static long feedPos;

        readonly SynchronizationContext context;
        bool open;

        public event ScannerDataDelegate ScannerDataEvent;

        public Scanner()
        {
            context = SynchronizationContext.Current;
            lock (all) all.Add(new WeakReference(this));
        }

        public SCAN_DEVICE_TYPE GetDeviceType()
        {
            // A fixed engine type in this stub, whatever the machine; on the device the SDK
            // reports the engine actually fitted.
            return SCAN_DEVICE_TYPE.SM3X;
        }

        public bool Open()
        {
            if (open) return true;
            open = true;
            if (openCount++ == 0)
            {
                string feed = Environment.GetEnvironmentVariable("SCANNER_FEED");
                feedPos = feed != null && File.Exists(feed) ? new FileInfo(feed).Length : 0;
                if (!string.IsNullOrEmpty(feed))
                {
                    poll = new System.Windows.Forms.Timer { Interval = 200 };
                    poll.Tick += delegate { ReadFeed(feed); };
                    poll.Start();
                }
            }
            return true;
        }

        public bool Close()
        {
            if (open && --openCount == 0 && poll != null)
            {
                poll.Dispose();
                poll = null;
            }
            open = false;
            return true;
        }

        public bool RegHotKey(int id, int key, bool suspend)
        {
            // In this stub the key is only recorded and suspend is ignored, so no key press ever
            // starts a scan; scans come only from the feed file or Scan.
            hotKeys[id] = key;
            return true;
        }

        public bool UnRegHotKey(int id)
        {
            return hotKeys.Remove(id);
        }

        /// <summary>
        /// These settings only steer Decode below in this stub; no scan engine is configured by
        /// them.
        /// </summary>
        public bool SetEAN13(ref EAN13_PARAMS param)
        {
            ean13 = param;
            return true;
        }

        public bool SetUPCA(ref UPCA_PARAMS param)
        {
            upca = param;
            return true;
        }

        static void ReadFeed(string feed)
        {
            if (!File.Exists(feed)) return;
            using (FileStream fs = new FileStream(feed, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (fs.Length < feedPos) feedPos = 0;
                fs.Position = feedPos;
                string text = new StreamReader(fs).ReadToEnd();
                int end = text.LastIndexOf('\n') + 1;   // a line counts once it is complete
                feedPos += System.Text.Encoding.UTF8.GetByteCount(text.Substring(0, end));
                foreach (string line in text.Substring(0, end).Split('\n'))
                    if (line.Trim() != "") Scan(line.Trim());
            }
        }

        /// <summary>One scan, decoded as the symbology settings say; dropped while no scanner is open.</summary>
        public static void Scan(string data)
        {
            if (openCount == 0) return;
            data = Decode(data);
            if (data == null) return;
            List<Scanner> targets = new List<Scanner>();
            lock (all)
            {
                all.RemoveAll(w => !w.IsAlive);
                foreach (WeakReference w in all)
                {
                    Scanner s = w.Target as Scanner;
                    if (s != null && s.ScannerDataEvent != null) targets.Add(s);
                }
            }
            foreach (Scanner s in targets)
            {
                Scanner target = s;
                if (target.context != null && target.context != SynchronizationContext.Current)
                    target.context.Post(delegate { target.Raise(data); }, null);
                else
                    target.Raise(data);
            }
        }

        void Raise(string data)
        {
            ScannerDataDelegate handler = ScannerDataEvent;
            if (handler != null) handler(this, new ScannerDataArgs(data));
        }

        // UPC-A (12 digits) and EAN-13 (13 digits, Bookland 978...) follow the SetUPCA / SetEAN13 settings.
        static string Decode(string data)
        {
            bool digits = data.Trim('0', '1', '2', '3', '4', '5', '6', '7', '8', '9') == "";
            if (digits && data.Length == 12)
            {
                if (!upca.bEnable) return null;
                if (upca.bUPCA_AS_EAN13) return ean13.bXCD ? "0" + data : "0" + data.Substring(0, 11);
                if (!upca.bXCD) data = data.Substring(0, 11);
                if (!upca.bXNum) data = data.Substring(1);
            }
            else if (digits && data.Length == 13)
            {
                if (!ean13.bEnable) return null;
                if (ean13.bBOOKLAND && data.StartsWith("978"))   // Bookland: reported as ISBN-10
                {
                    int sum = 0;
                    for (int i = 0; i < 9; i++) sum += (10 - i) * (data[3 + i] - '0');
                    int check = (11 - sum % 11) % 11;
                    return data.Substring(3, 9) + (check == 10 ? "X" : check.ToString());
                }
                if (!ean13.bXCD) data = data.Substring(0, 12);
            }
            return data;
        }
    }
}
