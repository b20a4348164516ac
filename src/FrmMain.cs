/*
 * Runs a tray-resident form that opens a telephone box through UboxSDK, keeps one Channel per
 * plugged-in device keyed by its handle, and passes incoming caller IDs to the FrmTel popup.
 * Numbers to dial arrive from the socket client, the popup or CallButton, and all go through
 * UserSendTelDtmf, which dials on the first stored channel. A BackgroundWorker compares the local
 * and remote UpdateList.xml versions off the UI thread. When the remote one is newer, the
 * completion handler launches AutoUpdate.exe. A user close only hides the window, and the tray
 * menu's exit entry ends the process after a confirmation prompt.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Net.Sockets;
using System.Xml;

namespace ZendaRio
{
    public class FrmMain : System.Windows.Forms.Form
    {
        private TextBox textBox1;
        private Button CallButton;
        /// <summary>
        /// Set by bgUpdate_DoWork on the worker thread and read by bgUpdate_RunWorkerCompleted;
        /// this field is the only state those two handlers share, and it is separate from
        /// chkUpdate's local of the same name.
        /// </summary>
        private bool isHasNewVer;
        private FYunPrice __fYunPrice;

        /// <summary>
        /// Gates both the caller-ID popup in usbEventCallback and the popup toggle in the tray
        /// menu.
        /// </summary>
        private Boolean __IsTelReg = true;
        /// <summary>
        /// Created at field initialisation, before the constructor body runs, so CreatePopupFrm can
        /// subscribe to it and show it.
        /// </summary>
        FrmTel __fPopupFrm = new FrmTel();

        /// <summary>
        /// Held in a field so the delegate stays reachable by the garbage collector for as long as
        /// native code keeps the function pointer passed to ubox_open; a local could be collected
        /// while callbacks still arrive.
        /// </summary>
        private UBoxEventNotifyProc pEventCallBack;

        /// <summary>
        /// Grows on device plug-in and shrinks on plug-out; element 0 is the channel
        /// UserSendTelDtmf dials on.
        /// </summary>
        private ArrayList ChannelArray;

        private IContainer components;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem SetICNETCookie;
        private ToolStripMenuItem UploadPic;
        private ToolStripMenuItem 顺风耳来电报价ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 调试ToolStripMenuItem1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 版本V12ToolStripMenuItem;
        private BackgroundWorker bgUpdate;
        private ToolStripMenuItem 千里眼云价格ToolStripMenuItem;

        /// <summary>
        /// Runs on a thread-pool thread, so it only computes the flag; all message boxes wait for
        /// the completion handler.
        /// </summary>
        private void bgUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroupData data = (BackgroupData)e.Argument;
            if (data.type == EBG_TYPE.AutoUpdate)
            {
                isHasNewVer = chkUpdate();
            }
        }

        /// <summary>
        /// Runs after DoWork finishes; any exception from the prompts or from starting the updater
        /// is swallowed here.
        /// </summary>
        private void bgUpdate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isHasNewVer)
                {
                    MessageBox.Show("软件有新版本，请升级", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Relative path, so it resolves against the current working directory rather
                    // than the executable folder used by UploadPic_Click.
                    if (File.Exists("AutoUpdate.exe"))
                    {
                        Process.Start("AutoUpdate.exe");
                        this.Close();
                        // exitMain asks for confirmation, and only OK ends the process, so Cancel
                        // leaves this program running beside the started updater.
                        exitMain();
                    }
                    else
                    {
                        MessageBox.Show("自动升级文件不存在，请与我们客户人员联系", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Versions compare as decimal numbers, so "2.10" reads as 2.1 and counts lower than "2.9".
        /// A missing file, a missing node, a network failure or an unparsable number is caught, and
        /// the method returns false.
        /// </summary>
        private bool chkUpdate()
        {
            string path = Directory.GetCurrentDirectory();

            bool isHasNewVer = false;
            try
            {
                string updateFileName = "UpdateList.xml";
                XmlDocument remoteDoc = new XmlDocument();
                XmlDocument localDoc = new XmlDocument();

                localDoc.Load(Path.Combine(path, updateFileName));
                double localVersion = Convert.ToDouble(localDoc.DocumentElement.SelectSingleNode("Application/Version").InnerText);

                XmlNode node = localDoc.DocumentElement.SelectSingleNode("Updater/Url");

                // The Url text is joined to the file name with a slash; for example, a Url ending
                // in "/upd" yields ".../upd/UpdateList.xml".
                remoteDoc.Load(node.InnerText + "/" + updateFileName);
                double remoteVersion = Convert.ToDouble(remoteDoc.DocumentElement.SelectSingleNode("Application/Version").InnerText);

                if (localVersion < remoteVersion)
                {
                    isHasNewVer = true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return isHasNewVer;
        }

        public FrmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must exist before CreatePopupFrm opens the SDK, because device callbacks add to and
            // remove from it.
            ChannelArray = new ArrayList();

            CreatePopupFrm();
            // ShowTelFrm in CreatePopupFrm displays the popup, so it is hidden again here and
            // starts out invisible.
            __fPopupFrm.Hide();

            // The socket client's SendTelNum event feeds the same dialing method as the popup and
            // CallButton.
            MySocketCls SocketClient = new MySocketCls();

            SocketClient.SendTelNum += new SendTelNum(UserSendTelDtmf);
            SocketClient.OnlineSocket();

            CreateDir();

            // Started last, after the SDK, the socket and the html folder are set up; its argument
            // selects the AutoUpdate branch in bgUpdate_DoWork.
            bgUpdate.RunWorkerAsync(new BackgroupData(EBG_TYPE.AutoUpdate));
        }

        private void CreatePopupFrm()
        {
            // The SDK log file is closed before the device is opened in record mode with the
            // stored callback.
            pEventCallBack = new UBoxEventNotifyProc(usbEventCallback);
            UboxSDK.ubox_close_logfile();
            UboxSDK.ubox_open(pEventCallBack, UBOX_WORK_MODE.UBOX_MODE_RECORD);

            __fPopupFrm.SendTelNum += new SendTelNum(UserSendTelDtmf);
            __fPopupFrm.ShowTelFrm();
        }

        //回调函数
        void usbEventCallback(IntPtr uboxHnd, UBOX_EVENT eventID, IntPtr param1, IntPtr param2, IntPtr param3, IntPtr param4)
        {
            // Events without a case here leave this empty, and it is still written to the popup
            // state at the end, clearing the previous label.
            string eventStr = string.Empty;

            switch (eventID)
            {
                case UBOX_EVENT.UBOX_EVENT_DEVICE_PLUG_IN:
                    {
                        eventStr = "设备插入";

                        int numLen = 32;
                        // A 32-byte unmanaged buffer receives the device number as an ANSI string
                        // and is freed right after PtrToStringAnsi copies it.
                        IntPtr pNum = Marshal.AllocHGlobal(numLen);

                        UboxSDK.ubox_get_usernum(uboxHnd, pNum, numLen);

                        string num = Marshal.PtrToStringAnsi(pNum);

                        Marshal.FreeHGlobal(pNum);

                        // The native handle is stored as an int, and GetChannel looks channels up
                        // by that value.
                        ChannelArray.Add(new Channel((int)uboxHnd));

                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_DEVICE_PLUG_OUT:
                    {
                        eventStr = "设备拨出";
                        // GetChannel returns null for an unknown handle, and ArrayList.Remove does
                        // nothing when no matching element exists.
                        ChannelArray.Remove(GetChannel((int)uboxHnd));
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_LINE_HOOK_OFF:
                    {
                        eventStr = "摘机";
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_LINE_RINGING:
                    {
                        eventStr = "振铃";
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_LINE_HANG:
                    {
                        eventStr = "线路悬空";
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_LINE_HOOK_UP:
                    {
                        eventStr = "挂机";
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_DEVICE_ERROR:
                    {
                        eventStr = "设备错误";
                    }
                    break;

                case UBOX_EVENT.UBOX_EVENT_CALLOUTFINISH:
                    {
                        eventStr = "软件拨号完成";
                    }
                    break;
                case UBOX_EVENT.UBOX_EVENT_CALLER_ID:
                    {
                        // param1 points to the caller number as an ANSI string.
                        string num = Marshal.PtrToStringAnsi(param1);

                        if (__IsTelReg)
                        {
                            __fPopupFrm.FTelNum = num;
                            __fPopupFrm.ShowTelFrm();
                        }
                    }
                    break;
                case UBOX_EVENT.UBOX_EVENT_DTMF_DOWN:
                    {

                    }
                    break;
                case UBOX_EVENT.UBOX_EVENT_DTMF_UP:
                    {

                    }
                    break;
                default:
                    break;
            }

            __fPopupFrm.__FTelState = eventStr;
        }

        /// <summary>
        /// Sends the whole string as DTMF in one SDK call; a null or empty number returns before
        /// any channel is touched.
        /// </summary>
        public void UserSendTelDtmf(string TelNum)
        {
            if (string.IsNullOrEmpty(TelNum))
                return;
            // Dials on the plugged-in box; with none plugged in, nothing is dialed.
            if (ChannelArray.Count > 0)
                UboxSDK.ubox_send_dtmf((IntPtr)((Channel)ChannelArray[0])._handle, TelNum);
        }

        void MainForm_Load(object sender, System.EventArgs e)
        {

        }

        void MainForm_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a user-initiated close is cancelled; other reasons, such as Application.Exit
            // from exitMain, let the form close.
            if (e.CloseReason == CloseReason.UserClosing)//响应关闭
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                notifyIcon1.Visible = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Linear scan returning the first channel whose handle matches, or null when none does.
        /// </summary>
        private Channel GetChannel(int handle)
        {
            foreach (Channel c in ChannelArray)
            {
                if (c._handle == handle)
                    return c;
            }
            return null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.CallButton = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SetICNETCookie = new System.Windows.Forms.ToolStripMenuItem();
            this.UploadPic = new System.Windows.Forms.ToolStripMenuItem();
            this.顺风耳来电报价ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.千里眼云价格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调试ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.版本V12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bgUpdate = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(30, 24);
            this.textBox1.Margin = new System.Windows.Forms.Padding(6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1596, 35);
            this.textBox1.TabIndex = 3;
            // 
            // CallButton
            // 
            this.CallButton.Location = new System.Drawing.Point(1642, 20);
            this.CallButton.Margin = new System.Windows.Forms.Padding(6);
            this.CallButton.Name = "CallButton";
            this.CallButton.Size = new System.Drawing.Size(150, 46);
            this.CallButton.TabIndex = 4;
            this.CallButton.Text = "执行";
            this.CallButton.UseVisualStyleBackColor = true;
            this.CallButton.Click += new System.EventHandler(this.CallButton_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "星河数据交换机";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetICNETCookie,
            this.UploadPic,
            this.顺风耳来电报价ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.千里眼云价格ToolStripMenuItem,
            this.调试ToolStripMenuItem1,
            this.退出ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.版本V12ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(257, 282);
            // 
            // SetICNETCookie
            // 
            this.SetICNETCookie.Name = "SetICNETCookie";
            this.SetICNETCookie.Size = new System.Drawing.Size(256, 38);
            this.SetICNETCookie.Text = "设置参数";
            this.SetICNETCookie.Click += new System.EventHandler(this.SetICNETCookie_Click);
            // 
            // UploadPic
            // 
            this.UploadPic.Name = "UploadPic";
            this.UploadPic.Size = new System.Drawing.Size(256, 38);
            this.UploadPic.Text = "批量上传图片";
            this.UploadPic.Click += new System.EventHandler(this.UploadPic_Click);
            // 
            // 顺风耳来电报价ToolStripMenuItem
            // 
            this.顺风耳来电报价ToolStripMenuItem.Name = "顺风耳来电报价ToolStripMenuItem";
            this.顺风耳来电报价ToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
            this.顺风耳来电报价ToolStripMenuItem.Text = "顺风耳来电报价";
            this.顺风耳来电报价ToolStripMenuItem.Click += new System.EventHandler(this.顺风耳来电报价ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(253, 6);
            // 
            // 千里眼云价格ToolStripMenuItem
            // 
            this.千里眼云价格ToolStripMenuItem.Name = "千里眼云价格ToolStripMenuItem";
            this.千里眼云价格ToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
            this.千里眼云价格ToolStripMenuItem.Text = "千里眼云价格";
            this.千里眼云价格ToolStripMenuItem.Visible = false;
            this.千里眼云价格ToolStripMenuItem.Click += new System.EventHandler(this.千里眼云价格ToolStripMenuItem_Click);
            // 
            // 调试ToolStripMenuItem1
            // 
            this.调试ToolStripMenuItem1.Name = "调试ToolStripMenuItem1";
            this.调试ToolStripMenuItem1.Size = new System.Drawing.Size(256, 38);
            this.调试ToolStripMenuItem1.Text = "调试";
            this.调试ToolStripMenuItem1.Visible = false;
            this.调试ToolStripMenuItem1.Click += new System.EventHandler(this.调试ToolStripMenuItem1_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(253, 6);
            // 
            // 版本V12ToolStripMenuItem
            // 
            this.版本V12ToolStripMenuItem.Name = "版本V12ToolStripMenuItem";
            this.版本V12ToolStripMenuItem.Size = new System.Drawing.Size(256, 38);
            this.版本V12ToolStripMenuItem.Text = "版本 V2.1";
            // 
            // bgUpdate
            // 
            this.bgUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgUpdate_DoWork);
            this.bgUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgUpdate_RunWorkerCompleted);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1890, 767);
            this.Controls.Add(this.CallButton);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "调试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_Closing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private enum eColums
        {
            /// <summary>
            /// COL_MAX follows the last column, so its value 5 equals the column count.
            /// </summary>
            COL_LINE_ID = 0,
            COL_LINE_TYPE,
            COL_STATE,
            COL_CALLER,
            COL_DTMF,
            COL_MAX
        }

        private enum EnumStep
        {
            STEP_IDLE = 0,
            STEP_WELCOME = 1,
            STEP_INPUT_COUNT = 2,
            STEP_INPUT_PASS = 3,
            STEP_CONSULT_DETAIL = 4,
            STEP_GOODBY = 5
        }

        /// <summary>
        /// bgUpdate_DoWork acts only on AutoUpdate, so any new value needs its own branch there.
        /// </summary>
        public enum EBG_TYPE
        {
            AutoUpdate,
        }

        /// <summary>
        /// Passed as the RunWorkerAsync argument; data stays null when the one-argument constructor
        /// is used.
        /// </summary>
        public class BackgroupData
        {
            public object data;
            public EBG_TYPE type;

            public BackgroupData(EBG_TYPE type)
            {
                this.type = type;
            }

            public BackgroupData(EBG_TYPE type, object data)
            {
                this.type = type;
                this.data = data;
            }
        }

        private void CallButton_Click(object sender, System.EventArgs e)
        {
            UserSendTelDtmf(textBox1.Text);
        }
        /// <summary>
        /// The tray icon is disposed explicitly so it disappears at once, before the form is
        /// disposed and the message loops end.
        /// </summary>
        private void exitMain()
        {
            if (MessageBox.Show("是否要退出程序!", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.notifyIcon1.Dispose();
                this.Dispose();
                Application.Exit();
            }
        }

        private void SetICNETCookie_Click(object sender, EventArgs e)
        {
            FSetICNETCookies fsc = new FSetICNETCookies();
            fsc.ShowDialog();
        }

        private void UploadPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Resolved against the executable's folder, so launching works regardless of the
                // working directory; a launch failure is shown with its message.
                string exePath = Path.Combine(Application.StartupPath, "UploadImg.exe");

                if (File.Exists(exePath))
                {
                    Process.Start(exePath);
                }
                else
                {
                    MessageBox.Show("找不到图片批量上传文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("启动程序失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void 顺风耳来电报价ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the popup's visibility only while __IsTelReg is true; otherwise the menu
            // item does nothing.
            if (__IsTelReg)
            {
                __fPopupFrm.Visible = !__fPopupFrm.Visible;
            }
        }

        private void 调试ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The form starts minimised and hidden after a user close, so both the window state
            // and the visibility are restored here.
            WindowState = FormWindowState.Normal;
            this.Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitMain();
        }

        private void 千里眼云价格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // On first use __fYunPrice is null, and Show throws; the catch creates the form. A
            // form that fails to show for any other reason is also replaced.
            if (myFun.CheckLoginInfo())
            {
                try
                {
                    __fYunPrice.Show();
                }
                catch 
                {
                    __fYunPrice = new FYunPrice();
                    __fYunPrice.Show();
                }

                Rectangle rect = Screen.GetWorkingArea(this); 
                // Places the form 5 px in from the right of the working area and 5 px above
                // centre; for example, an area of 1920×1040 and a form of 400×600 give x = 1515
                // and y = 215.
                __fYunPrice.Location = new Point(rect.Width - __fYunPrice.Width - 5, (rect.Height - __fYunPrice.Height) / 2 - 5);
            }
            else
            {
                MessageBox.Show("请确认系统登录参数是否正常!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    
            }
        }

        void CreateDir()
        {
            // Relative to the working directory; it is created if absent so the cleanup below
            // always has a folder to scan.
            if (!Directory.Exists(@".\html\"))
            {
                Directory.CreateDirectory(@".\html\");
            }

            DirectoryInfo di = new DirectoryInfo(@".\html\");
            FileInfo[] fi = di.GetFiles("*.json");

            foreach (FileInfo fjson in fi)
            {
                // DateTime.Today is midnight, so a file created yesterday at 23:59 is deleted
                // while one created today at 00:01 is kept; files that fail to delete are skipped
                // silently.
                if (fjson.CreationTime < DateTime.Today)
                {
                    try
                    {
                        File.Delete(fjson.FullName);
                    }
                    catch 
                    {
                    }
                }
            }
        }  

    }
}
