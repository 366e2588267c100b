namespace WlanBarcodePrinter
{
    partial class SecurityInput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::WlanBarcodePrinter.SecurityInput));
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_security = new System.Windows.Forms.ComboBox();
            this.dataOptionSet = new System.Data.DataSet();
            this.dataTableSequrity = new System.Data.DataTable();
            this.dataSequrityName = new System.Data.DataColumn();
            this.dataSequrityValue = new System.Data.DataColumn();
            this.comboBox_encryption = new System.Windows.Forms.ComboBox();
            this.comboBox_EAP_properties = new System.Windows.Forms.ComboBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataOptionSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSequrity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_security
            // 
            this.comboBox_security.AccessibleDescription = null;
            this.comboBox_security.AccessibleName = null;
            resources.ApplyResources(this.comboBox_security, "comboBox_security");
            this.comboBox_security.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_security.BackgroundImage = null;
            this.comboBox_security.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_security.FormattingEnabled = true;
            this.comboBox_security.Name = "comboBox_security";
            this.comboBox_security.SelectedIndexChanged += new System.EventHandler(this.comboBox_security_SelectedIndexChanged);
            // 
            // dataOptionSet
            // 
            this.dataOptionSet.DataSetName = "Option";
            this.dataOptionSet.Locale = new System.Globalization.CultureInfo("en");
            this.dataOptionSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableSequrity});
            // 
            // dataTableSequrity
            // 
            this.dataTableSequrity.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataSequrityName,
            this.dataSequrityValue});
            this.dataTableSequrity.TableName = "Sequrity";
            // 
            // dataSequrityName
            // 
            this.dataSequrityName.Caption = "Status";
            this.dataSequrityName.ColumnName = "Status";
            // 
            // dataSequrityValue
            // 
            this.dataSequrityValue.Caption = "Value";
            this.dataSequrityValue.ColumnName = "Value";
            this.dataSequrityValue.DataType = typeof(int);
            // 
            // comboBox_encryption
            // 
            this.comboBox_encryption.AccessibleDescription = null;
            this.comboBox_encryption.AccessibleName = null;
            resources.ApplyResources(this.comboBox_encryption, "comboBox_encryption");
            this.comboBox_encryption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_encryption.BackgroundImage = null;
            this.comboBox_encryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_encryption.FormattingEnabled = true;
            this.comboBox_encryption.Name = "comboBox_encryption";
            // 
            // comboBox_EAP_properties
            // 
            this.comboBox_EAP_properties.AccessibleDescription = null;
            this.comboBox_EAP_properties.AccessibleName = null;
            resources.ApplyResources(this.comboBox_EAP_properties, "comboBox_EAP_properties");
            this.comboBox_EAP_properties.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_EAP_properties.BackgroundImage = null;
            this.comboBox_EAP_properties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EAP_properties.FormattingEnabled = true;
            this.comboBox_EAP_properties.Name = "comboBox_EAP_properties";
            // 
            // buttonApply
            // 
            this.buttonApply.AccessibleDescription = null;
            this.buttonApply.AccessibleName = null;
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.BackgroundImage = null;
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SecurityInput
            // 
            this.AcceptButton = this.buttonApply;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.comboBox_EAP_properties);
            this.Controls.Add(this.comboBox_encryption);
            this.Controls.Add(this.comboBox_security);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecurityInput";
            this.Load += new System.EventHandler(this.SecurityInput_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SecurityInput_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataOptionSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableSequrity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_security;
        private System.Windows.Forms.ComboBox comboBox_encryption;
        private System.Windows.Forms.ComboBox comboBox_EAP_properties;
        private System.Windows.Forms.Button buttonApply;
        private System.Data.DataSet dataOptionSet;
        private System.Data.DataTable dataTableSequrity;
        private System.Data.DataColumn dataSequrityName;
        private System.Data.DataColumn dataSequrityValue;
        private System.Windows.Forms.Button buttonCancel;

    }
}
