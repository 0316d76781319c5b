using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;


using DevComponents.DotNetBar;


using System.Security.Cryptography;
using NPOI.HSSF.Util;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.XSSF.UserModel;

using System.Data.SQLite;
using HCCommPortLib;
using System.Net.Sockets;


namespace GALROLOR
{
    public partial class FormMain : DevComponents.DotNetBar.Office2007Form
    {
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALROLOR.FormMain));
			this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSite8 = new DevComponents.DotNetBar.DockSite();
			this.dockSite5 = new DevComponents.DotNetBar.DockSite();
			this.dockSite6 = new DevComponents.DotNetBar.DockSite();
			this.dockSite7 = new DevComponents.DotNetBar.DockSite();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.m_940Lable = new DevComponents.DotNetBar.LabelX();
			this.m_550Lable = new DevComponents.DotNetBar.LabelX();
			this.m_850Lable = new DevComponents.DotNetBar.LabelX();
			this.m_940Block = new DevComponents.DotNetBar.LabelX();
			this.m_550Block = new DevComponents.DotNetBar.LabelX();
			this.labelDOWN = new DevComponents.DotNetBar.LabelX();
			this.labelRT = new DevComponents.DotNetBar.LabelX();
			this.labelUP = new DevComponents.DotNetBar.LabelX();
			this.m_850Block = new DevComponents.DotNetBar.LabelX();
			this.m_940Down = new DevComponents.DotNetBar.LabelX();
			this.m_550Down = new DevComponents.DotNetBar.LabelX();
			this.m_850Down = new DevComponents.DotNetBar.LabelX();
			this.m_940RT = new DevComponents.DotNetBar.LabelX();
			this.m_550RT = new DevComponents.DotNetBar.LabelX();
			this.m_850RT = new DevComponents.DotNetBar.LabelX();
			this.m_940Up = new DevComponents.DotNetBar.LabelX();
			this.m_550Up = new DevComponents.DotNetBar.LabelX();
			this.m_850Up = new DevComponents.DotNetBar.LabelX();
			this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
			this.m_PlayMaterial = new DevComponents.DotNetBar.LabelX();
			this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
			this.m_TotalNumber = new DevComponents.DotNetBar.LabelX();
			this.m_SuccessNumber = new DevComponents.DotNetBar.LabelX();
			this.m_FailNumber = new DevComponents.DotNetBar.LabelX();
			this.labelTal = new DevComponents.DotNetBar.LabelX();
			this.labelPSL = new DevComponents.DotNetBar.LabelX();
			this.labelNGR = new DevComponents.DotNetBar.LabelX();
			this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
			this.ExportExcel = new DevComponents.DotNetBar.ButtonX();
			this.ResetConter = new DevComponents.DotNetBar.ButtonX();
			this.Counter = new DevComponents.DotNetBar.ButtonX();
			this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
			this.RecordGridCtrl = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Trans550 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Trans850 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Tans940 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PassItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TimeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Contact = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.OperationItem = new System.Windows.Forms.DataGridViewTextBoxColumn();

			this.panelEx1.SuspendLayout();
			this.panelEx2.SuspendLayout();
			this.panelEx3.SuspendLayout();
			this.panelEx4.SuspendLayout();
			this.panelEx5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RecordGridCtrl)).BeginInit();
			this.SuspendLayout();
			// 
			// dotNetBarManager1
			// 
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
			this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
			this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
			this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
			this.dotNetBarManager1.ParentForm = null;
			this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
			this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
			this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
			this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
			this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
			this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
			this.dotNetBarManager1.TopDockSite = this.barTopDockSite;

			// 
			// barBottomDockSite
			// 
			this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 653);
            this.barBottomDockSite.Margin = new System.Windows.Forms.Padding(4);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(1100, 0);
			this.barBottomDockSite.TabIndex = 11;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Margin = new System.Windows.Forms.Padding(4);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 653);
			this.barLeftDockSite.TabIndex = 8;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.Location = new System.Drawing.Point(1100, 0);
            this.barRightDockSite.Margin = new System.Windows.Forms.Padding(4);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 653);
			this.barRightDockSite.TabIndex = 9;
			this.barRightDockSite.TabStop = false;
			// 
			// dockSite8
			// 
			this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite8.Location = new System.Drawing.Point(0, 653);
			this.dockSite8.Name = "dockSite8";
			this.dockSite8.Size = new System.Drawing.Size(1100, 0);
			this.dockSite8.TabIndex = 15;
			this.dockSite8.TabStop = false;
			// 
			// dockSite5
			// 
			this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite5.Location = new System.Drawing.Point(0, 0);
			this.dockSite5.Name = "dockSite5";
			this.dockSite5.Size = new System.Drawing.Size(0, 653);
			this.dockSite5.TabIndex = 12;
			this.dockSite5.TabStop = false;
			// 
			// dockSite6
			// 
			this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite6.Location = new System.Drawing.Point(1100, 0);
			this.dockSite6.Name = "dockSite6";
			this.dockSite6.Size = new System.Drawing.Size(0, 653);
			this.dockSite6.TabIndex = 13;
			this.dockSite6.TabStop = false;
			// 
			// dockSite7
			// 
			this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite7.Location = new System.Drawing.Point(0, 0);
			this.dockSite7.Name = "dockSite7";
			this.dockSite7.Size = new System.Drawing.Size(1100, 0);
			this.dockSite7.TabIndex = 14;
			this.dockSite7.TabStop = false;
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Margin = new System.Windows.Forms.Padding(4);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(1100, 0);
			this.barTopDockSite.TabIndex = 10;
			this.barTopDockSite.TabStop = false;
			// 
			// panelEx1
			// 
			this.panelEx1.AllowDrop = true;
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.CausesValidation = false;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx1.Controls.Add(this.m_940Lable);
			this.panelEx1.Controls.Add(this.m_550Lable);
			this.panelEx1.Controls.Add(this.m_850Lable);
			this.panelEx1.Controls.Add(this.m_940Block);
			this.panelEx1.Controls.Add(this.m_550Block);
			this.panelEx1.Controls.Add(this.labelDOWN);
			this.panelEx1.Controls.Add(this.labelRT);
			this.panelEx1.Controls.Add(this.labelUP);
			this.panelEx1.Controls.Add(this.m_850Block);
			this.panelEx1.Controls.Add(this.m_940Down);
			this.panelEx1.Controls.Add(this.m_550Down);
			this.panelEx1.Controls.Add(this.m_850Down);
			this.panelEx1.Controls.Add(this.m_940RT);
			this.panelEx1.Controls.Add(this.m_550RT);
			this.panelEx1.Controls.Add(this.m_850RT);
			this.panelEx1.Controls.Add(this.m_940Up);
			this.panelEx1.Controls.Add(this.m_550Up);
			this.panelEx1.Controls.Add(this.m_850Up);
			this.panelEx1.Location = new System.Drawing.Point(2, 37);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(511, 187);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.DoubleLine;
			this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.Gray;
			this.panelEx1.Style.BorderWidth = 2;
			this.panelEx1.Style.CornerDiameter = 2;
			this.panelEx1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelEx1.Style.ForeColor.Alpha = ((byte)(0));
			this.panelEx1.Style.ForeColor.Color = System.Drawing.Color.Navy;
			this.panelEx1.TabIndex = 16;
			// 
			// m_940Lable
			// 
			this.m_940Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_940Lable.Font = new System.Drawing.Font("宋体", 9F);
			this.m_940Lable.Location = new System.Drawing.Point(44, 144);
			this.m_940Lable.Name = "m_940Lable";
			this.m_940Lable.Size = new System.Drawing.Size(61, 29);
			this.m_940Lable.TabIndex = 19;
			this.m_940Lable.Text = "940nm";
			this.m_940Lable.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_550Lable
			// 
			this.m_550Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_550Lable.Font = new System.Drawing.Font("宋体", 9F);
			this.m_550Lable.Location = new System.Drawing.Point(44, 94);
			this.m_550Lable.Name = "m_550Lable";
			this.m_550Lable.Size = new System.Drawing.Size(61, 29);
			this.m_550Lable.TabIndex = 18;
			this.m_550Lable.Text = "550nm";
			this.m_550Lable.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_850Lable
			// 
			this.m_850Lable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_850Lable.Font = new System.Drawing.Font("宋体", 9F);
			this.m_850Lable.Location = new System.Drawing.Point(44, 49);
			this.m_850Lable.Name = "m_850Lable";
			this.m_850Lable.Size = new System.Drawing.Size(61, 29);
			this.m_850Lable.TabIndex = 17;
			this.m_850Lable.Text = "850nm";
			this.m_850Lable.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_940Block
			// 
			this.m_940Block.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.m_940Block.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Block.BackgroundStyle.BorderBottomWidth = 1;
			this.m_940Block.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Block.BackgroundStyle.BorderLeftWidth = 1;
			this.m_940Block.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Block.BackgroundStyle.BorderRightWidth = 1;
			this.m_940Block.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Block.BackgroundStyle.BorderTopWidth = 1;
			this.m_940Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_940Block.Location = new System.Drawing.Point(18, 147);
			this.m_940Block.Name = "m_940Block";
			this.m_940Block.Size = new System.Drawing.Size(21, 20);
			this.m_940Block.TabIndex = 16;
			// 
			// m_550Block
			// 
			this.m_550Block.BackgroundStyle.BackColor = System.Drawing.Color.Green;
			this.m_550Block.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Block.BackgroundStyle.BorderBottomWidth = 1;
			this.m_550Block.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Block.BackgroundStyle.BorderLeftWidth = 1;
			this.m_550Block.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Block.BackgroundStyle.BorderRightWidth = 1;
			this.m_550Block.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Block.BackgroundStyle.BorderTopWidth = 1;
			this.m_550Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_550Block.Location = new System.Drawing.Point(18, 97);
			this.m_550Block.Name = "m_550Block";
			this.m_550Block.Size = new System.Drawing.Size(21, 20);
			this.m_550Block.TabIndex = 15;
			// 
			// labelDOWN
			// 
			this.labelDOWN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelDOWN.Font = new System.Drawing.Font("宋体", 11F);
			this.labelDOWN.ForeColor = System.Drawing.Color.DarkBlue;
			this.labelDOWN.Location = new System.Drawing.Point(374, 7);
			this.labelDOWN.Name = "labelDOWN";
			this.labelDOWN.Size = new System.Drawing.Size(116, 29);
			this.labelDOWN.TabIndex = 14;
			this.labelDOWN.Text = "下限";
			this.labelDOWN.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelRT
			// 
			this.labelRT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelRT.Font = new System.Drawing.Font("宋体", 11F);
			this.labelRT.ForeColor = System.Drawing.Color.DarkBlue;
			this.labelRT.Location = new System.Drawing.Point(244, 7);
			this.labelRT.Name = "labelRT";
			this.labelRT.Size = new System.Drawing.Size(117, 29);
			this.labelRT.TabIndex = 13;
			this.labelRT.Text = "实时值";
			this.labelRT.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelUP
			// 
			this.labelUP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelUP.Font = new System.Drawing.Font("宋体", 11F);
			this.labelUP.ForeColor = System.Drawing.Color.DarkBlue;
			this.labelUP.Location = new System.Drawing.Point(111, 7);
			this.labelUP.Name = "labelUP";
			this.labelUP.Size = new System.Drawing.Size(117, 29);
			this.labelUP.TabIndex = 12;
			this.labelUP.Text = "上限";
			this.labelUP.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_850Block
			// 
			this.m_850Block.BackgroundStyle.BackColor = System.Drawing.Color.Red;
			this.m_850Block.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Block.BackgroundStyle.BorderBottomWidth = 1;
			this.m_850Block.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Block.BackgroundStyle.BorderLeftWidth = 1;
			this.m_850Block.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Block.BackgroundStyle.BorderRightWidth = 1;
			this.m_850Block.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Block.BackgroundStyle.BorderTopWidth = 1;
			this.m_850Block.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_850Block.Location = new System.Drawing.Point(18, 52);
			this.m_850Block.Name = "m_850Block";
			this.m_850Block.Size = new System.Drawing.Size(21, 20);
			this.m_850Block.TabIndex = 9;
			// 
			// m_940Down
			// 
			this.m_940Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_940Down.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Down.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_940Down.BackgroundStyle.BorderBottomWidth = 1;
			this.m_940Down.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_940Down.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Down.BackgroundStyle.BorderLeftWidth = 1;
			this.m_940Down.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Down.BackgroundStyle.BorderRightWidth = 1;
			this.m_940Down.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Down.BackgroundStyle.BorderTopWidth = 1;
			this.m_940Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_940Down.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_940Down.ForeColor = System.Drawing.Color.White;
			this.m_940Down.Location = new System.Drawing.Point(373, 136);
			this.m_940Down.Name = "m_940Down";
			this.m_940Down.Size = new System.Drawing.Size(117, 41);
			this.m_940Down.TabIndex = 8;
			this.m_940Down.Text = "0";
			this.m_940Down.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_550Down
			// 
			this.m_550Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_550Down.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Down.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_550Down.BackgroundStyle.BorderBottomWidth = 1;
			this.m_550Down.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_550Down.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Down.BackgroundStyle.BorderLeftWidth = 1;
			this.m_550Down.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Down.BackgroundStyle.BorderRightWidth = 1;
			this.m_550Down.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Down.BackgroundStyle.BorderTopWidth = 1;
			this.m_550Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_550Down.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_550Down.ForeColor = System.Drawing.Color.White;
			this.m_550Down.Location = new System.Drawing.Point(373, 87);
			this.m_550Down.Name = "m_550Down";
			this.m_550Down.Size = new System.Drawing.Size(117, 41);
			this.m_550Down.TabIndex = 7;
			this.m_550Down.Text = "0";
			this.m_550Down.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_850Down
			// 
			this.m_850Down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_850Down.BackColor = System.Drawing.Color.Black;
			this.m_850Down.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_850Down.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Down.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_850Down.BackgroundStyle.BorderBottomWidth = 1;
			this.m_850Down.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_850Down.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Down.BackgroundStyle.BorderLeftWidth = 1;
			this.m_850Down.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Down.BackgroundStyle.BorderRightWidth = 1;
			this.m_850Down.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Down.BackgroundStyle.BorderTopWidth = 1;
			this.m_850Down.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_850Down.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850Down.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850Down.ForeColor = System.Drawing.Color.White;
			this.m_850Down.Location = new System.Drawing.Point(372, 38);
			this.m_850Down.Name = "m_850Down";
			this.m_850Down.Size = new System.Drawing.Size(117, 41);
			this.m_850Down.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_850Down.TabIndex = 6;
			this.m_850Down.Text = "90%";
			this.m_850Down.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_940RT
			// 
			this.m_940RT.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_940RT.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940RT.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_940RT.BackgroundStyle.BorderBottomWidth = 1;
			this.m_940RT.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_940RT.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940RT.BackgroundStyle.BorderLeftWidth = 1;
			this.m_940RT.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940RT.BackgroundStyle.BorderRightWidth = 1;
			this.m_940RT.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940RT.BackgroundStyle.BorderTopWidth = 1;
			this.m_940RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_940RT.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_940RT.ForeColor = System.Drawing.Color.Black;
			this.m_940RT.Location = new System.Drawing.Point(244, 137);
			this.m_940RT.Name = "m_940RT";
			this.m_940RT.Size = new System.Drawing.Size(117, 41);
			this.m_940RT.TabIndex = 5;
			this.m_940RT.Text = "90%";
			this.m_940RT.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_550RT
			// 
			this.m_550RT.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_550RT.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550RT.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_550RT.BackgroundStyle.BorderBottomWidth = 1;
			this.m_550RT.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_550RT.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550RT.BackgroundStyle.BorderLeftWidth = 1;
			this.m_550RT.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550RT.BackgroundStyle.BorderRightWidth = 1;
			this.m_550RT.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550RT.BackgroundStyle.BorderTopWidth = 1;
			this.m_550RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_550RT.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_550RT.ForeColor = System.Drawing.Color.Black;
			this.m_550RT.Location = new System.Drawing.Point(244, 88);
			this.m_550RT.Name = "m_550RT";
			this.m_550RT.Size = new System.Drawing.Size(117, 41);
			this.m_550RT.TabIndex = 4;
			this.m_550RT.Text = "90%";
			this.m_550RT.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_850RT
			// 
			this.m_850RT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_850RT.BackColor = System.Drawing.Color.Transparent;
			this.m_850RT.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_850RT.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850RT.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_850RT.BackgroundStyle.BorderBottomWidth = 1;
			this.m_850RT.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_850RT.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850RT.BackgroundStyle.BorderLeftWidth = 1;
			this.m_850RT.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850RT.BackgroundStyle.BorderRightWidth = 1;
			this.m_850RT.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850RT.BackgroundStyle.BorderTopWidth = 1;
			this.m_850RT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_850RT.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850RT.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850RT.ForeColor = System.Drawing.Color.Black;
			this.m_850RT.Location = new System.Drawing.Point(244, 39);
			this.m_850RT.Name = "m_850RT";
			this.m_850RT.Size = new System.Drawing.Size(117, 41);
			this.m_850RT.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_850RT.TabIndex = 3;
			this.m_850RT.Text = "90%";
			this.m_850RT.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_940Up
			// 
			this.m_940Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_940Up.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Up.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_940Up.BackgroundStyle.BorderBottomWidth = 1;
			this.m_940Up.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_940Up.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Up.BackgroundStyle.BorderLeftWidth = 1;
			this.m_940Up.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Up.BackgroundStyle.BorderRightWidth = 1;
			this.m_940Up.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_940Up.BackgroundStyle.BorderTopWidth = 1;
			this.m_940Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_940Up.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_940Up.ForeColor = System.Drawing.Color.White;
			this.m_940Up.Location = new System.Drawing.Point(111, 137);
			this.m_940Up.Name = "m_940Up";
			this.m_940Up.Size = new System.Drawing.Size(117, 41);
			this.m_940Up.TabIndex = 2;
			this.m_940Up.Text = "0";
			this.m_940Up.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_550Up
			// 
			this.m_550Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_550Up.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Up.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_550Up.BackgroundStyle.BorderBottomWidth = 1;
			this.m_550Up.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_550Up.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Up.BackgroundStyle.BorderLeftWidth = 1;
			this.m_550Up.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Up.BackgroundStyle.BorderRightWidth = 1;
			this.m_550Up.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_550Up.BackgroundStyle.BorderTopWidth = 1;
			this.m_550Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_550Up.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
			this.m_550Up.ForeColor = System.Drawing.Color.White;
			this.m_550Up.Location = new System.Drawing.Point(111, 88);
			this.m_550Up.Name = "m_550Up";
			this.m_550Up.Size = new System.Drawing.Size(117, 41);
			this.m_550Up.TabIndex = 1;
			this.m_550Up.Text = "0";
			this.m_550Up.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_850Up
			// 
			this.m_850Up.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.m_850Up.BackColor = System.Drawing.Color.Black;
			this.m_850Up.BackgroundStyle.BackColor = System.Drawing.SystemColors.MenuHighlight;
			this.m_850Up.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Up.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_850Up.BackgroundStyle.BorderBottomWidth = 1;
			this.m_850Up.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.m_850Up.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Up.BackgroundStyle.BorderLeftWidth = 1;
			this.m_850Up.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Up.BackgroundStyle.BorderRightWidth = 1;
			this.m_850Up.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_850Up.BackgroundStyle.BorderTopWidth = 1;
			this.m_850Up.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_850Up.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850Up.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_850Up.ForeColor = System.Drawing.Color.White;
			this.m_850Up.Location = new System.Drawing.Point(110, 40);
			this.m_850Up.Name = "m_850Up";
			this.m_850Up.Size = new System.Drawing.Size(117, 41);
			this.m_850Up.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_850Up.TabIndex = 0;
			this.m_850Up.Text = "90%";
			this.m_850Up.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// panelEx2
			// 
			this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx2.Controls.Add(this.m_PlayMaterial);
			this.panelEx2.Location = new System.Drawing.Point(518, 37);
			this.panelEx2.Name = "panelEx2";
			this.panelEx2.Size = new System.Drawing.Size(273, 187);
			this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.Gray;
			this.panelEx2.Style.BorderWidth = 2;
			this.panelEx2.Style.CornerDiameter = 2;
			this.panelEx2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx2.Style.GradientAngle = 90;
			this.panelEx2.TabIndex = 17;
			this.panelEx2.Text = "panelEx2";
			// 
			// m_PlayMaterial
			// 
			this.m_PlayMaterial.AllowDrop = true;
			this.m_PlayMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_PlayMaterial.BackColor = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_PlayMaterial.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_PlayMaterial.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.m_PlayMaterial.BackgroundStyle.BorderBottomWidth = 2;
			this.m_PlayMaterial.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BorderColor2 = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_PlayMaterial.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BorderLeftWidth = 2;
			this.m_PlayMaterial.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_PlayMaterial.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BorderRightWidth = 2;
			this.m_PlayMaterial.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_PlayMaterial.BackgroundStyle.BorderTopColor = System.Drawing.Color.Gray;
			this.m_PlayMaterial.BackgroundStyle.BorderTopWidth = 2;
			this.m_PlayMaterial.BackgroundStyle.CornerDiameter = 4;
			this.m_PlayMaterial.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_PlayMaterial.BackgroundStyle.CornerTypeBottomLeft = DevComponents.DotNetBar.eCornerType.Square;
			this.m_PlayMaterial.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Square;
			this.m_PlayMaterial.BackgroundStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Square;
			this.m_PlayMaterial.BackgroundStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Square;
			this.m_PlayMaterial.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_PlayMaterial.Font = new System.Drawing.Font("宋体", 40F, System.Drawing.FontStyle.Bold);
			this.m_PlayMaterial.ForeColor = System.Drawing.Color.Black;
			this.m_PlayMaterial.Location = new System.Drawing.Point(0, 0);
			this.m_PlayMaterial.Name = "m_PlayMaterial";
			this.m_PlayMaterial.PaddingTop = 10;
			this.m_PlayMaterial.Size = new System.Drawing.Size(270, 187);
			this.m_PlayMaterial.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
			this.m_PlayMaterial.TabIndex = 12;
			this.m_PlayMaterial.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// panelEx3
			// 
			this.panelEx3.AllowDrop = true;
			this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx3.Controls.Add(this.m_TotalNumber);
			this.panelEx3.Controls.Add(this.m_SuccessNumber);
			this.panelEx3.Controls.Add(this.m_FailNumber);
			this.panelEx3.Controls.Add(this.labelTal);
			this.panelEx3.Controls.Add(this.labelPSL);
			this.panelEx3.Controls.Add(this.labelNGR);
			this.panelEx3.Location = new System.Drawing.Point(794, 37);
			this.panelEx3.Name = "panelEx3";
			this.panelEx3.Size = new System.Drawing.Size(304, 187);
			this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.panelEx3.Style.BorderColor.Color = System.Drawing.Color.Black;
			this.panelEx3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
			this.panelEx3.Style.BorderWidth = 0;
			this.panelEx3.Style.CornerDiameter = 0;
			this.panelEx3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx3.Style.GradientAngle = 90;
			this.panelEx3.TabIndex = 17;
			// 
			// m_TotalNumber
			// 
			this.m_TotalNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_TotalNumber.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalNumber.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_TotalNumber.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_TotalNumber.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
			this.m_TotalNumber.BackgroundStyle.BorderBottomWidth = 2;
			this.m_TotalNumber.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.m_TotalNumber.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_TotalNumber.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.m_TotalNumber.BackgroundStyle.BorderLeftWidth = 2;
			this.m_TotalNumber.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_TotalNumber.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.m_TotalNumber.BackgroundStyle.BorderRightWidth = 2;
			this.m_TotalNumber.BackgroundStyle.BorderTopWidth = 1;
			this.m_TotalNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_TotalNumber.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_TotalNumber.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
			this.m_TotalNumber.ForeColor = System.Drawing.Color.Black;
			this.m_TotalNumber.Location = new System.Drawing.Point(3, 152);
			this.m_TotalNumber.Name = "m_TotalNumber";
			this.m_TotalNumber.PaddingTop = 4;
			this.m_TotalNumber.Size = new System.Drawing.Size(298, 32);
			this.m_TotalNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_TotalNumber.TabIndex = 17;
			this.m_TotalNumber.Text = "0";
			this.m_TotalNumber.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_SuccessNumber
			// 
			this.m_SuccessNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_SuccessNumber.BackColor = System.Drawing.Color.Transparent;
			this.m_SuccessNumber.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_SuccessNumber.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_SuccessNumber.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
			this.m_SuccessNumber.BackgroundStyle.BorderBottomWidth = 2;
			this.m_SuccessNumber.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.m_SuccessNumber.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_SuccessNumber.BackgroundStyle.BorderLeftWidth = 2;
			this.m_SuccessNumber.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_SuccessNumber.BackgroundStyle.BorderRightWidth = 2;
			this.m_SuccessNumber.BackgroundStyle.BorderTopWidth = 2;
			this.m_SuccessNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_SuccessNumber.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_SuccessNumber.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
			this.m_SuccessNumber.ForeColor = System.Drawing.Color.Black;
			this.m_SuccessNumber.Location = new System.Drawing.Point(3, 96);
			this.m_SuccessNumber.Name = "m_SuccessNumber";
			this.m_SuccessNumber.Size = new System.Drawing.Size(298, 26);
			this.m_SuccessNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_SuccessNumber.TabIndex = 16;
			this.m_SuccessNumber.Text = "0";
			this.m_SuccessNumber.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// m_FailNumber
			// 
			this.m_FailNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_FailNumber.BackColor = System.Drawing.Color.Transparent;
			this.m_FailNumber.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
			this.m_FailNumber.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_FailNumber.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
			this.m_FailNumber.BackgroundStyle.BorderBottomWidth = 2;
			this.m_FailNumber.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.m_FailNumber.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_FailNumber.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.m_FailNumber.BackgroundStyle.BorderLeftWidth = 2;
			this.m_FailNumber.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.m_FailNumber.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.m_FailNumber.BackgroundStyle.BorderRightWidth = 2;
			this.m_FailNumber.BackgroundStyle.BorderTopWidth = 2;
			this.m_FailNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.m_FailNumber.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_FailNumber.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
			this.m_FailNumber.ForeColor = System.Drawing.Color.Black;
			this.m_FailNumber.Location = new System.Drawing.Point(3, 32);
			this.m_FailNumber.Name = "m_FailNumber";
			this.m_FailNumber.PaddingTop = 3;
			this.m_FailNumber.Size = new System.Drawing.Size(298, 27);
			this.m_FailNumber.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.m_FailNumber.TabIndex = 15;
			this.m_FailNumber.Text = "0";
			this.m_FailNumber.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelTal
			// 
			this.labelTal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelTal.BackColor = System.Drawing.Color.Black;
			this.labelTal.BackgroundStyle.BackColor = System.Drawing.Color.Olive;
			this.labelTal.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.labelTal.BackgroundStyle.BorderBottomWidth = 2;
			this.labelTal.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.labelTal.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelTal.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.labelTal.BackgroundStyle.BorderLeftWidth = 2;
			this.labelTal.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelTal.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.labelTal.BackgroundStyle.BorderRightWidth = 2;
			this.labelTal.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelTal.BackgroundStyle.BorderTopColor = System.Drawing.Color.Gray;
			this.labelTal.BackgroundStyle.BorderTopWidth = 1;
			this.labelTal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelTal.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelTal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.labelTal.ForeColor = System.Drawing.Color.White;
			this.labelTal.Location = new System.Drawing.Point(3, 125);
			this.labelTal.Name = "labelTal";
			this.labelTal.PaddingTop = 2;
			this.labelTal.Size = new System.Drawing.Size(298, 32);
			this.labelTal.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.labelTal.TabIndex = 14;
			this.labelTal.Text = "总数";
			this.labelTal.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelPSL
			// 
			this.labelPSL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelPSL.BackColor = System.Drawing.Color.Black;
			this.labelPSL.BackgroundStyle.BackColor = System.Drawing.Color.LimeGreen;
			this.labelPSL.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.labelPSL.BackgroundStyle.BorderBottomWidth = 2;
			this.labelPSL.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.labelPSL.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelPSL.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.labelPSL.BackgroundStyle.BorderLeftWidth = 2;
			this.labelPSL.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelPSL.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.labelPSL.BackgroundStyle.BorderRightWidth = 2;
			this.labelPSL.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelPSL.BackgroundStyle.BorderTopColor = System.Drawing.Color.Gray;
			this.labelPSL.BackgroundStyle.BorderTopWidth = 1;
			this.labelPSL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelPSL.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelPSL.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.labelPSL.ForeColor = System.Drawing.Color.White;
			this.labelPSL.Location = new System.Drawing.Point(3, 66);
			this.labelPSL.Name = "labelPSL";
			this.labelPSL.PaddingTop = 2;
			this.labelPSL.Size = new System.Drawing.Size(298, 32);
			this.labelPSL.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.labelPSL.TabIndex = 13;
			this.labelPSL.Text = "合格数";
			this.labelPSL.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// labelNGR
			// 
			this.labelNGR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelNGR.BackColor = System.Drawing.Color.Black;
			this.labelNGR.BackgroundStyle.BackColor = System.Drawing.Color.Red;
			this.labelNGR.BackgroundStyle.BorderBottomColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
			this.labelNGR.BackgroundStyle.BorderBottomWidth = 2;
			this.labelNGR.BackgroundStyle.BorderColor = System.Drawing.Color.Gray;
			this.labelNGR.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelNGR.BackgroundStyle.BorderLeftColor = System.Drawing.Color.Gray;
			this.labelNGR.BackgroundStyle.BorderLeftWidth = 2;
			this.labelNGR.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelNGR.BackgroundStyle.BorderRightColor = System.Drawing.Color.Gray;
			this.labelNGR.BackgroundStyle.BorderRightWidth = 2;
			this.labelNGR.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelNGR.BackgroundStyle.BorderTopColor = System.Drawing.Color.Gray;
			this.labelNGR.BackgroundStyle.BorderTopWidth = 1;
			this.labelNGR.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelNGR.BackgroundStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelNGR.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.labelNGR.ForeColor = System.Drawing.Color.White;
			this.labelNGR.Location = new System.Drawing.Point(3, 3);
			this.labelNGR.Name = "labelNGR";
			this.labelNGR.PaddingTop = 3;
			this.labelNGR.Size = new System.Drawing.Size(298, 32);
			this.labelNGR.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.labelNGR.TabIndex = 12;
			this.labelNGR.Text = "不合格数";
			this.labelNGR.TextAlignment = System.Drawing.StringAlignment.Center;
			// 
			// panelEx4
			// 
			this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelEx4.CanvasColor = System.Drawing.SystemColors.ButtonHighlight;
			this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx4.Controls.Add(this.ExportExcel);
			this.panelEx4.Controls.Add(this.ResetConter);
			this.panelEx4.Controls.Add(this.Counter);
			this.panelEx4.Location = new System.Drawing.Point(1, 234);
			this.panelEx4.Name = "panelEx4";
			this.panelEx4.Size = new System.Drawing.Size(1097, 37);
			this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.panelEx4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx4.Style.GradientAngle = 90;
			this.panelEx4.TabIndex = 17;
			// 
			// ExportExcel
			// 
			this.ExportExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ExportExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.ExportExcel.FocusCuesEnabled = false;
			this.ExportExcel.Location = new System.Drawing.Point(932, 2);
			this.ExportExcel.Name = "ExportExcel";
			this.ExportExcel.Size = new System.Drawing.Size(142, 34);
			this.ExportExcel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ExportExcel.TabIndex = 2;
			this.ExportExcel.Text = "导出到Excel";
			this.ExportExcel.Click += new System.EventHandler(this.ExportExcel_Click);
			// 
			// ResetConter
			// 
			this.ResetConter.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ResetConter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ResetConter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.ResetConter.FocusCuesEnabled = false;
			this.ResetConter.Location = new System.Drawing.Point(768, 2);
			this.ResetConter.Name = "ResetConter";
			this.ResetConter.Size = new System.Drawing.Size(142, 34);
			this.ResetConter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.ResetConter.TabIndex = 1;
			this.ResetConter.Text = "重新计数";
			this.ResetConter.Click += new System.EventHandler(this.ResetConter_Click);
			// 
			// Counter
			// 
			this.Counter.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.Counter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Counter.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.Counter.FocusCuesEnabled = false;
			this.Counter.Location = new System.Drawing.Point(604, 1);
			this.Counter.Name = "Counter";
			this.Counter.Size = new System.Drawing.Size(142, 34);
			this.Counter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.Counter.TabIndex = 0;
			this.Counter.Text = "计数";
			this.Counter.Click += new System.EventHandler(this.Counter_Click);
			// 
			// panelEx5
			// 
			this.panelEx5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.panelEx5.Controls.Add(this.RecordGridCtrl);
			this.panelEx5.Location = new System.Drawing.Point(-2, 274);
			this.panelEx5.Name = "panelEx5";
			this.panelEx5.Size = new System.Drawing.Size(1100, 321);
			this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.panelEx5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx5.Style.GradientAngle = 90;
			this.panelEx5.TabIndex = 18;
			this.panelEx5.Text = "panelEx5";
			// 
			// RecordGridCtrl
			// 
			this.RecordGridCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.None)));
			this.RecordGridCtrl.BackgroundColor = System.Drawing.Color.White;
			this.RecordGridCtrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RecordGridCtrl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RecordGridCtrl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号,
            this.Trans550,
            this.Trans850,
            this.Tans940,
            this.PassItem,
            this.TimeItem,
            this.Contact});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.RecordGridCtrl.DefaultCellStyle = dataGridViewCellStyle1;
			this.RecordGridCtrl.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.RecordGridCtrl.Location = new System.Drawing.Point(4, 3);
			this.RecordGridCtrl.Name = "RecordGridCtrl";
			this.RecordGridCtrl.RowHeadersWidth = 4;
			this.RecordGridCtrl.RowTemplate.Height = 30;
			this.RecordGridCtrl.Size = new System.Drawing.Size(1093, 300);
			this.RecordGridCtrl.TabIndex = 0;
			// 
			// 序号
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.序号.DefaultCellStyle = dataGridViewCellStyle2;
			this.序号.HeaderText = "序列号";
			this.序号.Name = "序号";
			// 
			// Trans550
			// 
			this.Trans550.HeaderText = "透过率(550nm)";
			this.Trans550.Name = "Trans550";
			// 
			// Trans850
			// 
			this.Trans850.HeaderText = "透过率(850nm)";
			this.Trans850.Name = "Trans850";
			// 
			// Tans940
			// 
			this.Tans940.HeaderText = "透过率(940nm)";
			this.Tans940.Name = "Tans940";
			// 
			// PassItem
			// 
			this.PassItem.HeaderText = "是否合格";
			this.PassItem.Name = "PassItem";
			// 
			// TimeItem
			// 
			this.TimeItem.FillWeight = 200F;
			this.TimeItem.HeaderText = "Time";
			this.TimeItem.Name = "TimeItem";
			this.TimeItem.Width = 200;
			// 
			// Contact
			// 
			this.Contact.DataPropertyName = "ContactTitle";
			this.Contact.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Contact.HeaderText = "操作";
			this.Contact.Name = "Contact";
			this.Contact.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Contact.Text = null;
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "LENS Transmission Meter V1.0";
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// OperationItem
			// 
            this.OperationItem.HeaderText = "操作";
            this.OperationItem.Name = "OperationItem";
			// 
			// FormMain
			// 
            this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1100, 653);
			this.Controls.Add(this.panelEx3);
			this.Controls.Add(this.panelEx2);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.dockSite5);
			this.Controls.Add(this.dockSite6);
			this.Controls.Add(this.dockSite7);
			this.Controls.Add(this.dockSite8);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.panelEx4);
			this.Controls.Add(this.panelEx5);
			this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "LENS Transmission Meter V2.0";
			this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.panelEx1.ResumeLayout(false);
			this.panelEx2.ResumeLayout(false);
			this.panelEx3.ResumeLayout(false);
			this.panelEx4.ResumeLayout(false);
			this.panelEx5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RecordGridCtrl)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

		private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
		private DevComponents.DotNetBar.DockSite barBottomDockSite;
		private DevComponents.DotNetBar.DockSite barLeftDockSite;
		private DevComponents.DotNetBar.DockSite barRightDockSite;
		private DevComponents.DotNetBar.DockSite dockSite8;
		private DevComponents.DotNetBar.DockSite dockSite5;
		private DevComponents.DotNetBar.DockSite dockSite6;
		private DevComponents.DotNetBar.DockSite dockSite7;
		private DevComponents.DotNetBar.DockSite barTopDockSite;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.LabelX m_940Lable;
		private DevComponents.DotNetBar.LabelX m_550Lable;
		private DevComponents.DotNetBar.LabelX m_850Lable;
		private DevComponents.DotNetBar.LabelX m_940Block;
		private DevComponents.DotNetBar.LabelX m_550Block;
		private DevComponents.DotNetBar.LabelX labelDOWN;
		private DevComponents.DotNetBar.LabelX labelRT;
		private DevComponents.DotNetBar.LabelX labelUP;
		private DevComponents.DotNetBar.LabelX m_850Block;
		private DevComponents.DotNetBar.LabelX m_940Down;
		private DevComponents.DotNetBar.LabelX m_550Down;
		private DevComponents.DotNetBar.LabelX m_850Down;
		private DevComponents.DotNetBar.LabelX m_940RT;
		private DevComponents.DotNetBar.LabelX m_550RT;
		private DevComponents.DotNetBar.LabelX m_850RT;
		private DevComponents.DotNetBar.LabelX m_940Up;
		private DevComponents.DotNetBar.LabelX m_550Up;
		private DevComponents.DotNetBar.LabelX m_850Up;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.LabelX m_PlayMaterial;
		private DevComponents.DotNetBar.PanelEx panelEx3;
		private DevComponents.DotNetBar.LabelX m_TotalNumber;
		private DevComponents.DotNetBar.LabelX m_SuccessNumber;
		private DevComponents.DotNetBar.LabelX m_FailNumber;
		private DevComponents.DotNetBar.LabelX labelTal;
		private DevComponents.DotNetBar.LabelX labelPSL;
		private DevComponents.DotNetBar.LabelX labelNGR;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private DevComponents.DotNetBar.ButtonX ExportExcel;
		private DevComponents.DotNetBar.ButtonX ResetConter;
		private DevComponents.DotNetBar.ButtonX Counter;
		private DevComponents.DotNetBar.PanelEx panelEx5;
		private DevComponents.DotNetBar.Controls.DataGridViewX RecordGridCtrl;
		private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
		private System.Windows.Forms.DataGridViewTextBoxColumn Trans550;
		private System.Windows.Forms.DataGridViewTextBoxColumn Trans850;
		private System.Windows.Forms.DataGridViewTextBoxColumn Tans940;
		private System.Windows.Forms.DataGridViewTextBoxColumn PassItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn TimeItem;
		private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn Contact;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.DataGridViewTextBoxColumn OperationItem;

    }
}
