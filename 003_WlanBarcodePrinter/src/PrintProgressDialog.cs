/*
 * Shows a small fixed-size window, kept off the taskbar, with one centered label whose text is set
 * through Title. Because showing the form goes through SetVisibleCore, pending messages are
 * handled at that moment. The label is therefore drawn before the caller goes on with its long
 * work on the UI thread.
 */
using System;
using System.Windows.Forms;

namespace WlanBarcodePrinter
{
    /// <summary>
    /// ページ数を数える間に表示する進捗ダイアログ（モードレス）
    /// </summary>
    public class PrintProgressDialog : Form
    {
        public PrintProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示する見出し。Show の前に設定される
        /// </summary>
        public string Title
        {
            get { return labelTitle.Text; }
            // Setting Title updates both the label and the window caption so they match, while the
            // getter reads only the label.
            set { labelTitle.Text = value; this.Text = value; }
        }

        /// <summary>
        /// ページ数の計算は画面スレッドで続けて実行されるので、表示したときに描画まで済ませる
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value);
            if (value)
            {
                // Runs only when the form is shown; without it the window would stay unpainted
                // until the caller's work returns to the message loop.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(216, 20);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PrintProgressDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(240, 60);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
    }
}
