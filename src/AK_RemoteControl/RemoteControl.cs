/*
 * Shows a small borderless, always-on-top control window that lists chapters (separator entries)
 * and the subjects between them, and turns clicks into events carrying an SN, an index into the
 * action array. A host passes both arrays through SetImportantValues, which fills the chapter
 * list. Selecting a chapter fills the subject list. AK_SetSNBox then stores the current SN in the
 * read-only box, which the Action, next and back buttons read as the shared position.
 * AK_MatrixIcon swaps four stacked status pictures, and a timer blinks two error pictures; the
 * window fades in, moves by dragging, and its tray icon hides or shows it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.AK_RemoteControl
{
	/// <summary>
	/// Summary description for RemoteControl.
	/// </summary>
	internal class RemoteControl : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Timer timer1;
		private MyXPButton.MyXPButton actionButt;
		private MyXPButton.MyXPButton pauseButt;
		private MyXPButton.MyXPButton stopButt;
		private MyXPButton.MyXPButton closeButt;
		private MyXPButton.MyXPButton minimizeButt;
		private MyXPButton.MyXPButton nextButt;
		private MyXPButton.MyXPButton backButt;
		internal System.Windows.Forms.ListView chapterList;
		internal System.Windows.Forms.ListView subjectList;
		internal System.Windows.Forms.TextBox snTextBox;
		internal System.Windows.Forms.PictureBox matrixPicture;
		internal System.Windows.Forms.Panel goTo_Action;
		internal System.Windows.Forms.Panel goto_Pause;
		internal System.Windows.Forms.Panel goto_NextAndBack;
		internal System.Windows.Forms.Panel goto_Stop;
		/// <summary>
		/// Icons for subject rows, picked by action type in FillSubjectsList.
		/// </summary>
		private System.Windows.Forms.ImageList subjectIcon;
		/// <summary>
		/// The four status pictures sit at the same spot and size as matrixPicture; AK_MatrixIcon
		/// and the blink timer keep one of them shown at a time.
		/// </summary>
		internal System.Windows.Forms.PictureBox XError_1;
		internal System.Windows.Forms.PictureBox XError_2;
		internal System.Windows.Forms.PictureBox X_Ready;
		internal System.Windows.Forms.PictureBox X_Go;
		private System.Windows.Forms.Timer timer_SwitchErrorIcons;
		private System.Windows.Forms.ContextMenu contextMenu_AboutAKMatrix;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Action entries indexed by SN; null until SetImportantValues supplies them.
		/// </summary>
		private ActionDetails[] myActionDetails;
		/// <summary>
		/// Separator entries, each holding the SN that opens a chapter; chapter row i shows entry
		/// i, and the subject ranges assume their SNs ascend in array order.
		/// </summary>
		private SeparatorDetails[] mySeparatorDetails;
		internal RemoteControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Dragging the borderless form: MouseDown attaches the move handler and MouseUp
			// detaches it.
			this.MouseDown+=new MouseEventHandler(RemoteControl_MouseDown);
			this.MouseUp+=new MouseEventHandler(RemoteControl_MouseUp);

			// Created once and reused, so each MouseUp removes the same handler that MouseDown
			// added.
			MouseMoveHandler=new MouseEventHandler(MoveForm);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RemoteControl));
			this.actionButt = new MyXPButton.MyXPButton();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pauseButt = new MyXPButton.MyXPButton();
			this.stopButt = new MyXPButton.MyXPButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.closeButt = new MyXPButton.MyXPButton();
			this.minimizeButt = new MyXPButton.MyXPButton();
			this.chapterList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.subjectList = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.subjectIcon = new System.Windows.Forms.ImageList(this.components);
			this.snTextBox = new System.Windows.Forms.TextBox();
			this.nextButt = new MyXPButton.MyXPButton();
			this.backButt = new MyXPButton.MyXPButton();
			this.matrixPicture = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.goTo_Action = new System.Windows.Forms.Panel();
			this.goto_Pause = new System.Windows.Forms.Panel();
			this.goto_NextAndBack = new System.Windows.Forms.Panel();
			this.goto_Stop = new System.Windows.Forms.Panel();
			this.XError_1 = new System.Windows.Forms.PictureBox();
			this.XError_2 = new System.Windows.Forms.PictureBox();
			this.X_Ready = new System.Windows.Forms.PictureBox();
			this.X_Go = new System.Windows.Forms.PictureBox();
			this.timer_SwitchErrorIcons = new System.Windows.Forms.Timer(this.components);
			this.contextMenu_AboutAKMatrix = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.SuspendLayout();
			// 
			// actionButt
			// 
			this.actionButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.actionButt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.actionButt.BackColor = System.Drawing.Color.Transparent;
			this.actionButt.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
			this.actionButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.actionButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.actionButt.ForeColor = System.Drawing.Color.DarkGreen;
			this.actionButt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.actionButt.ImageIndex = 0;
			this.actionButt.ImageList = this.imageList1;
			this.actionButt.Location = new System.Drawing.Point(7, 207);
			this.actionButt.Name = "actionButt";
			this.actionButt.Size = new System.Drawing.Size(40, 40);
			this.actionButt.TabIndex = 0;
			this.actionButt.Text = "Action";

			this.actionButt.Click += new System.EventHandler(this.actionButt_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pauseButt
			// 
			this.pauseButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.pauseButt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pauseButt.BackColor = System.Drawing.Color.Transparent;
			this.pauseButt.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
			this.pauseButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.pauseButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.pauseButt.ForeColor = System.Drawing.Color.DarkGreen;
			this.pauseButt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.pauseButt.Location = new System.Drawing.Point(64, 207);
			this.pauseButt.Name = "pauseButt";
			this.pauseButt.Size = new System.Drawing.Size(36, 20);
			this.pauseButt.TabIndex = 1;
			this.pauseButt.Text = "| |";

			this.pauseButt.Click += new System.EventHandler(this.pauseButt_Click);
			// 
			// stopButt
			// 
			this.stopButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.stopButt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.stopButt.BackColor = System.Drawing.Color.Transparent;
			this.stopButt.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
			this.stopButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.stopButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.stopButt.ImageIndex = 0;
			this.stopButt.ImageList = this.imageList2;
			this.stopButt.Location = new System.Drawing.Point(116, 215);
			this.stopButt.Name = "stopButt";
			this.stopButt.Size = new System.Drawing.Size(24, 24);
			this.stopButt.TabIndex = 2;

			this.stopButt.Click += new System.EventHandler(this.stopButt_Click);
			// 
			// imageList2
			// 
			
			this.imageList2.ImageSize = new System.Drawing.Size(6, 6);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// closeButt
			// 
			this.closeButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.closeButt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButt.BackColor = System.Drawing.Color.Transparent;
			this.closeButt.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
			this.closeButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.closeButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.closeButt.ForeColor = System.Drawing.Color.DarkRed;
			this.closeButt.ImageList = this.imageList1;
			this.closeButt.Location = new System.Drawing.Point(131, 1);
			this.closeButt.Name = "closeButt";
			this.closeButt.Size = new System.Drawing.Size(16, 16);
			this.closeButt.TabIndex = 3;
			this.closeButt.Text = "X";
			this.closeButt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

			this.closeButt.Click += new System.EventHandler(this.closeButt_Click);
			// 
			// minimizeButt
			// 
			this.minimizeButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.minimizeButt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.minimizeButt.BackColor = System.Drawing.Color.Transparent;
			this.minimizeButt.BtnShape = MyXPButton.emunType.BtnShape.Ellipse;
			this.minimizeButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.minimizeButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.minimizeButt.ForeColor = System.Drawing.Color.DarkRed;
			this.minimizeButt.ImageList = this.imageList1;
			this.minimizeButt.Location = new System.Drawing.Point(120, 17);
			this.minimizeButt.Name = "minimizeButt";
			this.minimizeButt.Size = new System.Drawing.Size(16, 16);
			this.minimizeButt.TabIndex = 4;
			this.minimizeButt.Text = "-";
			this.minimizeButt.TextAlign = System.Drawing.ContentAlignment.TopCenter;

			this.minimizeButt.Click += new System.EventHandler(this.minimizeButt_Click);
			// 
			// chapterList
			// 
			this.chapterList.BackColor = System.Drawing.Color.DimGray;
			this.chapterList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.chapterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.chapterList.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.chapterList.ForeColor = System.Drawing.Color.GreenYellow;
			this.chapterList.FullRowSelect = true;
			this.chapterList.GridLines = true;
			this.chapterList.HideSelection = false;
			this.chapterList.Location = new System.Drawing.Point(2, 2);
			this.chapterList.MultiSelect = false;
			this.chapterList.Name = "chapterList";
			this.chapterList.Size = new System.Drawing.Size(118, 90);
			this.chapterList.TabIndex = 5;
			this.chapterList.View = System.Windows.Forms.View.Details;
			this.chapterList.DoubleClick += new System.EventHandler(this.chapterList_DoubleClick);
			this.chapterList.SelectedIndexChanged += new System.EventHandler(this.chapterList_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "sn";
			this.columnHeader1.Width = 18;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Chapters";
			this.columnHeader2.Width = 600;
			// 
			// subjectList
			// 
			this.subjectList.BackColor = System.Drawing.Color.Gray;
			this.subjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.subjectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader3,
																						  this.columnHeader4});
			this.subjectList.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.subjectList.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.subjectList.FullRowSelect = true;
			this.subjectList.GridLines = true;
			this.subjectList.HideSelection = false;
			this.subjectList.Location = new System.Drawing.Point(0, 94);
			this.subjectList.MultiSelect = false;
			this.subjectList.Name = "subjectList";
			this.subjectList.Size = new System.Drawing.Size(148, 112);
			this.subjectList.SmallImageList = this.subjectIcon;
			this.subjectList.TabIndex = 6;
			this.subjectList.View = System.Windows.Forms.View.Details;
			this.subjectList.DoubleClick += new System.EventHandler(this.subjectList_DoubleClick);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "sn";
			this.columnHeader3.Width = 20;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Subjects";
			this.columnHeader4.Width = 400;
			// 
			// subjectIcon
			// 
			this.subjectIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.subjectIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("subjectIcon.ImageStream")));
			this.subjectIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// snTextBox
			// 
			this.snTextBox.BackColor = System.Drawing.Color.Silver;
			this.snTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.snTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.snTextBox.ForeColor = System.Drawing.Color.DimGray;
			this.snTextBox.Location = new System.Drawing.Point(121, 72);
			this.snTextBox.Name = "snTextBox";
			this.snTextBox.ReadOnly = true;
			this.snTextBox.Size = new System.Drawing.Size(24, 15);
			this.snTextBox.TabIndex = 7;
			this.snTextBox.Text = "0";
			this.snTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nextButt
			// 
			this.nextButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.nextButt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.nextButt.BackColor = System.Drawing.Color.Transparent;
			this.nextButt.BtnShape = MyXPButton.emunType.BtnShape.Rectange;
			this.nextButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.nextButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.nextButt.ForeColor = System.Drawing.Color.DarkGreen;
			this.nextButt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.nextButt.ImageList = this.imageList1;
			this.nextButt.Location = new System.Drawing.Point(82, 233);
			this.nextButt.Name = "nextButt";
			this.nextButt.Size = new System.Drawing.Size(24, 12);
			this.nextButt.TabIndex = 8;
			this.nextButt.Text = ">>";

			this.nextButt.Click += new System.EventHandler(this.nextButt_Click);
			// 
			// backButt
			// 
			this.backButt.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.backButt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.backButt.BackColor = System.Drawing.Color.Transparent;
			this.backButt.BtnShape = MyXPButton.emunType.BtnShape.Rectange;
			this.backButt.BtnStyle = MyXPButton.emunType.XPStyle.Standard;
			this.backButt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.backButt.ForeColor = System.Drawing.Color.DarkGreen;
			this.backButt.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.backButt.ImageList = this.imageList1;
			this.backButt.Location = new System.Drawing.Point(57, 233);
			this.backButt.Name = "backButt";
			this.backButt.Size = new System.Drawing.Size(24, 12);
			this.backButt.TabIndex = 9;
			this.backButt.Text = "<<";
			this.backButt.Click += new System.EventHandler(this.backButt_Click);
			// 
			// matrixPicture
			// 
			this.matrixPicture.Image = ((System.Drawing.Image)(resources.GetObject("matrixPicture.Image")));
			this.matrixPicture.Location = new System.Drawing.Point(121, 35);
			this.matrixPicture.Name = "matrixPicture";
			this.matrixPicture.Size = new System.Drawing.Size(25, 28);
			this.matrixPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.matrixPicture.TabIndex = 11;
			this.matrixPicture.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// goTo_Action
			// 
			this.goTo_Action.BackColor = System.Drawing.Color.Transparent;
			this.goTo_Action.Location = new System.Drawing.Point(0, 208);
			this.goTo_Action.Name = "goTo_Action";
			this.goTo_Action.Size = new System.Drawing.Size(1, 5);
			this.goTo_Action.TabIndex = 12;
			// 
			// goto_Pause
			// 
			this.goto_Pause.BackColor = System.Drawing.Color.Transparent;
			this.goto_Pause.Location = new System.Drawing.Point(56, 206);
			this.goto_Pause.Name = "goto_Pause";
			this.goto_Pause.Size = new System.Drawing.Size(1, 5);
			this.goto_Pause.TabIndex = 13;
			// 
			// goto_NextAndBack
			// 
			this.goto_NextAndBack.BackColor = System.Drawing.Color.Transparent;
			this.goto_NextAndBack.Location = new System.Drawing.Point(53, 226);
			this.goto_NextAndBack.Name = "goto_NextAndBack";
			this.goto_NextAndBack.Size = new System.Drawing.Size(1, 5);
			this.goto_NextAndBack.TabIndex = 14;
			// 
			// goto_Stop
			// 
			this.goto_Stop.BackColor = System.Drawing.Color.Transparent;
			this.goto_Stop.Location = new System.Drawing.Point(109, 207);
			this.goto_Stop.Name = "goto_Stop";
			this.goto_Stop.Size = new System.Drawing.Size(1, 5);
			this.goto_Stop.TabIndex = 15;
			// 
			// XError_1
			// 
			this.XError_1.Image = ((System.Drawing.Image)(resources.GetObject("XError_1.Image")));
			this.XError_1.Location = new System.Drawing.Point(121, 35);
			this.XError_1.Name = "XError_1";
			this.XError_1.Size = new System.Drawing.Size(25, 28);
			this.XError_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.XError_1.TabIndex = 16;
			this.XError_1.TabStop = false;
			this.XError_1.Visible = false;
			// 
			// XError_2
			// 
			this.XError_2.Image = ((System.Drawing.Image)(resources.GetObject("XError_2.Image")));
			this.XError_2.Location = new System.Drawing.Point(121, 35);
			this.XError_2.Name = "XError_2";
			this.XError_2.Size = new System.Drawing.Size(25, 28);
			this.XError_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.XError_2.TabIndex = 17;
			this.XError_2.TabStop = false;
			this.XError_2.Visible = false;
			// 
			// X_Ready
			// 
			this.X_Ready.Image = ((System.Drawing.Image)(resources.GetObject("X_Ready.Image")));
			this.X_Ready.Location = new System.Drawing.Point(121, 35);
			this.X_Ready.Name = "X_Ready";
			this.X_Ready.Size = new System.Drawing.Size(25, 28);
			this.X_Ready.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.X_Ready.TabIndex = 18;
			this.X_Ready.TabStop = false;
			this.X_Ready.Visible = false;
			// 
			// X_Go
			// 
			this.X_Go.Image = ((System.Drawing.Image)(resources.GetObject("X_Go.Image")));
			this.X_Go.Location = new System.Drawing.Point(121, 35);
			this.X_Go.Name = "X_Go";
			this.X_Go.Size = new System.Drawing.Size(25, 28);
			this.X_Go.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.X_Go.TabIndex = 19;
			this.X_Go.TabStop = false;
			this.X_Go.Visible = false;
			// 
			// timer_SwitchErrorIcons
			// 
			this.timer_SwitchErrorIcons.Interval = 500;
			this.timer_SwitchErrorIcons.Tick += new System.EventHandler(this.timer_SwitchErrorIcons_Tick);
			// 
			// contextMenu_AboutAKMatrix
			// 
			this.contextMenu_AboutAKMatrix.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									   this.menuItem1,
																									   this.menuItem3,
																									   this.menuItem2});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "NORNERIO-Matrix Tour";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "-";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 2;
			this.menuItem2.Text = "About NORNERIO-Matrix";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "NORNERIO-Matrix";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
			// 
			// RemoteControl
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(148, 248);
			this.ContextMenu = this.contextMenu_AboutAKMatrix;
			this.ControlBox = false;
			this.Controls.Add(this.X_Go);
			this.Controls.Add(this.X_Ready);
			this.Controls.Add(this.XError_2);
			this.Controls.Add(this.XError_1);
			this.Controls.Add(this.goto_Stop);
			this.Controls.Add(this.goto_NextAndBack);
			this.Controls.Add(this.goto_Pause);
			this.Controls.Add(this.goTo_Action);
			this.Controls.Add(this.matrixPicture);
			this.Controls.Add(this.backButt);
			this.Controls.Add(this.nextButt);
			this.Controls.Add(this.snTextBox);
			this.Controls.Add(this.subjectList);
			this.Controls.Add(this.chapterList);
			this.Controls.Add(this.minimizeButt);
			this.Controls.Add(this.closeButt);
			this.Controls.Add(this.stopButt);
			this.Controls.Add(this.pauseButt);
			this.Controls.Add(this.actionButt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoteControl";
			this.Opacity = 0;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RemoteControl_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Must be called before the window is used, since every list, highlight and next/back step
		/// reads these arrays. FillChaptersList adds rows without clearing, so a second call adds a
		/// second set.
		/// </summary>
		internal void SetImportantValues(ActionDetails[] myActionDetails,SeparatorDetails[] mySeparatorDetails)
		{
			this.myActionDetails=myActionDetails;
			this.mySeparatorDetails=mySeparatorDetails;
			AK_Initialization();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The form starts at Opacity 0 and gains 0.03 per tick at the default 100 ms interval,
			// so the fade stops after about 30 ticks, roughly three seconds.
			this.Opacity=this.Opacity + .03;
			if(this.Opacity >= .90) this.timer1.Enabled=false;
		}


		/// <summary>
		/// Events the host handles; onDoAction gets the SN chosen by the Action, next or back
		/// button or by a double-click on a chapter or subject.
		/// </summary>
		internal delegate void DoAction(int CurrentSN);
		internal event DoAction onDoAction;
		internal delegate void DoPause();
		internal event DoPause onDoPause;
		internal delegate void DoStop();
		internal event DoStop onDoStop;
		internal delegate void DoAK_MatrixTour();
		internal event DoAK_MatrixTour onDoAK_MatrixTour;
		internal delegate void DoClosing();
		internal event DoClosing onDoClosing;



		private void AK_Initialization()
		{
			FillChaptersList();
		}
		internal void AK_SetSNBox(int currentSN)
		{
			this.snTextBox.Text=currentSN.ToString();	

			HightLightTheLists(currentSN);
		}

		/// <summary>
		/// Selects the chapter whose separator holds currentSN (the last one at or before it), which
		/// refills the subjects only when the chapter changes, and the subject row of currentSN.
		/// An SN on a separator, before the first one, or past the last entry (the agent's step to the
		/// end of the run) marks no subject row.
		/// </summary>
		private void HightLightTheLists(int currentSN)
		{
			// Example: separator SNs 0, 5, 9 and currentSN 7 leave chapterIndex 1, then
			// subjectIndex = 7-5-1 = 1, the second subject row.
			int chapterIndex=-1;
			for(int i=0;i<mySeparatorDetails.Length;i++)
				if(mySeparatorDetails[i].SeparatorSN<=currentSN) chapterIndex=i;
			// Cleared first so that an early return leaves no stale subject row marked.
			subjectList.SelectedItems.Clear();
			if(chapterIndex<0) return;
			// Setting Selected raises chapterList_SelectedIndexChanged, which refills subjectList
			// before it is indexed below.
			if(!chapterList.Items[chapterIndex].Selected) chapterList.Items[chapterIndex].Selected=true;
			chapterList.EnsureVisible(chapterIndex);
			int subjectIndex=currentSN-mySeparatorDetails[chapterIndex].SeparatorSN-1;
			if(subjectIndex<0 || subjectIndex>=subjectList.Items.Count) return;
			subjectList.Items[subjectIndex].Selected=true;
			subjectList.EnsureVisible(subjectIndex);
		}
		
		private void actionButt_Click(object sender, System.EventArgs e)
		{
			// The box is read-only and only ever holds an int's ToString, starting at "0".
			int runThisSN=int.Parse(this.snTextBox.Text);
			RunAction(runThisSN);
		}

		private void nextButt_Click(object sender, System.EventArgs e)
		{
			int runThisSN=Get_NextAction();
			RunAction(runThisSN);
		}

		private void backButt_Click(object sender, System.EventArgs e)
		{
			int runThisSN=Get_BackAction();
			RunAction(runThisSN);
		}

		private int Get_NextAction()
		{
			int nextOne=int.Parse(this.snTextBox.Text);
			int arrayItems=myActionDetails.Length;
			if(arrayItems >0)
			{
				// Wraps around: with 10 actions, SN 9 steps to 0. With no actions, the box value
				// comes back unchanged.
				nextOne++;
				if(nextOne > arrayItems-1) nextOne=0;
			}
			return nextOne;
		}

		private int Get_BackAction()
		{
			int backOne=int.Parse(this.snTextBox.Text);
			int arrayItems=myActionDetails.Length;
			if(arrayItems >0)
			{
				// With 10 actions, SN 0 steps back to 9.
				backOne--;
				if(backOne < 0) backOne=arrayItems-1;
			}
			return backOne;
		}

		private void RunAction(int runThisSN)
		{
			// With no handler attached, the click does nothing.
			if(onDoAction != null) onDoAction(runThisSN);
		}

		private void pauseButt_Click(object sender, System.EventArgs e)
		{
			if(onDoPause != null) onDoPause();
		}

		private void stopButt_Click(object sender, System.EventArgs e)
		{
			if(onDoStop != null) onDoStop();
		}


		private void RemoteControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				// e.X and e.Y are client coordinates, so MoveForm shifts the form by the distance
				// from the press point and keeps that point under the cursor.
				this.MouseMove+=this.MouseMoveHandler;
				mouseDownX=e.X;
				mouseDownY=e.Y;
			}
		}

		private void RemoteControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left release detaches, matching the left-only attach on MouseDown.
			if(e.Button==MouseButtons.Left)this.MouseMove-=this.MouseMoveHandler;
		}

		private void MoveForm(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Example: pressed at (10,10), a report at (14,12) moves the form 4 right and 2 down.
			this.Location=new Point(this.Location.X+(e.X-mouseDownX),this.Location.Y+(e.Y-mouseDownY));
		}
		private int mouseDownX;
		private int mouseDownY;
		private MouseEventHandler MouseMoveHandler;


		private void FillChaptersList()
		{
			for(int i=0;i<mySeparatorDetails.Length;i++)
			{
				// The first column is the separator's array index, which the chapter handlers use
				// to reach mySeparatorDetails.
				ListViewItem myItem=new ListViewItem(i.ToString());
				myItem.SubItems.Add(mySeparatorDetails[i].SeparatorDescription);
				chapterList.Items.Add(myItem);
			}
		}

        
        
		private void chapterList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.chapterList.SelectedIndices.Count>0)
			{
				// MultiSelect is off, so index 0 is the only selection; when the selection clears,
				// the event also fires with none, and the subjects stay as they were.
				int selectedItem=chapterList.SelectedIndices[0];
				FillSubjectsList(selectedItem);
			}
		}

		/// <summary>
		/// SN of the separator whose subjects are listed; subjectList_DoubleClick adds the row
		/// index plus 1 to it.
		/// </summary>
		private int selectedSeparatorSN;
		private void chapterList_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.chapterList.SelectedIndices.Count>0)
			{
				int selectedItem=chapterList.SelectedIndices[0];
				// Runs the separator's own SN, which has no row in the subject list.
				int runThisSN=mySeparatorDetails[selectedItem].SeparatorSN;
				RunAction(runThisSN);
			}
		}


		private void FillSubjectsList(int startFromSeparatorIndexNumber)
		{
			selectedSeparatorSN=mySeparatorDetails[startFromSeparatorIndexNumber].SeparatorSN;
			int startFrom=mySeparatorDetails[startFromSeparatorIndexNumber].SeparatorSN;
			subjectList.Items.Clear();
			// A separator that is the last action has no subjects, so the method returns with the
			// list left empty.
			if (startFrom==myActionDetails.Length-1)return;
			startFrom+=1;
			int endAt;
			int nextSeparatorIndex=startFromSeparatorIndexNumber+1;
			// Subjects run from just after this separator to just before the next, or to the last
			// action for the last chapter. Example: separators at 0 and 5 give SNs 1 to 4 for
			// chapter 0.
			if (nextSeparatorIndex>mySeparatorDetails.Length-1) endAt=myActionDetails.Length-1;
			else endAt=mySeparatorDetails[nextSeparatorIndex].SeparatorSN-1;
			for (int i = startFrom; i <= endAt; i++)
			{
				ActionType myActionType = myActionDetails[i].GetActionType;
				// A type matched by no case adds this blank item, so row i-startFrom still matches
				// SN i.
				ListViewItem myItem = new ListViewItem();
				switch (myActionType)
				{
					case ActionType.Message:
						// Row text is the position within the chapter from 0; the image index
						// picks the icon: 0 message, 1 animation, 2 GoTo, 3 event.
						myItem = new ListViewItem((i - startFrom).ToString(), 0);
						myItem.SubItems.Add(myActionDetails[i].GetMessage);
						break;
					case ActionType.Animation:
						myItem = new ListViewItem((i - startFrom).ToString(), 1);
						myItem.SubItems.Add("Animation...");
						break;
					case ActionType.GoTo:
						myItem = new ListViewItem((i - startFrom).ToString(), 2);
						myItem.SubItems.Add("GoTo " + myActionDetails[i].GetControlDescription);
						break;
					case ActionType.Event:
						myItem = new ListViewItem((i - startFrom).ToString(), 3);
						myItem.SubItems.Add(string.Format("Waiting '{0}' for {1}.", myActionDetails[i].GetEventType.ToString(), myActionDetails[i].GetControlDescription));
						break;
				}
				subjectList.Items.Add(myItem);
			}
		}

		private void subjectList_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.subjectList.SelectedIndices.Count>0)
			{
				int selectedItem=subjectList.SelectedIndices[0];
				// Example: separator SN 5 and row 1 run SN 7, the inverse of HightLightTheLists'
				// subjectIndex.
				int runThisSN=this.selectedSeparatorSN+selectedItem+1;
				RunAction(runThisSN);
			}
		}

		/// <summary>
		/// Last non-error state shown; the blink restores its picture when it ends.
		/// </summary>
		IconType lastIconType=IconType.Stop;
		/// <summary>
		/// Set when the state changes while a blink is under way (currentLoop nonzero); the next
		/// blink tick then stops blinking and keeps the new picture.
		/// </summary>
		bool isMainIconsChanged=false;
		internal void AK_MatrixIcon(IconType myIconType)
		{
			switch(myIconType)
			{
				case IconType.Action:
					// Pictures change only when the state differs, so repeating the same state
					// leaves a running blink alone.
					if (lastIconType!=IconType.Action)
					{
						if (currentLoop!=0) isMainIconsChanged=true;
						this.X_Go.Show();
						this.X_Ready.Hide();
						this.matrixPicture.Hide();
						this.XError_1.Hide();
						this.XError_2.Hide();
					}
					lastIconType=IconType.Action;
					break;
				case IconType.Ready:
					if (lastIconType!=IconType.Ready)
					{
						if (currentLoop!=0) isMainIconsChanged=true;
						this.X_Go.Hide();
						this.X_Ready.Show();
						this.matrixPicture.Hide();
						this.XError_1.Hide();
						this.XError_2.Hide();
					}
					lastIconType=IconType.Ready;
					break;
				case IconType.Stop:
					if (lastIconType!=IconType.Stop)
					{
						if (currentLoop!=0) isMainIconsChanged=true;
						this.X_Go.Hide();
						this.X_Ready.Hide();
						this.matrixPicture.Show();
						this.XError_1.Hide();
						this.XError_2.Hide();
					}
					lastIconType=IconType.Stop;
					break;
				case IconType.Error:
					// lastIconType is left as it was; the 500 ms timer alternates the two error
					// pictures.
					this.timer_SwitchErrorIcons.Enabled=true;
					break;
			}
			this.Refresh();
		}
		private bool isFirstTime=true;
		/// <summary>
		/// Six ticks at 500 ms give three seconds of blinking, three frames of each error picture.
		/// </summary>
		private int repeatCount=6;
		private int currentLoop=0;
		private void timer_SwitchErrorIcons_Tick(object sender, System.EventArgs e)
		{
			if (!isMainIconsChanged)
			{
				if (isFirstTime)
				{
					X_Go.Hide();
					X_Ready.Hide();
					matrixPicture.Hide();
					XError_1.Show();
					XError_2.Hide();
					isFirstTime=!isFirstTime;
				}
				else
				{
					X_Go.Hide();
					X_Ready.Hide();
					matrixPicture.Hide();
					XError_1.Hide();
					XError_2.Show();
					isFirstTime=!isFirstTime;
				}
				currentLoop++;
				if (this.currentLoop==this.repeatCount)
				{
					currentLoop=0;
					timer_SwitchErrorIcons.Enabled=false;
					// The blink is over, so the picture for the state held before the error comes
					// back.
					switch (lastIconType)
					{
						case IconType.Action:
							X_Go.Show();
							X_Ready.Hide();
							matrixPicture.Hide();
							XError_1.Hide();
							XError_2.Hide();
							break;
						case IconType.Ready:
							X_Go.Hide();
							X_Ready.Show();
							matrixPicture.Hide();
							XError_1.Hide();
							XError_2.Hide();
							break;
						case IconType.Stop:
							X_Go.Hide();
							X_Ready.Hide();
							matrixPicture.Show();
							XError_1.Hide();
							XError_2.Hide();
							break;
					}
				}
			}
			else
			{
				// AK_MatrixIcon has already shown the new state's picture, so only the error
				// pictures are hidden.
				currentLoop=0;
				timer_SwitchErrorIcons.Enabled=false;
				XError_1.Hide();
				XError_2.Hide();
				isMainIconsChanged=false;
			}
		}

		/// <summary>
		/// Drops tray clicks that arrive while a show or hide is still running; minimizeButt_Click
		/// sets it too.
		/// </summary>
		bool isBusy=false;
		private void notifyIcon1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(isBusy) return;
			isBusy=true;
			try
			{
				if(this.Visible) 
				{
					this.Hide();
					isBusy=false;
				}
				else 
				{
					this.Show();
					isBusy=false;
				}
			}
			catch{}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// The tour handler disposes this window, so it runs once the mouse message that opened
			// the menu is done with the window's lists.
			if(onDoAK_MatrixTour!=null)this.BeginInvoke(onDoAK_MatrixTour);
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The About dialog is modal and disposed when it closes; any exception from it is
				// swallowed.
				using (Calletro.Valleno.DLL.AK_About_AK_Matrix.About_AK_Matrix myAbout=new Calletro.Valleno.DLL.AK_About_AK_Matrix.About_AK_Matrix())
				{
					myAbout.ShowDialog();
				}
			}
			catch{}
		}

		private void minimizeButt_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Visible) 
				{
					this.isBusy=true;
					this.Hide();
					this.isBusy=false;
				}
			}
			catch{}
		}

		private void closeButt_Click(object sender, System.EventArgs e)
		{
			// The X button does not close the form itself; it only raises onDoClosing, and the
			// rest is left to the host's handler.
			ClosingTask();
		}

		private void RemoteControl_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// e.Cancel is left unset, so the close goes ahead once the host's handler returns.
			ClosingTask();
		}

		private void ClosingTask()
		{
			if(onDoClosing!=null)onDoClosing();
		}
	}
}
