/*
 * Fixed-size question dialog that stays on top of other windows; each button closes it with its
 * own result, Enter answers Yes and Escape answers No through the accept and cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Shown while the registration page is open in the browser; asks whether the registration was
	/// completed. Yes or No is the dialog result.
	/// </summary>
	internal class FormOnlineRegistration : Form
	{
		private System.Windows.Forms.Label questionLabel;
		private System.Windows.Forms.Button yesButton;
		private System.Windows.Forms.Button noButton;

		public FormOnlineRegistration()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.questionLabel = new System.Windows.Forms.Label();
			this.yesButton = new System.Windows.Forms.Button();
			this.noButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// questionLabel
			// 
			this.questionLabel.Location = new System.Drawing.Point(12, 12);
			this.questionLabel.Name = "questionLabel";
			this.questionLabel.Size = new System.Drawing.Size(336, 56);
			this.questionLabel.TabIndex = 0;
			this.questionLabel.Text = "Complete the registration in your web browser, then come back here. Did you complete the registration?";
			// 
			// yesButton
			// 
			this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.yesButton.Location = new System.Drawing.Point(192, 76);
			this.yesButton.Name = "yesButton";
			this.yesButton.Size = new System.Drawing.Size(75, 23);
			this.yesButton.TabIndex = 1;
			this.yesButton.Text = "Yes";
			// 
			// noButton
			// 
			this.noButton.DialogResult = System.Windows.Forms.DialogResult.No;
			this.noButton.Location = new System.Drawing.Point(273, 76);
			this.noButton.Name = "noButton";
			this.noButton.Size = new System.Drawing.Size(75, 23);
			this.noButton.TabIndex = 2;
			this.noButton.Text = "No";
			// 
			// FormOnlineRegistration
			// 
			this.AcceptButton = this.yesButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.noButton;
			this.ClientSize = new System.Drawing.Size(360, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.questionLabel,
				this.yesButton,
				this.noButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOnlineRegistration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Online registration";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
