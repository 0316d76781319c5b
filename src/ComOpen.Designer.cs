namespace GALROLOR
{
    partial class ComOpen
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComOpen));
            this.OpenDevice = new DevComponents.DotNetBar.ButtonX();
            this.ShutWnd = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.ComPortList = new System.Windows.Forms.ComboBox();
            this.StatusLable = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // OpenDevice
            // 
            this.OpenDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.OpenDevice.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.OpenDevice.Location = new System.Drawing.Point(28, 77);
            this.OpenDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OpenDevice.Name = "OpenDevice";
            this.OpenDevice.Size = new System.Drawing.Size(87, 36);
            this.OpenDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.OpenDevice.TabIndex = 1;
            this.OpenDevice.Text = "打开设备";
            this.OpenDevice.Click += new System.EventHandler(this.OpenDevice_Click);
            // 
            // ShutWnd
            // 
            this.ShutWnd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ShutWnd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.ShutWnd.Location = new System.Drawing.Point(130, 77);
            this.ShutWnd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ShutWnd.Name = "ShutWnd";
            this.ShutWnd.Size = new System.Drawing.Size(87, 36);
            this.ShutWnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ShutWnd.TabIndex = 2;
            this.ShutWnd.Text = "关闭";
            this.ShutWnd.Click += new System.EventHandler(this.ShutWnd_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(28, 30);
            this.labelX1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(67, 19);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "串口:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(28, 141);
            this.labelX2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(193, 19);
            this.labelX2.TabIndex = 4;
            // 
            // ComPortList
            // 
            this.ComPortList.FormattingEnabled = true;
            this.ComPortList.Location = new System.Drawing.Point(100, 27);
            this.ComPortList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ComPortList.Name = "ComPortList";
            this.ComPortList.Size = new System.Drawing.Size(108, 23);
            this.ComPortList.TabIndex = 5;
            // 
            // StatusLable
            // 
            this.StatusLable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.StatusLable.Location = new System.Drawing.Point(-1, 122);
            this.StatusLable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.StatusLable.Name = "StatusLable";
            this.StatusLable.Size = new System.Drawing.Size(246, 19);
            this.StatusLable.TabIndex = 13;
            // 
            // ComOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(247, 143);
            this.Controls.Add(this.StatusLable);
            this.Controls.Add(this.ComPortList);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.ShutWnd);
            this.Controls.Add(this.OpenDevice);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComOpen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打开串口";
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX OpenDevice;
        private DevComponents.DotNetBar.ButtonX ShutWnd;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.ComboBox ComPortList;
        private DevComponents.DotNetBar.LabelX StatusLable;
        private System.ComponentModel.BackgroundWorker m_BackgroundWorker;
    }
}
