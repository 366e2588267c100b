using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KittingIPEditControl
{
	partial class IPEditControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbIP1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbIP2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbIP3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbIP4;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.tbIP1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbIP2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbIP3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbIP4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbIP1
            // 
            this.tbIP1.Location = new System.Drawing.Point(0, 0);
            this.tbIP1.Name = "tbIP1";
            this.tbIP1.Size = new System.Drawing.Size(25, 19);
            this.tbIP1.TabIndex = 0;
            this.tbIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIP1.Enter += new System.EventHandler(this.tbIP1_Enter);
            this.tbIP1.TextChanged += new System.EventHandler(this.tbIP1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(7, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = ".";
            // 
            // tbIP2
            // 
            this.tbIP2.Location = new System.Drawing.Point(32, 0);
            this.tbIP2.Name = "tbIP2";
            this.tbIP2.Size = new System.Drawing.Size(25, 19);
            this.tbIP2.TabIndex = 1;
            this.tbIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIP2.Enter += new System.EventHandler(this.tbIP2_Enter);
            this.tbIP2.TextChanged += new System.EventHandler(this.tbIP_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(57, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(7, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = ".";
            // 
            // tbIP3
            // 
            this.tbIP3.Location = new System.Drawing.Point(64, 0);
            this.tbIP3.Name = "tbIP3";
            this.tbIP3.Size = new System.Drawing.Size(25, 19);
            this.tbIP3.TabIndex = 2;
            this.tbIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIP3.Enter += new System.EventHandler(this.tbIP3_Enter);
            this.tbIP3.TextChanged += new System.EventHandler(this.tbIP_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(89, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(7, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = ".";
            // 
            // tbIP4
            // 
            this.tbIP4.Location = new System.Drawing.Point(96, 0);
            this.tbIP4.Name = "tbIP4";
            this.tbIP4.Size = new System.Drawing.Size(25, 19);
            this.tbIP4.TabIndex = 3;
            this.tbIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbIP4.Enter += new System.EventHandler(this.tbIP4_Enter);
            this.tbIP4.TextChanged += new System.EventHandler(this.tbIP_TextChanged);
            // 
            // IPEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbIP4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbIP3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbIP2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbIP1);
            this.Name = "IPEditControl";
            this.Size = new System.Drawing.Size(123, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
