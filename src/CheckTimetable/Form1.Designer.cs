namespace CheckTimetable
{
    partial class Form1
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows Forms

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOpen = new System.Windows.Forms.Button();
            this.labelGroups = new System.Windows.Forms.Label();
            this.comboBoxGroups = new System.Windows.Forms.ComboBox();
            this.labelTeachers = new System.Windows.Forms.Label();
            this.comboBoxTeachers = new System.Windows.Forms.ComboBox();
            this.labelClassrooms = new System.Windows.Forms.Label();
            this.comboBoxClassrooms = new System.Windows.Forms.ComboBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(12, 12);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(150, 23);
            this.buttonOpen.TabIndex = 0;
            this.buttonOpen.Text = "Открыть Excel-файл";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // labelGroups
            // 
            this.labelGroups.AutoSize = true;
            this.labelGroups.Location = new System.Drawing.Point(170, 17);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(50, 13);
            this.labelGroups.TabIndex = 1;
            this.labelGroups.Text = "Группы:";
            // 
            // comboBoxGroups
            // 
            this.comboBoxGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroups.FormattingEnabled = true;
            this.comboBoxGroups.Location = new System.Drawing.Point(220, 13);
            this.comboBoxGroups.Name = "comboBoxGroups";
            this.comboBoxGroups.Size = new System.Drawing.Size(110, 21);
            this.comboBoxGroups.TabIndex = 2;
            // 
            // labelTeachers
            // 
            this.labelTeachers.AutoSize = true;
            this.labelTeachers.Location = new System.Drawing.Point(340, 17);
            this.labelTeachers.Name = "labelTeachers";
            this.labelTeachers.Size = new System.Drawing.Size(90, 13);
            this.labelTeachers.TabIndex = 3;
            this.labelTeachers.Text = "Преподаватели:";
            // 
            // comboBoxTeachers
            // 
            this.comboBoxTeachers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTeachers.FormattingEnabled = true;
            this.comboBoxTeachers.Location = new System.Drawing.Point(430, 13);
            this.comboBoxTeachers.Name = "comboBoxTeachers";
            this.comboBoxTeachers.Size = new System.Drawing.Size(130, 21);
            this.comboBoxTeachers.TabIndex = 4;
            // 
            // labelClassrooms
            // 
            this.labelClassrooms.AutoSize = true;
            this.labelClassrooms.Location = new System.Drawing.Point(570, 17);
            this.labelClassrooms.Name = "labelClassrooms";
            this.labelClassrooms.Size = new System.Drawing.Size(65, 13);
            this.labelClassrooms.TabIndex = 5;
            this.labelClassrooms.Text = "Аудитории:";
            // 
            // comboBoxClassrooms
            // 
            this.comboBoxClassrooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClassrooms.FormattingEnabled = true;
            this.comboBoxClassrooms.Location = new System.Drawing.Point(640, 13);
            this.comboBoxClassrooms.Name = "comboBoxClassrooms";
            this.comboBoxClassrooms.Size = new System.Drawing.Size(130, 21);
            this.comboBoxClassrooms.TabIndex = 6;
            // 
            // dataGridView
            // 
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(12, 45);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Size = new System.Drawing.Size(760, 504);
            this.dataGridView.TabIndex = 7;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel-файлы (*.xls, *.xlsx)|*.xls;*.xlsx";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.comboBoxClassrooms);
            this.Controls.Add(this.labelClassrooms);
            this.Controls.Add(this.comboBoxTeachers);
            this.Controls.Add(this.labelTeachers);
            this.Controls.Add(this.comboBoxGroups);
            this.Controls.Add(this.labelGroups);
            this.Controls.Add(this.buttonOpen);
            this.Name = "Form1";
            this.Text = "Проверка расписания";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Label labelGroups;
        internal System.Windows.Forms.ComboBox comboBoxGroups;
        private System.Windows.Forms.Label labelTeachers;
        internal System.Windows.Forms.ComboBox comboBoxTeachers;
        private System.Windows.Forms.Label labelClassrooms;
        internal System.Windows.Forms.ComboBox comboBoxClassrooms;
        internal System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
