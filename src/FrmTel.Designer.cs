namespace ZendaRio
{
    partial class FrmTel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.toBaiDu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.cbbAddress = new System.Windows.Forms.TextBox();
            this.cbbCompany = new System.Windows.Forms.TextBox();
            this.cbbTel = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TelSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSaveTel = new System.Windows.Forms.ToolStripMenuItem();
            this.来电历史ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblRank = new System.Windows.Forms.ToolStripMenuItem();
            this.TelInCount = new System.Windows.Forms.ToolStripMenuItem();
            this.TelState = new System.Windows.Forms.ToolStripMenuItem();
            this.TimeToClose = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.menuStrip3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.menuStrip3);
            this.panel1.Controls.Add(this.cbbAddress);
            this.panel1.Controls.Add(this.cbbCompany);
            this.panel1.Controls.Add(this.cbbTel);
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(269, 137);
            this.panel1.TabIndex = 1;
            // 
            // menuStrip3
            // 
            this.menuStrip3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.menuStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toBaiDu,
            this.toolStripMenuItem8,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11});
            this.menuStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip3.Location = new System.Drawing.Point(210, 29);
            this.menuStrip3.Name = "menuStrip3";
            this.menuStrip3.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip3.Size = new System.Drawing.Size(66, 24);
            this.menuStrip3.TabIndex = 24;
            this.menuStrip3.Text = "menuStrip3";
            // 
            // toBaiDu
            // 
            this.toBaiDu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toBaiDu.Image = ((System.Drawing.Image)(resources.GetObject("toBaiDu.Image")));
            this.toBaiDu.Name = "toBaiDu";
            this.toBaiDu.Size = new System.Drawing.Size(28, 24);
            this.toBaiDu.ToolTipText = "百度搜索";
            this.toBaiDu.Click += new System.EventHandler(this.toBaiDu_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem8.Image")));
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(28, 24);
            this.toolStripMenuItem8.Text = " ";
            this.toolStripMenuItem8.ToolTipText = "回拔电话";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.ForeColor = System.Drawing.Color.Blue;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Padding = new System.Windows.Forms.Padding(0);
            this.toolStripMenuItem10.Size = new System.Drawing.Size(4, 24);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.ForeColor = System.Drawing.Color.Red;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Padding = new System.Windows.Forms.Padding(0);
            this.toolStripMenuItem11.Size = new System.Drawing.Size(4, 24);
            // 
            // cbbAddress
            // 
            this.cbbAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbbAddress.Location = new System.Drawing.Point(8, 83);
            this.cbbAddress.Multiline = true;
            this.cbbAddress.Name = "cbbAddress";
            this.cbbAddress.Size = new System.Drawing.Size(251, 44);
            this.cbbAddress.TabIndex = 31;
            // 
            // cbbCompany
            // 
            this.cbbCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cbbCompany.Location = new System.Drawing.Point(8, 56);
            this.cbbCompany.Name = "cbbCompany";
            this.cbbCompany.Size = new System.Drawing.Size(251, 21);
            this.cbbCompany.TabIndex = 30;
            // 
            // cbbTel
            // 
            this.cbbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbTel.ForeColor = System.Drawing.Color.Red;
            this.cbbTel.FormattingEnabled = true;
            this.cbbTel.Location = new System.Drawing.Point(8, 30);
            this.cbbTel.Name = "cbbTel";
            this.cbbTel.Size = new System.Drawing.Size(199, 21);
            this.cbbTel.TabIndex = 25;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TelSetting,
            this.MenuSaveTel,
            this.来电历史ToolStripMenuItem,
            this.lblRank,
            this.TelInCount,
            this.TelState,
            this.TimeToClose,
            this.复制ToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip1.Location = new System.Drawing.Point(8, 1);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip1.Size = new System.Drawing.Size(308, 24);
            this.menuStrip1.TabIndex = 23;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // TelSetting
            // 
            this.TelSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TelSetting.Image = ((System.Drawing.Image)(resources.GetObject("TelSetting.Image")));
            this.TelSetting.Name = "TelSetting";
            this.TelSetting.Size = new System.Drawing.Size(28, 24);
            this.TelSetting.Text = "  ";
            this.TelSetting.ToolTipText = "设置选项";
            // 
            // MenuSaveTel
            // 
            this.MenuSaveTel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MenuSaveTel.Image = ((System.Drawing.Image)(resources.GetObject("MenuSaveTel.Image")));
            this.MenuSaveTel.Name = "MenuSaveTel";
            this.MenuSaveTel.Size = new System.Drawing.Size(28, 24);
            this.MenuSaveTel.Text = " ";
            // 
            // 来电历史ToolStripMenuItem
            // 
            this.来电历史ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("来电历史ToolStripMenuItem.Image")));
            this.来电历史ToolStripMenuItem.Name = "来电历史ToolStripMenuItem";
            this.来电历史ToolStripMenuItem.Size = new System.Drawing.Size(28, 24);
            // 
            // lblRank
            // 
            this.lblRank.ForeColor = System.Drawing.Color.Blue;
            this.lblRank.Name = "lblRank";
            this.lblRank.Padding = new System.Windows.Forms.Padding(0);
            this.lblRank.Size = new System.Drawing.Size(4, 24);
            // 
            // TelInCount
            // 
            this.TelInCount.ForeColor = System.Drawing.Color.Red;
            this.TelInCount.Name = "TelInCount";
            this.TelInCount.Padding = new System.Windows.Forms.Padding(0);
            this.TelInCount.Size = new System.Drawing.Size(4, 24);
            // 
            // TelState
            // 
            this.TelState.ForeColor = System.Drawing.Color.Blue;
            this.TelState.Name = "TelState";
            this.TelState.Padding = new System.Windows.Forms.Padding(0);
            this.TelState.Size = new System.Drawing.Size(48, 24);
            this.TelState.Text = "未连接";
            // 
            // TimeToClose
            // 
            this.TimeToClose.ForeColor = System.Drawing.Color.Gray;
            this.TimeToClose.Name = "TimeToClose";
            this.TimeToClose.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.TimeToClose.Size = new System.Drawing.Size(30, 24);
            this.TimeToClose.Text = "10";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // 复制ToolStripMenuItem
            // 
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
            this.复制ToolStripMenuItem.Text = "复制";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem_Click);
            // 
            // FrmTel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 137);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTel";
            this.Text = "FrmTel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTel_FormClosing);
            this.Load += new System.EventHandler(this.FrmTel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip3.ResumeLayout(false);
            this.menuStrip3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem toBaiDu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.TextBox cbbAddress;
        private System.Windows.Forms.TextBox cbbCompany;
        private System.Windows.Forms.ComboBox cbbTel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TelSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuSaveTel;
        private System.Windows.Forms.ToolStripMenuItem 来电历史ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lblRank;
        private System.Windows.Forms.ToolStripMenuItem TelInCount;
        private System.Windows.Forms.ToolStripMenuItem TelState;
        private System.Windows.Forms.ToolStripMenuItem TimeToClose;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripMenuItem 复制ToolStripMenuItem;
    }
}
