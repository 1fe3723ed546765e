/*
 * A fixed, modal-style About box: InitializeComponent must run first so that label_version exists
 * before its text is set to MainForm.version.
 */
using System.Windows.Forms;

namespace DiskAlarm
{
	/// <summary>
	/// About dialog: shows the DiskAlarm version.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_version;
		private System.Windows.Forms.Button button_OK;

		public About()
		{
			InitializeComponent();

			// version
			label_version.Text = MainForm.version;
		}

		private void InitializeComponent()
		{
			this.label_version = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_version
			// 
			this.label_version.Location = new System.Drawing.Point(12, 15);
			this.label_version.Name = "label_version";
			this.label_version.Size = new System.Drawing.Size(196, 23);
			this.label_version.TabIndex = 0;
			this.label_version.Text = "DiskAlarm";
			this.label_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(72, 50);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(220, 85);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_version);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About DiskAlarm";
			this.ResumeLayout(false);
		}
	}
}
