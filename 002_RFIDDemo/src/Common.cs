/*
 * Holds process-wide static state for the demo: the reader registry and current reader built from
 * DemoConfig in the static constructor, the beep switch, tag filter settings and a lock object.
 * MyBeep and MyPlaySound start beep and bPlaySound on thread-pool threads through delegate
 * BeginInvoke and return at once. Both sound routines share isConsoleBeep as a busy flag, so a
 * request that arrives while it is cleared is dropped rather than queued.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ReaderAPI;

namespace RFIDDemo
{
    public class Common
    {
        public static bool IsSingleReader = true;

        public static CommonReader Reader = null;
        public static Dictionary<string, CommonReader> Readers = new Dictionary<string, CommonReader>();

        //add by 2014-06-13
        public static volatile Boolean IsBeep = false;

        public static DemoConfigFile DemoConfig = new DemoConfigFile();


        public static Object LockRxdTagData = new object();

        //标签过滤设置 add by 20150728
        public static Filter_Type filterType = Filter_Type.FILTER_NULL;//标签过滤类型
        public static string epcFilter = "";//通过EPC过滤
        public static bool filterEnable = false;//开启标签过滤
        public static ushort filterRepeatTime = 0;//过滤周期
        public static byte filterRssi = 0;//过滤信号强度设置


        public static volatile bool isConsoleBeep = true;
        public static volatile bool isWinBeep = false;

        //异步方法
        private static AsyncEventHandler asy = new AsyncEventHandler(beep);
        public delegate void AsyncEventHandler();

        /// <summary>
        /// Runs after the field initializers, so DemoConfig is already loaded. Readers is keyed by
        /// each reader's ReaderName, and a repeated key makes Add throw, failing the type's
        /// initialization; Reader stays null when no configured name equals CurrentReaderName.
        /// </summary>
        static Common()
        {
            IsSingleReader = DemoConfig.IsSingleReader;
            IsBeep = DemoConfig.IsBeep;
            string currentName = DemoConfig.CurrentReaderName;
            foreach (string name in DemoConfig.GetReadNames())
            {
                CommonReader reader = new CommonReader(name);
                Readers.Add(reader.ReaderName, reader);
                if (currentName == name)
                {
                    Reader = reader;
                }
            }
        }

        #region 声音播放方式

        public const int MB_ICONEXCLAMATION = 0x00000030;

        [DllImport("user32.dll")]
        public static extern bool MessageBeep(uint uType);

        [DllImport("kernel32.dll")]
        private static extern int Beep(
            int dwFreq,	    // sound frequency, in hertz
            int dwDuration 	// sound duration, in milliseconds
            );
        const int SND_ASYNC = 0x0001;
        //播放wav 语音文件
        [DllImport("winmm.dll")]
        private static extern int sndPlaySoundA(
            byte[] lpszSoundName,
            int uFlags
            );
        const int SND_MEMORY = 0x0004;//播放内存中的声音（参数pszSound指向装入内存的声音数据）    

        //定义一个Windows API函数
        protected const int SND_FILENAME = 0x00020000;/*name is a file name*/
        [DllImport("Winmm.dll", CharSet = CharSet.Auto)]
        protected static extern bool PlaySound(string strFile, IntPtr hMod, int flag);



        //蜂鸣声异步播放
        private static AsyncEventHandler asyPlaySound = new AsyncEventHandler(bPlaySound);

        //事件异步方式方式发出蜂鸣声
        public static void MyBeep()
        {
            // No callback or EndInvoke is used, so the caller never waits and never sees the
            // outcome.
            asy.BeginInvoke(null, null);
        }
        // Beep
        private static void beep()
        {
            if (isConsoleBeep)
            {
                // Cleared for the 100 ms tone so overlapping calls skip it; volatile makes the
                // change visible to other pool threads.
                isConsoleBeep = false;
                Console.Beep(4500, 100);
                isConsoleBeep = true;
            }
        }


        //事件异步方式方式
        public static void MyPlaySound()
        {
            asyPlaySound.BeginInvoke(null, null);
        }


        // 播放 beep.wav 文件
        private static void bPlaySound()
        {
            if (isConsoleBeep)
            {
                isConsoleBeep = false;
                string spath = APIPath.folderName + @"\beep.wav";
                // The flag is SND_FILENAME | SND_ASYNC, so PlaySound returns while the sound still
                // plays and the busy flag is held only for about the 10 ms sleep.
                var ret = PlaySound(spath, IntPtr.Zero, 0x00020000 | 0x0001);
                System.Threading.Thread.Sleep(10);
                isConsoleBeep = true;
            }

        }
        #endregion 
    }
}
