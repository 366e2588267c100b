namespace WlanBarcodePrinter
{
	partial class PrintOptionForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintOptionForm));
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.printInfoCheck = new System.Windows.Forms.CheckBox();
			this.print2DCheck = new System.Windows.Forms.CheckBox();
			this.textBoxNote = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OK
			// 
			resources.ApplyResources(this.OK, "OK");
			this.OK.Name = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// printInfoCheck
			// 
			resources.ApplyResources(this.printInfoCheck, "printInfoCheck");
			this.printInfoCheck.Checked = true;
			this.printInfoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.printInfoCheck.Name = "printInfoCheck";
			this.printInfoCheck.UseVisualStyleBackColor = true;
			this.printInfoCheck.Click += new System.EventHandler(this.printInfoCheck_Click);
			// 
			// print2DCheck
			// 
			resources.ApplyResources(this.print2DCheck, "print2DCheck");
			this.print2DCheck.Name = "print2DCheck";
			this.print2DCheck.UseVisualStyleBackColor = true;
			this.print2DCheck.Click += new System.EventHandler(this.print2DCheck_Click);
			// 
			// textBoxNote
			// 
			this.textBoxNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.textBoxNote, "textBoxNote");
			this.textBoxNote.Name = "textBoxNote";
			this.textBoxNote.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// PrintOptionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxNote);
			this.Controls.Add(this.print2DCheck);
			this.Controls.Add(this.printInfoCheck);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintOptionForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.CheckBox printInfoCheck;
		private System.Windows.Forms.CheckBox print2DCheck;
		public System.Windows.Forms.Button OK;
		public System.Windows.Forms.TextBox textBoxNote;
		private System.Windows.Forms.Label label2;
	}
}
