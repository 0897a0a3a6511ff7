/*
 * Shows a dialog that lets the user pick a colour for each entry of MainForm.comboelementi, one
 * label and one colour button per row, with up to 24 rows. The constructor fills the visible rows
 * in list order and paints each button from the value stored in MainForm.contenutoFile. A click on
 * a button opens a ColorDialog, and the chosen ARGB integer is written back under the row's label
 * text before MainForm.ScriviFile is called. All persistent state lives in static MainForm
 * members, so this form keeps nothing of its own beyond its controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using rF2SMMonitor;

namespace rF2HUD {
    /// <summary>
    /// Rows are fixed designer controls, and the label text of a row is the settings key that its
    /// button reads and writes.
    /// </summary>
    public class FinestraClassi : Form {
        private System.ComponentModel.IContainer components;
        private Label labelClasse8;
        private Label labelClasse7;
        private Label labelClasse6;
        private Label labelClasse5;
        private Label labelClasse4;
        private Label labelClasse3;
        private Label labelClasse2;
        private Label labelClasse1;
        private Button buttonColore8;
        private Button buttonColore7;
        private Button buttonColore6;
        private Button buttonColore5;
        private Button buttonColore4;
        private Button buttonColore3;
        private Button buttonColore2;
        private Button buttonColore1;
        private Label labelClasse9;
        private Label labelClasse10;
        private Label labelClasse11;
        private Label labelClasse12;
        private Label labelClasse13;
        private Label labelClasse14;
        private Label labelClasse15;
        private Label labelClasse16;
        private Button buttonColore9;
        private Button buttonColore10;
        private Button buttonColore11;
        private Button buttonColore12;
        private Button buttonColore13;
        private Button buttonColore14;
        private Button buttonColore15;
        private Button buttonColore16;
        private Label labelClasse17;
        private Label labelClasse18;
        private Label labelClasse19;
        private Label labelClasse20;
        private Label labelClasse21;
        private Label labelClasse22;
        private Label labelClasse23;
        private Label labelClasse24;
        private Button buttonColore17;
        private Button buttonColore18;
        private Button buttonColore19;
        private Button buttonColore20;
        private Button buttonColore21;
        private Button buttonColore22;
        private Button buttonColore23;
        private Button buttonColore24;
        private Panel panelClassi;

        /// <summary>
        /// InitializeComponent must run first, because the arrays below capture the control fields,
        /// which are null until then.
        /// </summary>
        public FinestraClassi() {
            InitializeComponent();
            // The next free row index advances only for entries that pass the filter, so the shown
            // rows stay contiguous from the top.
            int i = 0;
            Button[] botti = { buttonColore1, buttonColore2, buttonColore3, buttonColore4, buttonColore5, buttonColore6, buttonColore7, buttonColore8, buttonColore9, buttonColore10, buttonColore11, buttonColore12, buttonColore13, buttonColore14, buttonColore15, buttonColore16, buttonColore17, buttonColore18, buttonColore19, buttonColore20, buttonColore21, buttonColore22, buttonColore23, buttonColore24 };
            Label[] etichs = { labelClasse1, labelClasse2, labelClasse3, labelClasse4, labelClasse5, labelClasse6, labelClasse7, labelClasse8, labelClasse9, labelClasse10, labelClasse11, labelClasse12, labelClasse13, labelClasse14, labelClasse15, labelClasse16, labelClasse17, labelClasse18, labelClasse19, labelClasse20, labelClasse21, labelClasse22, labelClasse23, labelClasse24 };
            // At most 24 entries may pass the filter, since the arrays hold 24 slots.
            for (int j = 0; j < MainForm.comboelementi.Count; j++) {
                // Entries equal to the string returned by Resources2.cE() get no row.
                if (MainForm.comboelementi[j] != Resources2.cE()) {
                    etichs[i].Visible = true;
                    botti[i].Visible = true;
                    // The colour is applied before the label text is set, but it is keyed by the
                    // entry itself, so the order does not matter.
                    cambiaColore(MainForm.comboelementi[j], botti[i]);
                    etichs[i].Text = MainForm.comboelementi[j];
                    i++;
                }
            }
            // Rows past the last used one are hidden again, even though the designer already
            // starts them hidden.
            for (int j = i; j < etichs.Length; j++) {
                etichs[j].Visible = false;
                botti[j].Visible = false;
            }
        }

        /// <summary>
        /// Leaves the button unchanged when no colour is stored for the key.
        /// </summary>
        public static void cambiaColore(string parola, Button bottone) {
            if (MainForm.contenutoFile.ContainsKey(parola)) {
                // The stored value is a signed ARGB integer in decimal, and int.Parse throws on
                // anything else; for example "-65536" is 0xFFFF0000, which FromArgb turns into
                // opaque red.
                int num = int.Parse(MainForm.contenutoFile[parola]);
                bottone.BackColor = Color.FromArgb(num);
            }
        }

        /// <summary>
        /// Does nothing if the dialog is cancelled, and it uses the label's current text as the
        /// key.
        /// </summary>
        public void prendicolore(Button bottone, Label label) {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                int argb = colorDialog.Color.ToArgb();
                // An existing key is overwritten in place; a new key goes through
                // modificaContenutiFileImpostazioni.
                if (MainForm.contenutoFile.ContainsKey(label.Text)) {
                    MainForm.contenutoFile[label.Text] = argb.ToString();
                } else {
                    MainForm.modificaContenutiFileImpostazioni(label.Text, argb.ToString());
                }
                // Writing happens on every accepted pick, so each change is saved at once rather
                // than on close.
                MainForm.ScriviFile();
                // The button is recoloured only after saving, so it shows what was just stored.
                bottone.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Each handler pairs a button with the label of the same number, which determines the key
        /// that gets updated.
        /// </summary>
        private void buttonColore1_Click(object sender, EventArgs e) {
            prendicolore(buttonColore1, labelClasse1);
        }

        private void buttonColore2_Click(object sender, EventArgs e) {
            prendicolore(buttonColore2, labelClasse2);
        }

        private void buttonColore3_Click(object sender, EventArgs e) {
            prendicolore(buttonColore3, labelClasse3);
        }

        private void buttonColore4_Click(object sender, EventArgs e) {
            prendicolore(buttonColore4, labelClasse4);
        }

        private void buttonColore5_Click(object sender, EventArgs e) {
            prendicolore(buttonColore5, labelClasse5);
        }

        private void buttonColore6_Click(object sender, EventArgs e) {
            prendicolore(buttonColore6, labelClasse6);
        }

        private void buttonColore7_Click(object sender, EventArgs e) {
            prendicolore(buttonColore7, labelClasse7);
        }

        private void buttonColore8_Click(object sender, EventArgs e) {
            prendicolore(buttonColore8, labelClasse8);
        }

        private void buttonColore9_Click(object sender, EventArgs e) {
            prendicolore(buttonColore9, labelClasse9);
        }

        private void buttonColore10_Click(object sender, EventArgs e) {
            prendicolore(buttonColore10, labelClasse10);
        }

        private void buttonColore11_Click(object sender, EventArgs e) {
            prendicolore(buttonColore11, labelClasse11);
        }

        private void buttonColore12_Click(object sender, EventArgs e) {
            prendicolore(buttonColore12, labelClasse12);
        }

        private void buttonColore13_Click(object sender, EventArgs e) {
            prendicolore(buttonColore13, labelClasse13);
        }

        private void buttonColore14_Click(object sender, EventArgs e) {
            prendicolore(buttonColore14, labelClasse14);
        }

        private void buttonColore15_Click(object sender, EventArgs e) {
            prendicolore(buttonColore15, labelClasse15);
        }

        private void buttonColore16_Click(object sender, EventArgs e) {
            prendicolore(buttonColore16, labelClasse16);
        }

        private void buttonColore17_Click(object sender, EventArgs e) {
            prendicolore(buttonColore17, labelClasse17);
        }

        private void buttonColore18_Click(object sender, EventArgs e) {
            prendicolore(buttonColore18, labelClasse18);
        }

        private void buttonColore19_Click(object sender, EventArgs e) {
            prendicolore(buttonColore19, labelClasse19);
        }

        private void buttonColore20_Click(object sender, EventArgs e) {
            prendicolore(buttonColore20, labelClasse20);
        }

        private void buttonColore21_Click(object sender, EventArgs e) {
            prendicolore(buttonColore21, labelClasse21);
        }

        private void buttonColore22_Click(object sender, EventArgs e) {
            prendicolore(buttonColore22, labelClasse22);
        }

        private void buttonColore23_Click(object sender, EventArgs e) {
            prendicolore(buttonColore23, labelClasse23);
        }

        private void buttonColore24_Click(object sender, EventArgs e) {
            prendicolore(buttonColore24, labelClasse24);
        }

        /// <summary>
        /// Disposes the designer container if one exists, then lets the base Form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row n sits at y = 26 + 39·(n−1), with the button at x 13 and the label at x 43; row 24
        /// therefore lands at 26 + 39·23 = 923, which fits inside the 947-pixel panel, and the
        /// panel scrolls if it outgrows the form.
        /// </summary>
        private void InitializeComponent() {
            labelClasse8 = new Label();
            labelClasse7 = new Label();
            labelClasse6 = new Label();
            labelClasse5 = new Label();
            labelClasse4 = new Label();
            labelClasse3 = new Label();
            labelClasse2 = new Label();
            labelClasse1 = new Label();
            buttonColore8 = new Button();
            buttonColore7 = new Button();
            buttonColore6 = new Button();
            buttonColore5 = new Button();
            buttonColore4 = new Button();
            buttonColore3 = new Button();
            buttonColore2 = new Button();
            buttonColore1 = new Button();
            labelClasse9 = new Label();
            labelClasse10 = new Label();
            labelClasse11 = new Label();
            labelClasse12 = new Label();
            labelClasse13 = new Label();
            labelClasse14 = new Label();
            labelClasse15 = new Label();
            labelClasse16 = new Label();
            buttonColore9 = new Button();
            buttonColore10 = new Button();
            buttonColore11 = new Button();
            buttonColore12 = new Button();
            buttonColore13 = new Button();
            buttonColore14 = new Button();
            buttonColore15 = new Button();
            buttonColore16 = new Button();
            labelClasse17 = new Label();
            labelClasse18 = new Label();
            labelClasse19 = new Label();
            labelClasse20 = new Label();
            labelClasse21 = new Label();
            labelClasse22 = new Label();
            labelClasse23 = new Label();
            labelClasse24 = new Label();
            buttonColore17 = new Button();
            buttonColore18 = new Button();
            buttonColore19 = new Button();
            buttonColore20 = new Button();
            buttonColore21 = new Button();
            buttonColore22 = new Button();
            buttonColore23 = new Button();
            buttonColore24 = new Button();
            panelClassi = new Panel();
            panelClassi.SuspendLayout();
            SuspendLayout();
            
            labelClasse8.AutoSize = true;
            labelClasse8.Location = new Point(43, 299);
            labelClasse8.Name = Resources2.BL();
            labelClasse8.Size = new Size(38, 13);
            labelClasse8.TabIndex = 47;
            labelClasse8.Text = Resources2.iP();
            labelClasse8.Visible = false;
            
            labelClasse7.AutoSize = true;
            labelClasse7.Location = new Point(43, 260);
            labelClasse7.Name = Resources2.Bf();
            labelClasse7.Size = new Size(38, 13);
            labelClasse7.TabIndex = 47;
            labelClasse7.Text = Resources2.iP();
            labelClasse7.Visible = false;
            
            labelClasse6.AutoSize = true;
            labelClasse6.Location = new Point(43, 221);
            labelClasse6.Name = Resources2.BI();
            labelClasse6.Size = new Size(38, 13);
            labelClasse6.TabIndex = 47;
            labelClasse6.Text = Resources2.iP();
            labelClasse6.Visible = false;
            
            labelClasse5.AutoSize = true;
            labelClasse5.Location = new Point(43, 182);
            labelClasse5.Name = Resources2.BM();
            labelClasse5.Size = new Size(38, 13);
            labelClasse5.TabIndex = 47;
            labelClasse5.Text = Resources2.iP();
            labelClasse5.Visible = false;
            
            labelClasse4.AutoSize = true;
            labelClasse4.Location = new Point(43, 143);
            labelClasse4.Name = Resources2.BN();
            labelClasse4.Size = new Size(38, 13);
            labelClasse4.TabIndex = 47;
            labelClasse4.Text = Resources2.iP();
            labelClasse4.Visible = false;
            
            labelClasse3.AutoSize = true;
            labelClasse3.Location = new Point(43, 104);
            labelClasse3.Name = Resources2.p();
            labelClasse3.Size = new Size(38, 13);
            labelClasse3.TabIndex = 47;
            labelClasse3.Text = Resources2.iP();
            labelClasse3.Visible = false;
            
            labelClasse2.AutoSize = true;
            labelClasse2.Location = new Point(43, 65);
            labelClasse2.Name = Resources2.O();
            labelClasse2.Size = new Size(38, 13);
            labelClasse2.TabIndex = 47;
            labelClasse2.Text = Resources2.iP();
            labelClasse2.Visible = false;
            
            labelClasse1.AutoSize = true;
            labelClasse1.Location = new Point(43, 26);
            labelClasse1.Name = Resources2.N();
            labelClasse1.Size = new Size(38, 13);
            labelClasse1.TabIndex = 47;
            labelClasse1.Text = Resources2.iP();
            labelClasse1.Visible = false;

            buttonColore8.Location = new Point(13, 299);
            buttonColore8.Name = Resources2.Bg();
            buttonColore8.Size = new Size(20, 21);
            buttonColore8.TabIndex = 36;
            buttonColore8.UseVisualStyleBackColor = true;
            buttonColore8.Visible = false;
            buttonColore8.Click += new EventHandler(buttonColore8_Click);
            
            buttonColore7.Location = new Point(13, 260);
            buttonColore7.Name = Resources2.BP();
            buttonColore7.Size = new Size(20, 21);
            buttonColore7.TabIndex = 36;
            buttonColore7.UseVisualStyleBackColor = true;
            buttonColore7.Visible = false;
            buttonColore7.Click += new EventHandler(buttonColore7_Click);
            
            buttonColore6.Location = new Point(13, 221);
            buttonColore6.Name = Resources2.Bl();
            buttonColore6.Size = new Size(20, 21);
            buttonColore6.TabIndex = 36;
            buttonColore6.UseVisualStyleBackColor = true;
            buttonColore6.Visible = false;
            buttonColore6.Click += new EventHandler(buttonColore6_Click);
            
            buttonColore5.Location = new Point(13, 182);
            buttonColore5.Name = Resources2.l();
            buttonColore5.Size = new Size(20, 21);
            buttonColore5.TabIndex = 36;
            buttonColore5.UseVisualStyleBackColor = true;
            buttonColore5.Visible = false;
            buttonColore5.Click += new EventHandler(buttonColore5_Click);
            
            buttonColore4.Location = new Point(13, 143);
            buttonColore4.Name = Resources2.i();
            buttonColore4.Size = new Size(20, 21);
            buttonColore4.TabIndex = 36;
            buttonColore4.UseVisualStyleBackColor = true;
            buttonColore4.Visible = false;
            buttonColore4.Click += new EventHandler(buttonColore4_Click);
            
            buttonColore3.Location = new Point(13, 104);
            buttonColore3.Name = Resources2.h();
            buttonColore3.Size = new Size(20, 21);
            buttonColore3.TabIndex = 36;
            buttonColore3.UseVisualStyleBackColor = true;
            buttonColore3.Visible = false;
            buttonColore3.Click += new EventHandler(buttonColore3_Click);
            
            buttonColore2.Location = new Point(13, 65);
            buttonColore2.Name = Resources2.g();
            buttonColore2.Size = new Size(20, 21);
            buttonColore2.TabIndex = 36;
            buttonColore2.UseVisualStyleBackColor = true;
            buttonColore2.Visible = false;
            buttonColore2.Click += new EventHandler(buttonColore2_Click);
            
            buttonColore1.Location = new Point(13, 26);
            buttonColore1.Name = Resources2.f();
            buttonColore1.Size = new Size(20, 21);
            buttonColore1.TabIndex = 36;
            buttonColore1.UseVisualStyleBackColor = true;
            buttonColore1.Visible = false;
            buttonColore1.Click += new EventHandler(buttonColore1_Click);
            
            labelClasse9.AutoSize = true;
            labelClasse9.Location = new Point(43, 338);
            labelClasse9.Name = Resources2.By();
            labelClasse9.Size = new Size(38, 13);
            labelClasse9.TabIndex = 47;
            labelClasse9.Text = Resources2.iP();
            labelClasse9.Visible = false;
            
            labelClasse10.AutoSize = true;
            labelClasse10.Location = new Point(43, 377);
            labelClasse10.Name = Resources2.bA();
            labelClasse10.Size = new Size(38, 13);
            labelClasse10.TabIndex = 47;
            labelClasse10.Text = Resources2.iP();
            labelClasse10.Visible = false;
            
            labelClasse11.AutoSize = true;
            labelClasse11.Location = new Point(43, 416);
            labelClasse11.Name = Resources2.BV();
            labelClasse11.Size = new Size(38, 13);
            labelClasse11.TabIndex = 47;
            labelClasse11.Text = Resources2.iP();
            labelClasse11.Visible = false;
            
            labelClasse12.AutoSize = true;
            labelClasse12.Location = new Point(43, 455);
            labelClasse12.Name = Resources2.Bw();
            labelClasse12.Size = new Size(38, 13);
            labelClasse12.TabIndex = 47;
            labelClasse12.Text = Resources2.iP();
            labelClasse12.Visible = false;
            
            labelClasse13.AutoSize = true;
            labelClasse13.Location = new Point(43, 494);
            labelClasse13.Name = Resources2.bg();
            labelClasse13.Size = new Size(38, 13);
            labelClasse13.TabIndex = 47;
            labelClasse13.Text = Resources2.iP();
            labelClasse13.Visible = false;
            
            labelClasse14.AutoSize = true;
            labelClasse14.Location = new Point(43, 533);
            labelClasse14.Name = Resources2.bI();
            labelClasse14.Size = new Size(38, 13);
            labelClasse14.TabIndex = 47;
            labelClasse14.Text = Resources2.iP();
            labelClasse14.Visible = false;
            
            labelClasse15.AutoSize = true;
            labelClasse15.Location = new Point(43, 572);
            labelClasse15.Name = Resources2.bD();
            labelClasse15.Size = new Size(38, 13);
            labelClasse15.TabIndex = 47;
            labelClasse15.Text = Resources2.iP();
            labelClasse15.Visible = false;
            
            labelClasse16.AutoSize = true;
            labelClasse16.Location = new Point(43, 611);
            labelClasse16.Name = Resources2.be();
            labelClasse16.Size = new Size(38, 13);
            labelClasse16.TabIndex = 47;
            labelClasse16.Text = Resources2.iP();
            labelClasse16.Visible = false;
            
            buttonColore9.Location = new Point(13, 338);
            buttonColore9.Name = Resources2.Bh();
            buttonColore9.Size = new Size(20, 21);
            buttonColore9.TabIndex = 36;
            buttonColore9.UseVisualStyleBackColor = true;
            buttonColore9.Visible = false;
            buttonColore9.Click += new EventHandler(buttonColore9_Click);
            
            buttonColore10.Location = new Point(13, 377);
            buttonColore10.Name = Resources2.BF();
            buttonColore10.Size = new Size(20, 21);
            buttonColore10.TabIndex = 36;
            buttonColore10.UseVisualStyleBackColor = true;
            buttonColore10.Visible = false;
            buttonColore10.Click += new EventHandler(buttonColore10_Click);
            
            buttonColore11.Location = new Point(13, 416);
            buttonColore11.Name = Resources2.Bk();
            buttonColore11.Size = new Size(20, 21);
            buttonColore11.TabIndex = 36;
            buttonColore11.UseVisualStyleBackColor = true;
            buttonColore11.Visible = false;
            buttonColore11.Click += new EventHandler(buttonColore11_Click);
            
            buttonColore12.Location = new Point(13, 455);
            buttonColore12.Name = Resources2.BY();
            buttonColore12.Size = new Size(20, 21);
            buttonColore12.TabIndex = 36;
            buttonColore12.UseVisualStyleBackColor = true;
            buttonColore12.Visible = false;
            buttonColore12.Click += new EventHandler(buttonColore12_Click);
            
            buttonColore13.Location = new Point(13, 494);
            buttonColore13.Name = Resources2.BZ();
            buttonColore13.Size = new Size(20, 21);
            buttonColore13.TabIndex = 36;
            buttonColore13.UseVisualStyleBackColor = true;
            buttonColore13.Visible = false;
            buttonColore13.Click += new EventHandler(buttonColore13_Click);
            
            buttonColore14.Location = new Point(13, 533);
            buttonColore14.Name = Resources2.Bz();
            buttonColore14.Size = new Size(20, 21);
            buttonColore14.TabIndex = 36;
            buttonColore14.UseVisualStyleBackColor = true;
            buttonColore14.Visible = false;
            buttonColore14.Click += new EventHandler(buttonColore14_Click);
            
            buttonColore15.Location = new Point(13, 572);
            buttonColore15.Name = Resources2.Bu();
            buttonColore15.Size = new Size(20, 21);
            buttonColore15.TabIndex = 36;
            buttonColore15.UseVisualStyleBackColor = true;
            buttonColore15.Visible = false;
            buttonColore15.Click += new EventHandler(buttonColore15_Click);
            
            buttonColore16.Location = new Point(13, 611);
            buttonColore16.Name = Resources2.Bv();
            buttonColore16.Size = new Size(20, 21);
            buttonColore16.TabIndex = 36;
            buttonColore16.UseVisualStyleBackColor = true;
            buttonColore16.Visible = false;
            buttonColore16.Click += new EventHandler(buttonColore16_Click);
            
            labelClasse17.AutoSize = true;
            labelClasse17.Location = new Point(43, 650);
            labelClasse17.Name = Resources2.bK();
            labelClasse17.Size = new Size(38, 13);
            labelClasse17.TabIndex = 47;
            labelClasse17.Text = Resources2.iP();
            labelClasse17.Visible = false;
            
            labelClasse18.AutoSize = true;
            labelClasse18.Location = new Point(43, 689);
            labelClasse18.Name = Resources2.bl();
            labelClasse18.Size = new Size(38, 13);
            labelClasse18.TabIndex = 47;
            labelClasse18.Text = Resources2.iP();
            labelClasse18.Visible = false;
            
            labelClasse19.AutoSize = true;
            labelClasse19.Location = new Point(43, 728);
            labelClasse19.Name = Resources2.ip();
            labelClasse19.Size = new Size(38, 13);
            labelClasse19.TabIndex = 47;
            labelClasse19.Text = Resources2.iP();
            labelClasse19.Visible = false;
            
            labelClasse20.AutoSize = true;
            labelClasse20.Location = new Point(43, 767);
            labelClasse20.Name = Resources2.iQ();
            labelClasse20.Size = new Size(38, 13);
            labelClasse20.TabIndex = 47;
            labelClasse20.Text = Resources2.iP();
            labelClasse20.Visible = false;
            
            labelClasse21.AutoSize = true;
            labelClasse21.Location = new Point(43, 806);
            labelClasse21.Name = Resources2.iq();
            labelClasse21.Size = new Size(38, 13);
            labelClasse21.TabIndex = 47;
            labelClasse21.Text = Resources2.iP();
            labelClasse21.Visible = false;
            
            labelClasse22.AutoSize = true;
            labelClasse22.Location = new Point(43, 845);
            labelClasse22.Name = Resources2.iR();
            labelClasse22.Size = new Size(38, 13);
            labelClasse22.TabIndex = 47;
            labelClasse22.Text = Resources2.iP();
            labelClasse22.Visible = false;
            
            labelClasse23.AutoSize = true;
            labelClasse23.Location = new Point(43, 884);
            labelClasse23.Name = Resources2.ir();
            labelClasse23.Size = new Size(38, 13);
            labelClasse23.TabIndex = 47;
            labelClasse23.Text = Resources2.iP();
            labelClasse23.Visible = false;
            
            labelClasse24.AutoSize = true;
            labelClasse24.Location = new Point(43, 923);
            labelClasse24.Name = Resources2.iS();
            labelClasse24.Size = new Size(38, 13);
            labelClasse24.TabIndex = 47;
            labelClasse24.Text = Resources2.iP();
            labelClasse24.Visible = false;

            buttonColore17.Location = new Point(13, 650);
            buttonColore17.Name = Resources2.BW();
            buttonColore17.Size = new Size(20, 21);
            buttonColore17.TabIndex = 36;
            buttonColore17.UseVisualStyleBackColor = true;
            buttonColore17.Visible = false;
            buttonColore17.Click += new EventHandler(buttonColore17_Click);
            
            buttonColore18.Location = new Point(13, 689);
            buttonColore18.Name = Resources2.bG();
            buttonColore18.Size = new Size(20, 21);
            buttonColore18.TabIndex = 36;
            buttonColore18.UseVisualStyleBackColor = true;
            buttonColore18.Visible = false;
            buttonColore18.Click += new EventHandler(buttonColore18_Click);
            
            buttonColore19.Location = new Point(13, 728);
            buttonColore19.Name = Resources2.bH();
            buttonColore19.Size = new Size(20, 21);
            buttonColore19.TabIndex = 36;
            buttonColore19.UseVisualStyleBackColor = true;
            buttonColore19.Visible = false;
            buttonColore19.Click += new EventHandler(buttonColore19_Click);
            
            buttonColore20.Location = new Point(13, 767);
            buttonColore20.Name = Resources2.bh();
            buttonColore20.Size = new Size(20, 21);
            buttonColore20.TabIndex = 36;
            buttonColore20.UseVisualStyleBackColor = true;
            buttonColore20.Visible = false;
            buttonColore20.Click += new EventHandler(buttonColore20_Click);
            
            buttonColore21.Location = new Point(13, 806);
            buttonColore21.Name = Resources2.bc();
            buttonColore21.Size = new Size(20, 21);
            buttonColore21.TabIndex = 36;
            buttonColore21.UseVisualStyleBackColor = true;
            buttonColore21.Visible = false;
            buttonColore21.Click += new EventHandler(buttonColore21_Click);
            
            buttonColore22.Location = new Point(13, 845);
            buttonColore22.Name = Resources2.bd();
            buttonColore22.Size = new Size(20, 21);
            buttonColore22.TabIndex = 36;
            buttonColore22.UseVisualStyleBackColor = true;
            buttonColore22.Visible = false;
            buttonColore22.Click += new EventHandler(buttonColore22_Click);
            
            buttonColore23.Location = new Point(13, 884);
            buttonColore23.Name = Resources2.bE();
            buttonColore23.Size = new Size(20, 21);
            buttonColore23.TabIndex = 36;
            buttonColore23.UseVisualStyleBackColor = true;
            buttonColore23.Visible = false;
            buttonColore23.Click += new EventHandler(buttonColore23_Click);
            
            buttonColore24.Location = new Point(13, 923);
            buttonColore24.Name = Resources2.bj();
            buttonColore24.Size = new Size(20, 21);
            buttonColore24.TabIndex = 36;
            buttonColore24.UseVisualStyleBackColor = true;
            buttonColore24.Visible = false;
            buttonColore24.Click += new EventHandler(buttonColore24_Click);
            
            panelClassi.AutoScroll = true;
            panelClassi.AutoSize = true;
            panelClassi.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panelClassi.Controls.Add(labelClasse9);
            panelClassi.Controls.Add(labelClasse10);
            panelClassi.Controls.Add(labelClasse11);
            panelClassi.Controls.Add(labelClasse12);
            panelClassi.Controls.Add(labelClasse19);
            panelClassi.Controls.Add(labelClasse17);
            panelClassi.Controls.Add(labelClasse18);
            panelClassi.Controls.Add(labelClasse20);
            panelClassi.Controls.Add(labelClasse21);
            panelClassi.Controls.Add(labelClasse22);
            panelClassi.Controls.Add(labelClasse23);
            panelClassi.Controls.Add(labelClasse24);
            panelClassi.Controls.Add(labelClasse1);
            panelClassi.Controls.Add(labelClasse2);
            panelClassi.Controls.Add(labelClasse3);
            panelClassi.Controls.Add(labelClasse4);
            panelClassi.Controls.Add(labelClasse5);
            panelClassi.Controls.Add(labelClasse15);
            panelClassi.Controls.Add(labelClasse14);
            panelClassi.Controls.Add(labelClasse6);
            panelClassi.Controls.Add(labelClasse7);
            panelClassi.Controls.Add(labelClasse16);
            panelClassi.Controls.Add(labelClasse8);
            panelClassi.Controls.Add(labelClasse13);
            panelClassi.Controls.Add(buttonColore9);
            panelClassi.Controls.Add(buttonColore10);
            panelClassi.Controls.Add(buttonColore11);
            panelClassi.Controls.Add(buttonColore12);
            panelClassi.Controls.Add(buttonColore1);
            panelClassi.Controls.Add(buttonColore2);
            panelClassi.Controls.Add(buttonColore3);
            panelClassi.Controls.Add(buttonColore4);
            panelClassi.Controls.Add(buttonColore5);
            panelClassi.Controls.Add(buttonColore6);
            panelClassi.Controls.Add(buttonColore7);
            panelClassi.Controls.Add(buttonColore8);
            panelClassi.Controls.Add(buttonColore17);
            panelClassi.Controls.Add(buttonColore18);
            panelClassi.Controls.Add(buttonColore19);
            panelClassi.Controls.Add(buttonColore20);
            panelClassi.Controls.Add(buttonColore21);
            panelClassi.Controls.Add(buttonColore22);
            panelClassi.Controls.Add(buttonColore23);
            panelClassi.Controls.Add(buttonColore24);
            panelClassi.Controls.Add(buttonColore16);
            panelClassi.Controls.Add(buttonColore15);
            panelClassi.Controls.Add(buttonColore14);
            panelClassi.Controls.Add(buttonColore13);
            panelClassi.Location = new Point(3, -2);
            panelClassi.Name = Resources2.dp();
            panelClassi.Size = new Size(104, 947);
            panelClassi.TabIndex = 80;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(800, 929);
            Controls.Add(panelClassi);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Resources2.@is();
            ShowIcon = false;
            panelClassi.ResumeLayout(false);
            panelClassi.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
