namespace CommonUnit.ControlUnit
{
    partial class SystemInDoorW
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel inDoor_Button;
        private System.Drawing.Image img;
        private System.Windows.Forms.Label label102;
        //运行模式标签
        private System.Windows.Forms.Label lblRunModel;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label104;
        //故障信息字标签
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label SysIDURoomTemp;
        private System.Windows.Forms.Label SysIDUSettingTemp;
        private System.Windows.Forms.Label SysIDUFaultCode;
        //风机转速
        private System.Windows.Forms.Label label106;
        //室内机锁状态
        private System.Windows.Forms.Label lblLock;
        //室内机地址
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel inDoorBtn;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label102 = new System.Windows.Forms.Label();
            this.lblRunModel = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.SysIDURoomTemp = new System.Windows.Forms.Label();
            this.SysIDUSettingTemp = new System.Windows.Forms.Label();
            this.SysIDUFaultCode = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.lblLock = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.inDoorBtn = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label102
            // 
            this.label102.BackColor = System.Drawing.Color.Transparent;
            this.label102.Cursor = System.Windows.Forms.Cursors.Default;
            this.label102.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(72, 65);
            this.label102.Margin = new System.Windows.Forms.Padding(0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(49, 20);
            this.label102.TabIndex = 3;
            this.label102.Text = "5";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRunModel
            // 
            this.lblRunModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRunModel.BackColor = System.Drawing.Color.Transparent;
            this.lblRunModel.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRunModel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunModel.Location = new System.Drawing.Point(3, 65);
            this.lblRunModel.Margin = new System.Windows.Forms.Padding(0);
            this.lblRunModel.Name = "lblRunModel";
            this.lblRunModel.Size = new System.Drawing.Size(56, 20);
            this.lblRunModel.TabIndex = 4;
            this.lblRunModel.Text = "AUTO";
            this.lblRunModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label103
            // 
            this.label103.BackColor = System.Drawing.Color.Transparent;
            this.label103.Cursor = System.Windows.Forms.Cursors.Default;
            this.label103.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(83, 105);
            this.label103.Margin = new System.Windows.Forms.Padding(0);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(37, 15);
            this.label103.TabIndex = 5;
            this.label103.Text = "20";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label104
            // 
            this.label104.BackColor = System.Drawing.Color.Transparent;
            this.label104.Cursor = System.Windows.Forms.Cursors.Default;
            this.label104.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.Location = new System.Drawing.Point(52, 120);
            this.label104.Margin = new System.Windows.Forms.Padding(0);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(68, 15);
            this.label104.TabIndex = 5;
            this.label104.Text = "12.2/12.2";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label105
            // 
            this.label105.BackColor = System.Drawing.Color.Transparent;
            this.label105.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.Location = new System.Drawing.Point(75, 135);
            this.label105.Margin = new System.Windows.Forms.Padding(0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(45, 15);
            this.label105.TabIndex = 3;
            this.label105.Text = "错误";
            this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label105.Click += new System.EventHandler(this.label105_Click);
            // 
            // SysIDURoomTemp
            // 
            this.SysIDURoomTemp.AutoSize = true;
            this.SysIDURoomTemp.BackColor = System.Drawing.Color.Transparent;
            this.SysIDURoomTemp.Cursor = System.Windows.Forms.Cursors.Default;
            this.SysIDURoomTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SysIDURoomTemp.Location = new System.Drawing.Point(4, 105);
            this.SysIDURoomTemp.Margin = new System.Windows.Forms.Padding(0);
            this.SysIDURoomTemp.Name = "SysIDURoomTemp";
            this.SysIDURoomTemp.Size = new System.Drawing.Size(73, 15);
            this.SysIDURoomTemp.TabIndex = 6;
            this.SysIDURoomTemp.Text = "Room Temp";
            this.SysIDURoomTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SysIDUSettingTemp
            // 
            this.SysIDUSettingTemp.AutoSize = true;
            this.SysIDUSettingTemp.BackColor = System.Drawing.Color.Transparent;
            this.SysIDUSettingTemp.Cursor = System.Windows.Forms.Cursors.Default;
            this.SysIDUSettingTemp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SysIDUSettingTemp.Location = new System.Drawing.Point(4, 120);
            this.SysIDUSettingTemp.Margin = new System.Windows.Forms.Padding(0);
            this.SysIDUSettingTemp.Name = "SysIDUSettingTemp";
            this.SysIDUSettingTemp.Size = new System.Drawing.Size(78, 15);
            this.SysIDUSettingTemp.TabIndex = 6;
            this.SysIDUSettingTemp.Text = "Setting Temp";
            this.SysIDUSettingTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SysIDUFaultCode
            // 
            this.SysIDUFaultCode.AutoSize = true;
            this.SysIDUFaultCode.BackColor = System.Drawing.Color.Transparent;
            this.SysIDUFaultCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.SysIDUFaultCode.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SysIDUFaultCode.Location = new System.Drawing.Point(4, 135);
            this.SysIDUFaultCode.Margin = new System.Windows.Forms.Padding(0);
            this.SysIDUFaultCode.Name = "SysIDUFaultCode";
            this.SysIDUFaultCode.Size = new System.Drawing.Size(64, 15);
            this.SysIDUFaultCode.TabIndex = 6;
            this.SysIDUFaultCode.Text = "Fault Code";
            this.SysIDUFaultCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label106
            // 
            this.label106.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label106.BackColor = System.Drawing.Color.Transparent;
            this.label106.Cursor = System.Windows.Forms.Cursors.Default;
            this.label106.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.Location = new System.Drawing.Point(60, 65);
            this.label106.Margin = new System.Windows.Forms.Padding(0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(34, 20);
            this.label106.TabIndex = 7;
            this.label106.Text = "高";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLock
            // 
            this.lblLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLock.BackColor = System.Drawing.Color.Transparent;
            this.lblLock.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblLock.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLock.Location = new System.Drawing.Point(3, 85);
            this.lblLock.Margin = new System.Windows.Forms.Padding(0);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(66, 20);
            this.lblLock.TabIndex = 8;
            this.lblLock.Text = "Unlock";
            this.lblLock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddress
            // 
            this.lblAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblAddress.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAddress.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(69, 85);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(52, 20);
            this.lblAddress.TabIndex = 9;
            this.lblAddress.Text = "6";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inDoorBtn
            // 
            this.inDoorBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.inDoorBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.inDoorBtn.Location = new System.Drawing.Point(0, 0);
            this.inDoorBtn.Name = "inDoorBtn";
            this.inDoorBtn.Size = new System.Drawing.Size(128, 68);
            this.inDoorBtn.TabIndex = 0;
            this.inDoorBtn.Click += new System.EventHandler(this.inDoorBtn_Click);
            // 
            // SystemInDoorW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.inDoorBtn);
            this.Controls.Add(this.label106);
            this.Controls.Add(this.label102);
            this.Controls.Add(this.lblRunModel);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblLock);
            this.Controls.Add(this.SysIDUFaultCode);
            this.Controls.Add(this.SysIDUSettingTemp);
            this.Controls.Add(this.SysIDURoomTemp);
            this.Controls.Add(this.label104);
            this.Controls.Add(this.label103);
            this.Controls.Add(this.label105);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "SystemInDoorW";
            this.Size = new System.Drawing.Size(128, 151);
            this.Load += new System.EventHandler(this.SystemInDoorW_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
