/*
 * A settings dialog that shows and edits values kept in static fields of MainForm. The constructor
 * copies a path, a read-only licence text, a user text and the debug flag into the controls.
 * Choosing a file trims its name to a path, stores it back in MainForm and then asks MainForm to
 * save. The checkbox sets MainForm.Debug to 1 or 0, and the second button calls MainForm's plugin
 * update check with argument 1.
 */
using rF2SMMonitor;
using System;
using System.Windows.Forms;

namespace rF2HUD
{
    public class FinestraSettings : Form
    {
        private System.ComponentModel.IContainer components;

        private Label label1;
        private Button button1;
        private Label label2;
        private TextBox textBox1;
        private Label label3;
        private CheckBox checkBox2;
        private Button button2;

        public FinestraSettings()
        {
            // The controls are created here, so this call must come before the assignments below.
            InitializeComponent();

            label1.Text = MainForm.percorsorf2;
            textBox1.Text = MainForm.licenza;
            label3.Text = MainForm.utente;
            // Only the value 1 ticks the box. Setting Checked also raises CheckedChanged, which
            // writes 1 again.
            if (MainForm.Debug == 1)
            {
                checkBox2.Checked = true;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                InitialDirectory = Resources2.bt(),
                Title = Resources2.bU(),
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = Resources2.bu(),
                Filter = Resources2.bV(),
                FilterIndex = 2,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                MainForm.percorsorf2 = openFileDialog.FileName;
                string[] stringArray = new string[] { Resources2.Cx() };
                // This keeps the text before the first separator, or the whole name if the
                // separator is absent, and then appends a suffix. Because of RemoveEmptyEntries, a
                // name that starts with the separator keeps the part after it.
                MainForm.percorsorf2 = MainForm.percorsorf2.Split(stringArray, StringSplitOptions.RemoveEmptyEntries)[0] + Resources2.CY();
                label1.Text = MainForm.percorsorf2;
                // The stored settings entry is updated first, and only then is ScriviFile called.
                MainForm.modificaContenutiFileImpostazioni(Resources2.iL(), MainForm.percorsorf2);
                MainForm.ScriviFile();
            }
        }

        /// <summary>
        /// The checkbox is created hidden, so this mostly runs when the constructor ticks it.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                MainForm.Debug = 1;
                return;
            }
            MainForm.Debug = 0;
        }

        public void button2_Click(object sender, EventArgs e)
        {
            MainForm.controllaAggiornamentoPlugin(1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            button1 = new Button();
            label2 = new Label();
            textBox1 = new TextBox();
            label3 = new Label();
            checkBox2 = new CheckBox();
            button2 = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(77, 15);
            label1.Name = Resources2.N();
            label1.Size = new System.Drawing.Size(391, 13);
            label1.TabIndex = 0;
            label1.Text = Resources2.il();
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(7, 10);
            button1.Name = Resources2.f();
            button1.Size = new System.Drawing.Size(63, 22);
            button1.TabIndex = 1;
            button1.Text = Resources2.iM();
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font(Resources2.m(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(10, 41);
            label2.Name = Resources2.O();
            label2.Size = new System.Drawing.Size(66, 16);
            label2.TabIndex = 2;
            label2.Text = Resources2.im();
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(80, 39);
            textBox1.Name = Resources2.F();
            textBox1.ReadOnly = true;
            textBox1.Size = new System.Drawing.Size(388, 20);
            textBox1.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font(Resources2.m(), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(10, 66);
            label3.Name = Resources2.p();
            label3.Size = new System.Drawing.Size(138, 16);
            label3.TabIndex = 4;
            label3.Text = Resources2.iN();
            // 
            // checkBox2
            // 
            checkBox2.AutoSize = true;
            checkBox2.Location = new System.Drawing.Point(15, 101);
            checkBox2.Name = Resources2.dm();
            checkBox2.Size = new System.Drawing.Size(88, 17);
            checkBox2.TabIndex = 5;
            checkBox2.Text = Resources2.@in();
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Visible = false;
            checkBox2.CheckedChanged += new EventHandler(checkBox2_CheckedChanged);
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(109, 97);
            button2.Name = Resources2.g();
            button2.Size = new System.Drawing.Size(145, 23);
            button2.TabIndex = 6;
            button2.Text = Resources2.iO();
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // FinestraSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(466, 187);
            Controls.Add(button2);
            Controls.Add(checkBox2);
            Controls.Add(label3);
            Controls.Add(textBox1);
            Controls.Add(label2);
            Controls.Add(button1);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources2.io();
            ShowIcon = false;
            Text = Resources2.EF();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
