/*
 * Runs a hidden Win32 window on its own thread, using a window class named MsnMsgrUIManager, and
 * turns WM_COPYDATA messages sent to it into ReceiveMsnCommand events. Start creates the thread;
 * appLoop registers the class, creates the window, sets enable and pumps messages until the loop
 * ends, then Dispose destroys the window and unregisters the class. Stop aborts the thread and
 * posts a message to wake the pump. WndProc splits the copied UTF-16 text into fields and builds a
 * ReceiveMsnCommandEventArgs, so handlers run on the listener thread, not on the thread that
 * called Start.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

public class MsnCommandListener : IDisposable
{
    /// <summary>
    /// WindowProcedure
    /// </summary>
    private delegate IntPtr WindowProcedure(
        IntPtr hWnd,
        uint msg,
        IntPtr wParam,
        IntPtr lParam);

    /// <summary>
    /// WNDCLASSEXのラッパークラス
    /// </summary>
    private struct WNDCLASSEX
    {
        /// <summary>
        /// cbSize must hold the marshaled size of this struct; appLoop fills it with Marshal.SizeOf
        /// after the other fields are set.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public int cbSize;
        [MarshalAs(UnmanagedType.U4)]
        public int style;
        /// <summary>
        /// Marshaled as a native function pointer; keeping the struct in the wcex field keeps the
        /// delegate reachable while the window can still call it.
        /// </summary>
        public MsnCommandListener.WindowProcedure lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public IntPtr hInstance;
        public IntPtr hIcon;
        public IntPtr hCursor;
        public IntPtr hbrBackground;
        public string lpszMenuName;
        /// <summary>
        /// Marshaled as an ANSI string because RegisterClass uses CharSet.Ansi; Dispose passes the
        /// same name to UnregisterClass.
        /// </summary>
        public string lpszClassName;
        public IntPtr hIconSm;
    }

    /// <summary>
    /// COPYDATASTRUCT
    /// </summary>
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// Not read by WndProc.
        /// </summary>
        public IntPtr dwData;
        /// <summary>
        /// Byte count of the block at data; WndProc halves it to get the UTF-16 character count,
        /// e.g. 24 bytes are read as 12 characters.
        /// </summary>
        public int cbData;
        public IntPtr data;
    }

    /// <summary>
    /// MSG
    /// </summary>
    private struct MSG
    {
        public IntPtr hWnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        /// <summary>
        /// System.Drawing.Point holds two ints, matching the layout of the native point in MSG.
        /// </summary>
        public System.Drawing.Point pt;
    }

    /// <summary>
    /// RegisterClassEx
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "RegisterClassEx",
        CharSet = CharSet.Ansi,
        SetLastError = true)]
    private static extern IntPtr RegisterClass(
        ref MsnCommandListener.WNDCLASSEX lpwcx);

    /// <summary>
    /// CreateWindowEx
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "CreateWindowEx",
        CharSet = CharSet.Ansi,
        SetLastError = true)]
    private static extern IntPtr CreateWindowEx(
        uint dwExStyle,
        string lpClassName,
        string lpWindowName,
        uint dwStyle,
        int x,
        int y,
        int nWidth,
        int nHeight,
        IntPtr hWndParent,
        IntPtr hMenu,
        IntPtr hInstance,
        IntPtr lpParam);

    /// <summary>
    /// GetMessage
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "GetMessageA",
        CharSet = CharSet.Ansi,
        SetLastError = true)]
    private static extern bool GetMessage(
        ref MsnCommandListener.MSG m,
        IntPtr hWnd,
        uint wMsgFilterMin,
        uint wMsgFilterMax);

    /// <summary>
    /// TranslateMessage
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "TranslateMessage")]
    private static extern bool TranslateMessage(
        ref MsnCommandListener.MSG m);

    /// <summary>
    /// DispatchMessage
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "DispatchMessage")]
    private static extern void DispatchMessage(ref MsnCommandListener.MSG m);

    /// <summary>
    /// DefWindowProc
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "DefWindowProc")]
    private static extern IntPtr DefWindowProc(
        IntPtr hWnd,
        uint msg,
        IntPtr wParam,
        IntPtr lParam);

    /// <summary>
    /// UnregisterClass
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "UnregisterClass",
        CharSet = CharSet.Ansi,
        SetLastError = true)]
    private static extern bool UnregisterClass(
        string lpClassName,
        IntPtr hInstance);

    /// <summary>
    /// PostMessage
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "PostMessage")]
    private static extern IntPtr PostMessage(
        IntPtr hWnd,
        uint msg,
        IntPtr wParam,
        IntPtr lParam);

    /// <summary>
    /// DestroyWindow
    /// </summary>
    [DllImport("user32.dll",
        EntryPoint = "DestroyWindow")]
    private static extern bool DestroyWindow(
        IntPtr hWnd);

    #region メンバ
    /// <summary>
    /// Thread running appLoop; Start replaces it only when it is null or no longer alive.
    /// </summary>
    private Thread app;
    /// <summary>
    /// Set true by appLoop only after the window exists and false once the message loop ends; Stop
    /// requires it to be true.
    /// </summary>
    private bool enable;

    //ウィンドウクラス作成のため、p/I等で必要
    private IntPtr hInstance;
    /// <summary>
    /// Checked only for zero; the class is later unregistered by name, not by this value.
    /// </summary>
    private IntPtr atom;
    /// <summary>
    /// Zero when no window exists; Dispose uses it as its guard and Stop posts to it.
    /// </summary>
    private IntPtr hWnd;

    //ウィンドウクラスの情報
    private MsnCommandListener.WNDCLASSEX wcex;
    #endregion

    #region 公開プロパティ
    /// <summary>
    /// WindowsMessageの監視が実行中かどうかを示す値、武装の解除/解除を行う
    /// </summary>
    public bool Enable
    {
        get
        {
            return this.enable;
        }
        set
        {
            // Start and Stop both throw InvalidOperationException when the state already matches,
            // so setting Enable to its current value throws.
            if (value)
                this.Start();
            else
                this.Stop();
        }
    }
    #endregion

    #region 公開イベント
    /// <summary>
    /// Raised from WndProc on the listener thread for each WM_COPYDATA that has at least five
    /// fields.
    /// </summary>
    public event MsnCommandListener.OnReceiveMsnCommandEventHandler ReceiveMsnCommand;
    public delegate void OnReceiveMsnCommandEventHandler(
        MsnCommandListener.ReceiveMsnCommandEventArgs e);
    #endregion
    #region 公開メソッド
    /// <summary>
    /// イベント待機ループの開始
    /// </summary>
    /// <exception cref="System.InvalidOperationException">
    /// 既にループが実行されています。
    /// </exception>
    public void Start()
    {
        // enable becomes true only once the loop thread has created its window, so a loop thread
        // that is still alive also counts as running.
        if (!this.enable && (this.app == null || !this.app.IsAlive))
        {
            // A new thread is a foreground thread by default, so a running loop keeps the process
            // alive until it stops.
            this.app = new Thread(this.appLoop);
            this.app.Start();
        }
        else
            throw new InvalidOperationException();
    }

    /// <summary>
    /// ウィンドウを閉じて、ループを停止する
    /// </summary>
    /// <remarks>停止してもDisposedにはならないので処理終了時はDisposeを呼ぶ</remarks>
    /// <exception cref="System.InvalidOperationException">
    /// ループが実行されていません。
    /// </exception>
    public void Stop()
    {
        if (this.enable)
        {
            // Abort raises ThreadAbortException in the loop thread; appLoop catches and resets it
            // so it still clears enable and disposes the window.
            this.app.Abort();
            // Posting to the window makes the blocked GetMessage return, which gives the pending
            // abort a point in managed code where it can take effect.
            PostMessage(
                this.hWnd,
                0x0002 /* WM_DESTROY */,
                IntPtr.Zero,
                IntPtr.Zero);
        }
        else
            throw new InvalidOperationException();
    }
    #endregion

    #region 非公開メソッド
    //ループ
    private void appLoop()
    {
        //プロセスのインスタンスハンドル取得
        this.hInstance =
            Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule);

        //ウィンドウクラスのインスタンスを作る
        this.wcex = new WNDCLASSEX();

        //ウィンドウクラスの情報をセット
        this.wcex.style = 0;
        this.wcex.cbClsExtra = 0;
        this.wcex.cbWndExtra = 0;
        this.wcex.hbrBackground = IntPtr.Zero;
        this.wcex.hCursor = IntPtr.Zero;
        this.wcex.hIcon = IntPtr.Zero;
        this.wcex.hIconSm = IntPtr.Zero;
        this.wcex.lpszMenuName = null;
        // Bound to this instance's WndProc, so every message for the window is handled by this
        // listener.
        this.wcex.lpfnWndProc = new MsnCommandListener.WindowProcedure(this.WndProc);
        this.wcex.hInstance = this.hInstance;
        // The same name goes to CreateWindowEx and UnregisterClass; registration fails while the
        // class is still registered for this instance handle, e.g. while another listener's window
        // is alive.
        this.wcex.lpszClassName = "MsnMsgrUIManager";
        // Set last so SizeOf measures the marshaled struct that RegisterClassEx checks.
        this.wcex.cbSize = Marshal.SizeOf(this.wcex);

        //WindowClassの登録
        this.atom = RegisterClass(ref this.wcex);
        // A failed registration throws on the listener thread before enable is set, so enable
        // stays false.
        if (this.atom == IntPtr.Zero)
            throw new Win32Exception(Marshal.GetLastWin32Error());

        //ウィンドウの作成
        this.hWnd = CreateWindowEx(
            0,
            "MsnMsgrUIManager",
            "",
            0,
            0,
            0,
            0,
            0,
            IntPtr.Zero,
            IntPtr.Zero,
            this.hInstance,
            IntPtr.Zero);

        // The window has no styles, no parent and zero size, so it is not shown and only receives
        // messages; failure throws with the last Win32 error.
        if (this.hWnd == IntPtr.Zero)
            throw new Win32Exception(Marshal.GetLastWin32Error());

        //待ち受け開始ターン
        this.enable = true;

        // Only ThreadAbortException is caught; the abort from Stop ends here, and ResetAbort lets
        // the thread go on to the cleanup below.
        try
        {
            //メッセージの無限Loop
            MsnCommandListener.MSG m = new MsnCommandListener.MSG();
            // Only messages for this window are retrieved; each one is passed to WndProc below.
            while (GetMessage(ref m, this.hWnd, 0, 0))
            {
                TranslateMessage(ref m);
                // DispatchMessage calls WndProc on this thread for the retrieved message.
                DispatchMessage(ref m);
            }
        }
        catch (ThreadAbortException) { Thread.ResetAbort(); }

        //待ち受け終了ターン
        this.enable = false;

        // Runs on the loop thread after the loop ends, destroying the window and unregistering the
        // class.
        this.Dispose();
    }

    /// <summary>
    /// ウィンドウプロシージャ
    /// </summary>
    private IntPtr WndProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        switch (msg)
        {
            case 0x004A /* WM_COPYDATA */:
                // lParam points to a COPYDATASTRUCT owned by the sender; it is copied into a
                // managed struct before being read.
                MsnCommandListener.COPYDATASTRUCT s = (MsnCommandListener.COPYDATASTRUCT)(
                    Marshal.PtrToStructure(lParam, typeof(MsnCommandListener.COPYDATASTRUCT)));

                //\0で区切ってる
                string raw = Marshal.PtrToStringUni(s.data, s.cbData / 2);
                // The separator is the two-character text backslash and zero, not a NUL character;
                // e.g. raw x\0Games\00\0{0}\0a\0b gives six fields: x, Games, 0, {0}, a, b.
                string[] datas = raw.Split(new string[] { "\\0" }, StringSplitOptions.None);

                // Fewer than five fields raise no event, and the message still returns zero. The
                // six-field example yields sender x, category Games, enable false, format {0} and
                // data [a, b].
                if (4 < datas.Length)
                {
                    //Sender
                    string sender = datas[0];

                    //Category
                    MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory category =
                        MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory.Music;
                    // Any category text other than Games or Office, whether Music or an unknown
                    // value, stays Music.
                    if (datas[1] == "Games")
                        category = MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory.Games;
                    if (datas[1] == "Office")
                        category = MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory.Office;

                    //Enable
                    bool enable = true;
                    // Only the exact text 0 disables; 1, empty or any other value gives true.
                    if (datas[2] == "0")
                        enable = false;

                    //Format
                    string format = datas[3];

                    //残り格納
                    string[] data = new string[datas.Length - 4];
                    // Copies the fields from index 4 on; with exactly five fields data has one
                    // element.
                    for (int i = 0; i < data.Length; i++)
                        data[i] = datas[i + 4];

                    this.OnReceiveMsnCommand(
                        new MsnCommandListener.ReceiveMsnCommandEventArgs(
                            raw, sender, category, enable, format, data));
                }
                break;
            default:
                // Every other message, including the WM_DESTROY posted by Stop, gets default
                // handling.
                return DefWindowProc(hWnd, msg, wParam, lParam);
        }

        // WM_COPYDATA returns zero whether or not an event was raised.
        return IntPtr.Zero;
    }

    //ReceiveMsnCommandを発生させる
    private void OnReceiveMsnCommand(MsnCommandListener.ReceiveMsnCommandEventArgs args)
    {
        // With no subscribers the parsed message is dropped.
        if (this.ReceiveMsnCommand != null)
            this.ReceiveMsnCommand(args);
    }

    /// <summary>
    /// MsnCommandListener.Disposeと完全に等価
    /// </summary>
    public void Dispose()
    {
        // hWnd is reset after destruction, so repeated Dispose calls do nothing. The class is
        // unregistered with the window so that a later Start can register it again.
        if (this.hWnd != IntPtr.Zero)
        {
            DestroyWindow(this.hWnd);
            UnregisterClass(this.wcex.lpszClassName, this.hInstance);
            this.hWnd = IntPtr.Zero;
        }
    }
    #endregion

    //ReceiveMsnCommandに渡すクラス
    public class ReceiveMsnCommandEventArgs : EventArgs
    {
        private string raw;
        private string sender;
        private MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory category;
        private bool enable;
        private string format;
        /// <summary>
        /// The array from the constructor is stored and returned by Datas as is, so the caller and
        /// every handler share the same array.
        /// </summary>
        private string[] datas;

        /// <summary>
        /// 生のデータ
        /// </summary>
        public string RawData
        {
            get { return this.raw; }
        }

        /// <summary>
        /// コマンドを実行した人
        /// </summary>
        public string Sender
        {
            get { return this.sender; }
        }

        /// <summary>
        /// コマンドのカテゴリ
        /// </summary>
        public MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory Category
        {
            get { return this.category; }
        }

        /// <summary>
        /// MSNで受信可能に設定してるかどうかを表す値
        /// </summary>
        /// <remarks>ハードコーディングミスすると常にffalseの可能性アリ</remarks>
        public bool Enable
        {
            get { return this.enable; }
        }

        /// <summary>
        /// コマンドの{0}地点の形式
        /// </summary>
        public string Format
        {
            get { return this.format; }
        }

        /// <summary>
        /// コマンドで使用している文字列
        /// </summary>
        public string[] Datas
        {
            get { return this.datas; }
        }

        /// <summary>
        /// Stores the values without checks; ToString needs d to be non-null.
        /// </summary>
        public ReceiveMsnCommandEventArgs(
            string r,
            string s,
            MsnCommandListener.ReceiveMsnCommandEventArgs.CommandCategory c,
            bool e,
            string f,
            string[] d)
        {
            this.raw = r;
            this.sender = s;
            this.category = c;
            this.enable = e;
            this.format = f;
            this.datas = d;
        }

        /// <summary>
        /// E.g. sender x, Games, false, format {0} and data [a, b] give {Sender: x, Category:
        /// Games, Enable: False, Format: {0}, Data: [0]a [1]b}.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{Sender: " + this.sender);
            builder.Append(", Category: " + this.category.ToString());
            builder.Append(", Enable: " + this.enable.ToString());
            builder.Append(", Format: " + this.format);

            builder.Append(", Data:");
            for (int i = 0; i < this.datas.Length; i++)
                builder.Append(" [" + i.ToString() + "]" + this.datas[i]);
            
            builder.Append("}");

            return builder.ToString();
        }


        /// <summary>
        /// Music is the value WndProc falls back to for unrecognized category text.
        /// </summary>
        public enum CommandCategory
        {
            Music,
            Games,
            Office
        }

    }
}
