namespace WeeButton.User_Interface
{
    partial class CalibrationBath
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
            this.components = new System.ComponentModel.Container();
            this.button_Connect1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox_BathControl = new System.Windows.Forms.GroupBox();
            this.datePicker_Alarm3 = new System.Windows.Forms.DateTimePicker();
            this.datePicker_Alarm2 = new System.Windows.Forms.DateTimePicker();
            this.datePicker_Alarm1 = new System.Windows.Forms.DateTimePicker();
            this.TimePicker_Alarm2 = new System.Windows.Forms.DateTimePicker();
            this.textBox_Alarm3 = new System.Windows.Forms.TextBox();
            this.textBox_Alarm2 = new System.Windows.Forms.TextBox();
            this.textBox_Alarm1 = new System.Windows.Forms.TextBox();
            this.textBox_SetTemp = new System.Windows.Forms.TextBox();
            this.richTextBox_GetTemp = new System.Windows.Forms.RichTextBox();
            this.button_GetTemp = new System.Windows.Forms.Button();
            this.button_SetTemp = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_SetAlarm = new System.Windows.Forms.Button();
            this.button_ClearAlarm = new System.Windows.Forms.Button();
            this.TimePicker_Alarm1 = new System.Windows.Forms.DateTimePicker();
            this.TimePicker_Alarm3 = new System.Windows.Forms.DateTimePicker();
            this.groupBox_BathControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Connect1
            // 
            this.button_Connect1.Location = new System.Drawing.Point(12, 45);
            this.button_Connect1.Name = "button_Connect1";
            this.button_Connect1.Size = new System.Drawing.Size(121, 20);
            this.button_Connect1.TabIndex = 0;
            this.button_Connect1.Text = "Connect to Port";
            this.button_Connect1.UseVisualStyleBackColor = true;
            this.button_Connect1.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(121, 27);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // groupBox_BathControl
            // 
            this.groupBox_BathControl.Controls.Add(this.datePicker_Alarm3);
            this.groupBox_BathControl.Controls.Add(this.datePicker_Alarm2);
            this.groupBox_BathControl.Controls.Add(this.datePicker_Alarm1);
            this.groupBox_BathControl.Controls.Add(this.TimePicker_Alarm1);
            this.groupBox_BathControl.Controls.Add(this.TimePicker_Alarm3);
            this.groupBox_BathControl.Controls.Add(this.TimePicker_Alarm2);
            this.groupBox_BathControl.Controls.Add(this.textBox_Alarm3);
            this.groupBox_BathControl.Controls.Add(this.textBox_Alarm2);
            this.groupBox_BathControl.Controls.Add(this.textBox_Alarm1);
            this.groupBox_BathControl.Controls.Add(this.textBox_SetTemp);
            this.groupBox_BathControl.Controls.Add(this.richTextBox_GetTemp);
            this.groupBox_BathControl.Controls.Add(this.button_GetTemp);
            this.groupBox_BathControl.Controls.Add(this.button_SetTemp);
            this.groupBox_BathControl.Location = new System.Drawing.Point(150, 15);
            this.groupBox_BathControl.Name = "groupBox_BathControl";
            this.groupBox_BathControl.Size = new System.Drawing.Size(413, 205);
            this.groupBox_BathControl.TabIndex = 2;
            this.groupBox_BathControl.TabStop = false;
            this.groupBox_BathControl.Text = "Bath Control";
            this.groupBox_BathControl.Visible = false;
            // 
            // datePicker_Alarm3
            // 
            this.datePicker_Alarm3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker_Alarm3.Location = new System.Drawing.Point(276, 148);
            this.datePicker_Alarm3.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.datePicker_Alarm3.Name = "datePicker_Alarm3";
            this.datePicker_Alarm3.Size = new System.Drawing.Size(121, 20);
            this.datePicker_Alarm3.TabIndex = 20;
            // 
            // datePicker_Alarm2
            // 
            this.datePicker_Alarm2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker_Alarm2.Location = new System.Drawing.Point(149, 148);
            this.datePicker_Alarm2.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.datePicker_Alarm2.Name = "datePicker_Alarm2";
            this.datePicker_Alarm2.Size = new System.Drawing.Size(121, 20);
            this.datePicker_Alarm2.TabIndex = 20;
            // 
            // datePicker_Alarm1
            // 
            this.datePicker_Alarm1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker_Alarm1.Location = new System.Drawing.Point(22, 148);
            this.datePicker_Alarm1.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.datePicker_Alarm1.Name = "datePicker_Alarm1";
            this.datePicker_Alarm1.Size = new System.Drawing.Size(121, 20);
            this.datePicker_Alarm1.TabIndex = 20;
            // 
            // TimePicker_Alarm2
            // 
            this.TimePicker_Alarm2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TimePicker_Alarm2.CustomFormat = "      HH:mm";
            this.TimePicker_Alarm2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimePicker_Alarm2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TimePicker_Alarm2.Location = new System.Drawing.Point(149, 174);
            this.TimePicker_Alarm2.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.TimePicker_Alarm2.Name = "TimePicker_Alarm2";
            this.TimePicker_Alarm2.ShowUpDown = true;
            this.TimePicker_Alarm2.Size = new System.Drawing.Size(121, 25);
            this.TimePicker_Alarm2.TabIndex = 19;
            this.TimePicker_Alarm2.Value = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            // 
            // textBox_Alarm3
            // 
            this.textBox_Alarm3.Location = new System.Drawing.Point(276, 122);
            this.textBox_Alarm3.Name = "textBox_Alarm3";
            this.textBox_Alarm3.Size = new System.Drawing.Size(121, 20);
            this.textBox_Alarm3.TabIndex = 1;
            // 
            // textBox_Alarm2
            // 
            this.textBox_Alarm2.Location = new System.Drawing.Point(149, 122);
            this.textBox_Alarm2.Name = "textBox_Alarm2";
            this.textBox_Alarm2.Size = new System.Drawing.Size(121, 20);
            this.textBox_Alarm2.TabIndex = 1;
            // 
            // textBox_Alarm1
            // 
            this.textBox_Alarm1.Location = new System.Drawing.Point(22, 122);
            this.textBox_Alarm1.Name = "textBox_Alarm1";
            this.textBox_Alarm1.Size = new System.Drawing.Size(121, 20);
            this.textBox_Alarm1.TabIndex = 1;
            // 
            // textBox_SetTemp
            // 
            this.textBox_SetTemp.Location = new System.Drawing.Point(22, 31);
            this.textBox_SetTemp.Name = "textBox_SetTemp";
            this.textBox_SetTemp.Size = new System.Drawing.Size(121, 20);
            this.textBox_SetTemp.TabIndex = 1;
            // 
            // richTextBox_GetTemp
            // 
            this.richTextBox_GetTemp.Location = new System.Drawing.Point(22, 57);
            this.richTextBox_GetTemp.Name = "richTextBox_GetTemp";
            this.richTextBox_GetTemp.Size = new System.Drawing.Size(121, 19);
            this.richTextBox_GetTemp.TabIndex = 1;
            this.richTextBox_GetTemp.Text = "";
            // 
            // button_GetTemp
            // 
            this.button_GetTemp.Location = new System.Drawing.Point(149, 56);
            this.button_GetTemp.Name = "button_GetTemp";
            this.button_GetTemp.Size = new System.Drawing.Size(121, 20);
            this.button_GetTemp.TabIndex = 0;
            this.button_GetTemp.Text = "Get Temperature";
            this.button_GetTemp.UseVisualStyleBackColor = true;
            this.button_GetTemp.Click += new System.EventHandler(this.button_GetTemp_Click);
            // 
            // button_SetTemp
            // 
            this.button_SetTemp.Location = new System.Drawing.Point(149, 30);
            this.button_SetTemp.Name = "button_SetTemp";
            this.button_SetTemp.Size = new System.Drawing.Size(121, 20);
            this.button_SetTemp.TabIndex = 0;
            this.button_SetTemp.Text = "Set Temperature";
            this.button_SetTemp.UseVisualStyleBackColor = true;
            this.button_SetTemp.Click += new System.EventHandler(this.button_SetTemp_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_SetAlarm
            // 
            this.button_SetAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SetAlarm.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SetAlarm.FlatAppearance.BorderSize = 0;
            this.button_SetAlarm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SetAlarm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SetAlarm.Location = new System.Drawing.Point(12, 113);
            this.button_SetAlarm.Name = "button_SetAlarm";
            this.button_SetAlarm.Size = new System.Drawing.Size(121, 41);
            this.button_SetAlarm.TabIndex = 0;
            this.button_SetAlarm.Text = "Set Alarm";
            this.button_SetAlarm.UseVisualStyleBackColor = false;
            this.button_SetAlarm.Visible = false;
            this.button_SetAlarm.Click += new System.EventHandler(this.button_SetAlarm_Click);
            // 
            // button_ClearAlarm
            // 
            this.button_ClearAlarm.BackColor = System.Drawing.Color.Red;
            this.button_ClearAlarm.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_ClearAlarm.FlatAppearance.BorderSize = 0;
            this.button_ClearAlarm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.button_ClearAlarm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Red;
            this.button_ClearAlarm.Location = new System.Drawing.Point(12, 158);
            this.button_ClearAlarm.Name = "button_ClearAlarm";
            this.button_ClearAlarm.Size = new System.Drawing.Size(121, 42);
            this.button_ClearAlarm.TabIndex = 0;
            this.button_ClearAlarm.Text = "Clear Alarm";
            this.button_ClearAlarm.UseVisualStyleBackColor = false;
            this.button_ClearAlarm.Visible = false;
            this.button_ClearAlarm.Click += new System.EventHandler(this.button_ClearAlarm_Click);
            // 
            // TimePicker_Alarm1
            // 
            this.TimePicker_Alarm1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TimePicker_Alarm1.CustomFormat = "      HH:mm";
            this.TimePicker_Alarm1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimePicker_Alarm1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TimePicker_Alarm1.Location = new System.Drawing.Point(22, 174);
            this.TimePicker_Alarm1.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.TimePicker_Alarm1.Name = "TimePicker_Alarm1";
            this.TimePicker_Alarm1.ShowUpDown = true;
            this.TimePicker_Alarm1.Size = new System.Drawing.Size(121, 25);
            this.TimePicker_Alarm1.TabIndex = 19;
            this.TimePicker_Alarm1.Value = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            // 
            // TimePicker_Alarm3
            // 
            this.TimePicker_Alarm3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TimePicker_Alarm3.CustomFormat = "      HH:mm";
            this.TimePicker_Alarm3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimePicker_Alarm3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TimePicker_Alarm3.Location = new System.Drawing.Point(276, 174);
            this.TimePicker_Alarm3.MinDate = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            this.TimePicker_Alarm3.Name = "TimePicker_Alarm3";
            this.TimePicker_Alarm3.ShowUpDown = true;
            this.TimePicker_Alarm3.Size = new System.Drawing.Size(121, 25);
            this.TimePicker_Alarm3.TabIndex = 19;
            this.TimePicker_Alarm3.Value = new System.DateTime(2014, 10, 31, 0, 0, 0, 0);
            // 
            // CalibrationBath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 232);
            this.Controls.Add(this.groupBox_BathControl);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button_ClearAlarm);
            this.Controls.Add(this.button_SetAlarm);
            this.Controls.Add(this.button_Connect1);
            this.Name = "CalibrationBath";
            this.Text = "CalibrationBath";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationBath_FormClosing);
            this.groupBox_BathControl.ResumeLayout(false);
            this.groupBox_BathControl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_Connect1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBox_BathControl;
        private System.Windows.Forms.TextBox textBox_SetTemp;
        private System.Windows.Forms.RichTextBox richTextBox_GetTemp;
        private System.Windows.Forms.Button button_GetTemp;
        private System.Windows.Forms.Button button_SetTemp;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBox_Alarm1;
        private System.Windows.Forms.Button button_SetAlarm;
        private System.Windows.Forms.Button button_ClearAlarm;
        private System.Windows.Forms.DateTimePicker datePicker_Alarm1;
        private System.Windows.Forms.DateTimePicker datePicker_Alarm3;
        private System.Windows.Forms.DateTimePicker datePicker_Alarm2;
        private System.Windows.Forms.DateTimePicker TimePicker_Alarm2;
        private System.Windows.Forms.TextBox textBox_Alarm3;
        private System.Windows.Forms.TextBox textBox_Alarm2;
        private System.Windows.Forms.DateTimePicker TimePicker_Alarm1;
        private System.Windows.Forms.DateTimePicker TimePicker_Alarm3;
    }
}
