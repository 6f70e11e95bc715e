namespace MDF_Viewer
{
    partial class MDFPropertyBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PropertyGrid propertyGrid1;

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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propertyGrid1.Size = new System.Drawing.Size(384, 362);
            this.propertyGrid1.TabIndex = 0;
            // 
            // MDFPropertyBrowser
            // 
            this.ClientSize = new System.Drawing.Size(384, 362);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "MDFPropertyBrowser";
            this.Text = "MDF Property Browser";
            this.Load += new System.EventHandler(this.MDFPropertyBrowser_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
