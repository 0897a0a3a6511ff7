/*
 * A fixed-size dialog where the user types a title and a message, appends preset texts with
 * buttons, and sets a display duration. Sending joins title and message into MainForm.dg_message,
 * schedules MainForm.cancellaMessaggioDG after MainForm.ng seconds and closes the form. Changing
 * the duration stores ng in MainForm.contenutoFile and calls ScriviFile at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



namespace rF2SMMonitor
{
    public class FinestraMessaggiDG : Form
    {
        private IContainer components;
        private TextBox messageTextBox;
        private Button sendButton;
        private Button titlePresetButton1;
        private Button messagePresetButton1;
        private Button messagePresetButton2;
        private GroupBox messagePresetsGroupBox;
        private TextBox titleTextBox;
        private GroupBox titlePresetsGroupBox;
        private Label titleLabel;
        private Label messageLabel;
        private Button titlePresetButton2;
        private NumericUpDown durationNumericUpDown;
        private Label durationLabel;

        public FinestraMessaggiDG()
        {
            this.InitializeComponent();
            // MainForm.ng must lie between 10 and 100, the Minimum set in InitializeComponent and
            // the control's default Maximum, or setting Value throws ArgumentOutOfRangeException;
            // a value other than 10 also raises ValueChanged, which writes the file again.
            this.durationNumericUpDown.Value = MainForm.ng;
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // Title and message are joined with the Resources2.C() text between them.
            MainForm.dg_message = this.titleTextBox.Text + Resources2.C() + this.messageTextBox.Text;

            // MainForm.cancellaMessaggioDG runs after ng seconds on a thread-pool thread, not the UI
            // thread, and this form is already closed by then.
            System.Threading.Tasks.Task.Delay(new TimeSpan(0, 0, MainForm.ng)).ContinueWith((task =>
            {
                MainForm.cancellaMessaggioDG();
            }));
            this.Close();
        }

        private void TitlePresetButton1_Click(object sender, EventArgs e)
        {
            // Presets are appended, so each click adds the text again after what is already there.
            this.titleTextBox.Text = this.titleTextBox.Text + Resources2.c();
        }

        private void MessagePresetButton1_Click(object sender, EventArgs e)
        {
            this.messageTextBox.Text = this.messageTextBox.Text + Resources2.D();
        }

        private void MessagePresetButton2_Click(object sender, EventArgs e)
        {
            this.messageTextBox.Text = this.messageTextBox.Text + Resources2.d();
        }

        private void TitlePresetButton2_Click(object sender, EventArgs e)
        {
            this.titleTextBox.Text = this.titleTextBox.Text + Resources2.E();
        }

        private void DurationNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Every step of the control is saved immediately; the value is already whole because
            // the control has no decimal places by default.
            MainForm.ng = (int)this.durationNumericUpDown.Value;
            MainForm.contenutoFile[Resources2.e()] = MainForm.ng.ToString();
            MainForm.ScriviFile();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageTextBox = new TextBox();
            this.sendButton = new Button();
            this.titlePresetButton1 = new Button();
            this.messagePresetButton1 = new Button();
            this.messagePresetButton2 = new Button();
            this.messagePresetsGroupBox = new GroupBox();
            this.titleTextBox = new TextBox();
            this.titlePresetsGroupBox = new GroupBox();
            this.titlePresetButton2 = new Button();
            this.titleLabel = new Label();
            this.messageLabel = new Label();
            this.durationNumericUpDown = new NumericUpDown();
            this.durationLabel = new Label();
            this.messagePresetsGroupBox.SuspendLayout();
            this.titlePresetsGroupBox.SuspendLayout();
            ((ISupportInitialize)this.durationNumericUpDown).BeginInit();
            this.SuspendLayout();
            this.messageTextBox.Location = new System.Drawing.Point(12, 150);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = Resources2.F();
            this.messageTextBox.Size = new System.Drawing.Size(498, 68);
            this.messageTextBox.TabIndex = 0;
            this.sendButton.Location = new System.Drawing.Point(338, 224);
            this.sendButton.Name = Resources2.f();
            this.sendButton.Size = new System.Drawing.Size(172, 34);
            this.sendButton.TabIndex = 1;
            this.sendButton.Text = Resources2.G();
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += (new EventHandler(this.SendButton_Click));
            this.titlePresetButton1.Location = new System.Drawing.Point(6, 19);
            this.titlePresetButton1.Name = Resources2.g();
            this.titlePresetButton1.Size = new System.Drawing.Size(106, 28);
            this.titlePresetButton1.TabIndex = 2;
            this.titlePresetButton1.Text = Resources2.H();
            this.titlePresetButton1.UseVisualStyleBackColor = true;
            this.titlePresetButton1.Click += (new EventHandler(this.TitlePresetButton1_Click));
            this.messagePresetButton1.Location = new System.Drawing.Point(6, 19);
            this.messagePresetButton1.Name = Resources2.h();
            this.messagePresetButton1.Size = new System.Drawing.Size(55, 28);
            this.messagePresetButton1.TabIndex = 3;
            this.messagePresetButton1.Text = Resources2.I();
            this.messagePresetButton1.UseVisualStyleBackColor = true;
            this.messagePresetButton1.Click += (new EventHandler(this.MessagePresetButton1_Click));
            this.messagePresetButton2.Location = new System.Drawing.Point(67, 19);
            this.messagePresetButton2.Name = Resources2.i();
            this.messagePresetButton2.Size = new System.Drawing.Size(144, 28);
            this.messagePresetButton2.TabIndex = 4;
            this.messagePresetButton2.Text = Resources2.J();
            this.messagePresetButton2.UseVisualStyleBackColor = true;
            this.messagePresetButton2.Click += (new EventHandler(this.MessagePresetButton2_Click));
            this.messagePresetsGroupBox.Controls.Add(this.messagePresetButton2);
            this.messagePresetsGroupBox.Controls.Add(this.messagePresetButton1);
            this.messagePresetsGroupBox.Location = new System.Drawing.Point(10, 263);
            this.messagePresetsGroupBox.Name = Resources2.j();
            this.messagePresetsGroupBox.Size = new System.Drawing.Size(500, 58);
            this.messagePresetsGroupBox.TabIndex = 5;
            this.messagePresetsGroupBox.TabStop = false;
            this.messagePresetsGroupBox.Text = Resources2.K();
            this.titleTextBox.Location = new System.Drawing.Point(68, 12);
            this.titleTextBox.Name = Resources2.k();
            this.titleTextBox.Size = new System.Drawing.Size(442, 20);
            this.titleTextBox.TabIndex = 6;
            this.titleTextBox.Text = Resources2.H();
            this.titlePresetsGroupBox.Controls.Add(this.titlePresetButton2);
            this.titlePresetsGroupBox.Controls.Add(this.titlePresetButton1);
            this.titlePresetsGroupBox.Location = new System.Drawing.Point(12, 39);
            this.titlePresetsGroupBox.Name = Resources2.L();
            this.titlePresetsGroupBox.Size = new System.Drawing.Size(500, 58);
            this.titlePresetsGroupBox.TabIndex = 6;
            this.titlePresetsGroupBox.TabStop = false;
            this.titlePresetsGroupBox.Text = Resources2.K();
            this.titlePresetButton2.Location = new System.Drawing.Point(118, 19);
            this.titlePresetButton2.Name = Resources2.l();
            this.titlePresetButton2.Size = new System.Drawing.Size(101, 28);
            this.titlePresetButton2.TabIndex = 3;
            this.titlePresetButton2.Text = Resources2.M();
            this.titlePresetButton2.UseVisualStyleBackColor = true;
            this.titlePresetButton2.Click += (new EventHandler(this.TitlePresetButton2_Click));
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new System.Drawing.Font(Resources2.m(), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(19, 12);
            this.titleLabel.Name = Resources2.N();
            this.titleLabel.Size = new System.Drawing.Size(43, 20);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = Resources2.n();
            this.messageLabel.AutoSize = true;
            this.messageLabel.Font = new System.Drawing.Font(Resources2.m(), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.Location = new System.Drawing.Point(14, 127);
            this.messageLabel.Name = Resources2.O();
            this.messageLabel.Size = new System.Drawing.Size(81, 20);
            this.messageLabel.TabIndex = 8;
            this.messageLabel.Text = Resources2.o();
            this.durationNumericUpDown.Location = new System.Drawing.Point(187, 354);
            this.durationNumericUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.durationNumericUpDown.Name = Resources2.P();
            this.durationNumericUpDown.Size = new System.Drawing.Size(92, 20);
            this.durationNumericUpDown.TabIndex = 9;
            this.durationNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.durationNumericUpDown.ValueChanged += (new EventHandler(this.DurationNumericUpDown_ValueChanged));
            this.durationLabel.AutoSize = true;
            this.durationLabel.Location = new System.Drawing.Point(15, 356);
            this.durationLabel.Name = Resources2.p();
            this.durationLabel.Size = new System.Drawing.Size(166, 13);
            this.durationLabel.TabIndex = 10;
            this.durationLabel.Text = Resources2.Q();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(522, 426);
            this.Controls.Add(this.durationLabel);
            this.Controls.Add(this.durationNumericUpDown);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.titlePresetsGroupBox);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.messagePresetsGroupBox);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.messageTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Resources2.q();
            this.RightToLeftLayout = true;
            this.ShowIcon = false;
            this.Text = Resources2.R();
            this.messagePresetsGroupBox.ResumeLayout(false);
            this.titlePresetsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)this.durationNumericUpDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
