namespace MDF_Viewer
{
    partial class ExportMDF
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelMDF;
        private System.Windows.Forms.TextBox textBoxMDF;
        private System.Windows.Forms.Button buttonBrowseMDF;
        private System.Windows.Forms.CheckedListBox checkedListBoxChannels;
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.TextBox textBoxStep;
        private System.Windows.Forms.Label labelCSV;
        private System.Windows.Forms.TextBox textBoxCSV;
        private System.Windows.Forms.Button buttonBrowseCSV;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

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
            this.labelMDF = new System.Windows.Forms.Label();
            this.textBoxMDF = new System.Windows.Forms.TextBox();
            this.buttonBrowseMDF = new System.Windows.Forms.Button();
            this.checkedListBoxChannels = new System.Windows.Forms.CheckedListBox();
            this.labelStep = new System.Windows.Forms.Label();
            this.textBoxStep = new System.Windows.Forms.TextBox();
            this.labelCSV = new System.Windows.Forms.Label();
            this.textBoxCSV = new System.Windows.Forms.TextBox();
            this.buttonBrowseCSV = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // labelMDF
            // 
            this.labelMDF.Location = new System.Drawing.Point(12, 15);
            this.labelMDF.Name = "labelMDF";
            this.labelMDF.Size = new System.Drawing.Size(60, 20);
            this.labelMDF.Text = "MDF file";
            // 
            // textBoxMDF
            // 
            this.textBoxMDF.Location = new System.Drawing.Point(78, 12);
            this.textBoxMDF.Name = "textBoxMDF";
            this.textBoxMDF.ReadOnly = true;
            this.textBoxMDF.Size = new System.Drawing.Size(260, 20);
            this.textBoxMDF.TabIndex = 0;
            // 
            // buttonBrowseMDF
            // 
            this.buttonBrowseMDF.Location = new System.Drawing.Point(344, 10);
            this.buttonBrowseMDF.Name = "buttonBrowseMDF";
            this.buttonBrowseMDF.Size = new System.Drawing.Size(28, 23);
            this.buttonBrowseMDF.TabIndex = 1;
            this.buttonBrowseMDF.Text = "...";
            this.buttonBrowseMDF.Click += new System.EventHandler(this.buttonBrowseMDF_Click);
            // 
            // checkedListBoxChannels
            // 
            this.checkedListBoxChannels.CheckOnClick = true;
            this.checkedListBoxChannels.Location = new System.Drawing.Point(12, 40);
            this.checkedListBoxChannels.Name = "checkedListBoxChannels";
            this.checkedListBoxChannels.Size = new System.Drawing.Size(360, 184);
            this.checkedListBoxChannels.TabIndex = 2;
            // 
            // labelStep
            // 
            this.labelStep.Location = new System.Drawing.Point(12, 237);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(80, 20);
            this.labelStep.Text = "Time step (s)";
            // 
            // textBoxStep
            // 
            this.textBoxStep.Location = new System.Drawing.Point(98, 234);
            this.textBoxStep.Name = "textBoxStep";
            this.textBoxStep.Size = new System.Drawing.Size(80, 20);
            this.textBoxStep.TabIndex = 3;
            this.textBoxStep.Text = "0.1";
            // 
            // labelCSV
            // 
            this.labelCSV.Location = new System.Drawing.Point(12, 266);
            this.labelCSV.Name = "labelCSV";
            this.labelCSV.Size = new System.Drawing.Size(60, 20);
            this.labelCSV.Text = "CSV file";
            // 
            // textBoxCSV
            // 
            this.textBoxCSV.Location = new System.Drawing.Point(78, 263);
            this.textBoxCSV.Name = "textBoxCSV";
            this.textBoxCSV.Size = new System.Drawing.Size(260, 20);
            this.textBoxCSV.TabIndex = 4;
            // 
            // buttonBrowseCSV
            // 
            this.buttonBrowseCSV.Location = new System.Drawing.Point(344, 261);
            this.buttonBrowseCSV.Name = "buttonBrowseCSV";
            this.buttonBrowseCSV.Size = new System.Drawing.Size(28, 23);
            this.buttonBrowseCSV.TabIndex = 5;
            this.buttonBrowseCSV.Text = "...";
            this.buttonBrowseCSV.Click += new System.EventHandler(this.buttonBrowseCSV_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(297, 295);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 23);
            this.buttonExport.TabIndex = 6;
            this.buttonExport.Text = "Export";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 300);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(279, 20);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "MDF files (*.dat, *.mdf)|*.dat;*.mdf|  All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            this.saveFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // 
            // ExportMDF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 330);
            this.Controls.Add(this.labelMDF);
            this.Controls.Add(this.textBoxMDF);
            this.Controls.Add(this.buttonBrowseMDF);
            this.Controls.Add(this.checkedListBoxChannels);
            this.Controls.Add(this.labelStep);
            this.Controls.Add(this.textBoxStep);
            this.Controls.Add(this.labelCSV);
            this.Controls.Add(this.textBoxCSV);
            this.Controls.Add(this.buttonBrowseCSV);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ExportMDF";
            this.Text = "Export MDF to CSV";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
