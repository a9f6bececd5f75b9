/*
 * A fixed, centered About dialog with three labels and an OK button, all built by
 * InitializeComponent; its controls are internal so other code in the assembly can read and click
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calletro.Valleno.DLL.AK_About_AK_Matrix
{
	/// <summary>
	/// The About box that the remote control's context menu opens.
	/// </summary>
	internal class About_AK_Matrix : System.Windows.Forms.Form
	{
		#region About_AK_Matrix Fields
		internal System.Windows.Forms.Label label_Product;
		internal System.Windows.Forms.Label label_Maker;
		internal System.Windows.Forms.Label label_WebSite;
		/// <summary>
		/// Its DialogResult.OK closes the box when it is shown modally, and as the AcceptButton it
		/// makes Enter do the same.
		/// </summary>
		internal System.Windows.Forms.Button button_OK;
		#endregion

		internal About_AK_Matrix()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Product = new System.Windows.Forms.Label();
			this.label_Maker = new System.Windows.Forms.Label();
			this.label_WebSite = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Product
			// 
			this.label_Product.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label_Product.Location = new System.Drawing.Point(16, 16);
			this.label_Product.Name = "label_Product";
			this.label_Product.Size = new System.Drawing.Size(256, 24);
			this.label_Product.TabIndex = 0;
			this.label_Product.Text = "\'NORNERIO-Matrix\'";
			// 
			// label_Maker
			// 
			this.label_Maker.Location = new System.Drawing.Point(16, 48);
			this.label_Maker.Name = "label_Maker";
			this.label_Maker.Size = new System.Drawing.Size(256, 16);
			this.label_Maker.TabIndex = 1;
			this.label_Maker.Text = "Brightwave Labs";
			// 
			// label_WebSite
			// 
			this.label_WebSite.Location = new System.Drawing.Point(16, 72);
			this.label_WebSite.Name = "label_WebSite";
			this.label_WebSite.Size = new System.Drawing.Size(256, 16);
			this.label_WebSite.TabIndex = 2;
			this.label_WebSite.Text = "www.CalveRix.example";
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(104, 104);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 24);
			this.button_OK.TabIndex = 3;
			this.button_OK.Text = "OK";
			// 
			// About_AK_Matrix
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 144);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_WebSite);
			this.Controls.Add(this.label_Maker);
			this.Controls.Add(this.label_Product);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About_AK_Matrix";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About NORNERIO-Matrix";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
