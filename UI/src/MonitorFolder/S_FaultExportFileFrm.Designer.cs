namespace UI.MonitorFolder
{
    partial class S_FaultExportFileFrm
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
            this.Quitbtn = new System.Windows.Forms.Button();
            this.Exportbtn = new System.Windows.Forms.Button();
            this.ExportFileFrmExportFormat = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ODUchkBox = new System.Windows.Forms.CheckBox();
            this.SyschkBox = new System.Windows.Forms.CheckBox();
            this.MSchkBox = new System.Windows.Forms.CheckBox();
            this.ExFormatComBoxW = new CommonUnit.ControlUnit.ComboBoxW();
            this.CloseCBW = new CommonUnit.ControlUnit.CommonButtonW();
            this.ExportFileFrmExportData = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Quitbtn
            // 
            this.Quitbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Quitbtn.FlatAppearance.BorderSize = 0;
            this.Quitbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Quitbtn.Font = new System.Drawing.Font("Segoe UI Semibold", 12F);
            this.Quitbtn.Location = new System.Drawing.Point(229, 176);
            this.Quitbtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Quitbtn.Name = "Quitbtn";
            this.Quitbtn.Size = new System.Drawing.Size(154, 32);
            this.Quitbtn.TabIndex = 43;
            this.Quitbtn.Text = "Quit";
            this.Quitbtn.UseVisualStyleBackColor = false;
            this.Quitbtn.Click += new System.EventHandler(this.Quitbtn_Click);
            // 
            // Exportbtn
            // 
            this.Exportbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.Exportbtn.FlatAppearance.BorderSize = 0;
            this.Exportbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exportbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Exportbtn.Location = new System.Drawing.Point(43, 176);
            this.Exportbtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Exportbtn.Name = "Exportbtn";
            this.Exportbtn.Size = new System.Drawing.Size(154, 32);
            this.Exportbtn.TabIndex = 42;
            this.Exportbtn.Text = "Export";
            this.Exportbtn.UseVisualStyleBackColor = false;
            this.Exportbtn.Click += new System.EventHandler(this.Exportbtn_Click);
            // 
            // ExportFileFrmExportFormat
            // 
            this.ExportFileFrmExportFormat.AutoSize = true;
            this.ExportFileFrmExportFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.ExportFileFrmExportFormat.Location = new System.Drawing.Point(249, 22);
            this.ExportFileFrmExportFormat.Name = "ExportFileFrmExportFormat";
            this.ExportFileFrmExportFormat.Size = new System.Drawing.Size(134, 25);
            this.ExportFileFrmExportFormat.TabIndex = 31;
            this.ExportFileFrmExportFormat.Text = "Export Format";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.ExportFileFrmExportData);
            this.panel1.Controls.Add(this.ODUchkBox);
            this.panel1.Controls.Add(this.SyschkBox);
            this.panel1.Controls.Add(this.MSchkBox);
            this.panel1.Controls.Add(this.ExFormatComBoxW);
            this.panel1.Controls.Add(this.CloseCBW);
            this.panel1.Controls.Add(this.Quitbtn);
            this.panel1.Controls.Add(this.ExportFileFrmExportFormat);
            this.panel1.Controls.Add(this.Exportbtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 240);
            this.panel1.TabIndex = 44;
            // 
            // ODUchkBox
            // 
            this.ODUchkBox.AutoSize = true;
            this.ODUchkBox.BackColor = System.Drawing.Color.Transparent;
            this.ODUchkBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ODUchkBox.Location = new System.Drawing.Point(57, 63);
            this.ODUchkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ODUchkBox.Name = "ODUchkBox";
            this.ODUchkBox.Size = new System.Drawing.Size(52, 19);
            this.ODUchkBox.TabIndex = 48;
            this.ODUchkBox.Text = "ODU";
            this.ODUchkBox.UseVisualStyleBackColor = false;
            this.ODUchkBox.CheckedChanged += new System.EventHandler(this.ODUchkBox_CheckedChanged);
            // 
            // SyschkBox
            // 
            this.SyschkBox.AutoSize = true;
            this.SyschkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SyschkBox.Location = new System.Drawing.Point(57, 93);
            this.SyschkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SyschkBox.Name = "SyschkBox";
            this.SyschkBox.Size = new System.Drawing.Size(66, 19);
            this.SyschkBox.TabIndex = 49;
            this.SyschkBox.Text = "System";
            this.SyschkBox.UseVisualStyleBackColor = true;
            this.SyschkBox.CheckedChanged += new System.EventHandler(this.SyschkBox_CheckedChanged);
            // 
            // MSchkBox
            // 
            this.MSchkBox.AutoSize = true;
            this.MSchkBox.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSchkBox.Location = new System.Drawing.Point(57, 123);
            this.MSchkBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MSchkBox.Name = "MSchkBox";
            this.MSchkBox.Size = new System.Drawing.Size(44, 19);
            this.MSchkBox.TabIndex = 50;
            this.MSchkBox.Text = "MS";
            this.MSchkBox.UseVisualStyleBackColor = true;
            this.MSchkBox.CheckedChanged += new System.EventHandler(this.MSchkBox_CheckedChanged);
            // 
            // ExFormatComBoxW
            // 
            this.ExFormatComBoxW.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ExFormatComBoxW.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExFormatComBoxW.FormattingEnabled = true;
            this.ExFormatComBoxW.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ExFormatComBoxW.Items.AddRange(new object[] {
            "CSV",
            "Excel"});
            this.ExFormatComBoxW.Location = new System.Drawing.Point(254, 63);
            this.ExFormatComBoxW.Name = "ExFormatComBoxW";
            this.ExFormatComBoxW.RowIndex = null;
            this.ExFormatComBoxW.Size = new System.Drawing.Size(121, 24);
            this.ExFormatComBoxW.TabIndex = 47;
            this.ExFormatComBoxW.Text = "CSV";
            this.ExFormatComBoxW.ToolTipShow = false;
            this.ExFormatComBoxW.SelectedIndexChanged += new System.EventHandler(this.ExFormatComBoxW_SelectedIndexChanged);
            // 
            // CloseCBW
            // 
            this.CloseCBW.BackColor = System.Drawing.Color.Transparent;
            this.CloseCBW.BackgroundImage = global::UI.Properties.Resources.SettingCloseButton;
            this.CloseCBW.BlurBackgroundImage = global::UI.Properties.Resources.SettingCloseButton;
            this.CloseCBW.ClickBackgroundImage = global::UI.Properties.Resources.SettingCloseButton_pressed;
            this.CloseCBW.FlatAppearance.BorderSize = 0;
            this.CloseCBW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseCBW.FocusBackgroundImage = global::UI.Properties.Resources.SettingCloseButton_hover;
            this.CloseCBW.Location = new System.Drawing.Point(404, 3);
            this.CloseCBW.Name = "CloseCBW";
            this.CloseCBW.Size = new System.Drawing.Size(14, 14);
            this.CloseCBW.TabIndex = 46;
            this.CloseCBW.UseVisualStyleBackColor = false;
            // 
            // ExportFileFrmExportData
            // 
            this.ExportFileFrmExportData.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.ExportFileFrmExportData.Location = new System.Drawing.Point(52, 19);
            this.ExportFileFrmExportData.Name = "ExportFileFrmExportData";
            this.ExportFileFrmExportData.Size = new System.Drawing.Size(122, 28);
            this.ExportFileFrmExportData.TabIndex = 51;
            this.ExportFileFrmExportData.Text = "Export Data";
            // 
            // S_FaultExportFileFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 240);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "S_FaultExportFileFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button Quitbtn;
        private System.Windows.Forms.Button Exportbtn;
        private System.Windows.Forms.Label ExportFileFrmExportFormat;
        private System.Windows.Forms.Panel panel1;
        private CommonUnit.ControlUnit.CommonButtonW CloseCBW;
        private CommonUnit.ControlUnit.ComboBoxW ExFormatComBoxW;
        private System.Windows.Forms.CheckBox ODUchkBox;
        private System.Windows.Forms.CheckBox SyschkBox;
        private System.Windows.Forms.CheckBox MSchkBox;
        private System.Windows.Forms.Label ExportFileFrmExportData;
    }
}
