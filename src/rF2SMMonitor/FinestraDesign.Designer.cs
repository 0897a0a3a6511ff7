namespace rF2SMMonitor
{
    public class FinestraDesign : global::System.Windows.Forms.Form
    {
        public global::System.ComponentModel.IContainer components = null;
        public global::System.Windows.Forms.GroupBox groupBox1;
        public global::System.Windows.Forms.GroupBox groupBox2;
        public global::System.Windows.Forms.Label label1;
        public global::System.Windows.Forms.NumericUpDown posnWidth;
        public global::System.Windows.Forms.Label label2;
        public global::System.Windows.Forms.NumericUpDown posWidth;
        public global::System.Windows.Forms.GroupBox groupBox4;
        public global::System.Windows.Forms.GroupBox groupBox3;
        public global::System.Windows.Forms.Button button4;
        public global::System.Windows.Forms.Button button3;
        public global::System.Windows.Forms.TextBox textBoxCampionato;
        public global::System.Windows.Forms.ComboBox comboBox1;
        public global::System.Windows.Forms.Button button2;
        public global::System.Windows.Forms.Label label4;
        public global::System.Windows.Forms.Button button1;
        public global::System.Windows.Forms.Label label3;
        public global::System.Windows.Forms.ColorDialog colorDialog1;
        public global::System.Windows.Forms.Label label5;
        public global::System.Windows.Forms.TextBox textBox1;
        public global::System.Windows.Forms.Button button5;
        public global::System.Windows.Forms.Button button6;
        public global::System.Windows.Forms.Button button7;
        public global::System.Windows.Forms.GroupBox groupBox5;
        public global::System.Windows.Forms.Button button8;
        public global::System.Windows.Forms.Button button9;
        public global::System.Windows.Forms.Label label6;
        public global::System.Windows.Forms.Button button10;
        public global::System.Windows.Forms.Label label7;
        public global::System.Windows.Forms.Button button11;
        public global::System.Windows.Forms.Label label8;
        private global::System.Windows.Forms.GroupBox groupBox6;
        public global::System.Windows.Forms.GroupBox groupBox8;
        public global::System.Windows.Forms.Button button15;
        public global::System.Windows.Forms.Label label11;
        public global::System.Windows.Forms.Button button16;
        public global::System.Windows.Forms.Button button17;
        public global::System.Windows.Forms.Label label12;
        public global::System.Windows.Forms.GroupBox groupBox7;
        public global::System.Windows.Forms.Button button12;
        public global::System.Windows.Forms.Label label9;
        public global::System.Windows.Forms.Button button13;
        public global::System.Windows.Forms.Button button14;
        public global::System.Windows.Forms.Label label10;
        private global::System.Windows.Forms.GroupBox groupBox9;
        public global::System.Windows.Forms.GroupBox groupBox11;
        public global::System.Windows.Forms.Button button21;
        public global::System.Windows.Forms.Label label15;
        public global::System.Windows.Forms.Button button22;
        public global::System.Windows.Forms.Button button23;
        public global::System.Windows.Forms.Label label16;
        public global::System.Windows.Forms.GroupBox groupBox10;
        public global::System.Windows.Forms.Button button18;
        public global::System.Windows.Forms.Label label13;
        public global::System.Windows.Forms.Button button19;
        public global::System.Windows.Forms.Button button20;
        public global::System.Windows.Forms.Label label14;
        public global::System.Windows.Forms.GroupBox groupBox12;
        public global::System.Windows.Forms.Button button24;
        public global::System.Windows.Forms.Label label17;
        public global::System.Windows.Forms.Button button25;
        public global::System.Windows.Forms.Button button26;
        public global::System.Windows.Forms.Label label18;
        
        public FinestraDesign()
        {
            InitializeComponent();
            caricaTemi();
        }
        
        protected override void OnFormClosing(global::System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            global::rF2SMMonitor.MainForm.finestraDesignAperto = 0;
        }
        
        public void caricaTemi()
        {
            comboBox1.Items.Clear();
            string path = global::System.IO.Path.Combine(global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), Resources2.r());
            string[] fileList = global::System.IO.Directory.GetFiles(path);
            for (int i = 0; i < fileList.Length; i++)
            {
                fileList[i] = fileList[i].Replace(path, Resources2.a());
                fileList[i] = fileList[i].Replace(Resources2.S(), Resources2.a());
                this.comboBox1.Items.Add(fileList[i]);
                comboBox1.SelectedItem = fileList[i];
            }
        }
        
        void Label2Click(object sender, global::System.EventArgs e) { }
        void PosWidthValueChanged(object sender, global::System.EventArgs e) { }
        void Button3Click(object sender, global::System.EventArgs e)
        {
            string nomeTema = textBoxCampionato.Text.Replace(Resources2.s(), Resources2.B());
            if (nomeTema == Resources2.a()) { return; }
            nomeTema = Program.MakeValidFileName(nomeTema);
            string path = global::System.IO.Path.Combine(global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), Resources2.r() + nomeTema + Resources2.S());
            if (!global::System.IO.File.Exists(path))
            {
                global::System.IO.Directory.CreateDirectory(global::System.IO.Path.GetDirectoryName(path));
                using (global::System.IO.FileStream fs = global::System.IO.File.Create(path)) { }
            }
            if (!comboBox1.Items.Contains(nomeTema)) { comboBox1.Items.Add(nomeTema); }
            comboBox1.SelectedItem = nomeTema;
            textBoxCampionato.Text = Resources2.a();
        }
        void Label4Click(object sender, global::System.EventArgs e) { }
        void Button5Click(object sender, global::System.EventArgs e)
        {
            scriviFileTema();
        }
        
        public void scriviFileTema()
        {
            if (comboBox1.SelectedItem == null) { return; }
            string selectedTema = comboBox1.SelectedItem.ToString();
            string filePath = global::System.IO.Path.Combine(global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), Resources2.r() + selectedTema + Resources2.S());
            global::System.IO.File.ReadAllLines(filePath);
            string text = Resources2.T();
            text += Resources2.t() + posWidth.Value.ToString() + Resources2.U();
            int colori = button1.BackColor.ToArgb();
            text += Resources2.u() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();
            text += Resources2.W() + posnWidth.Value.ToString() + Resources2.U();
            if (textBox1.Text == Resources2.a())
            {
                colori = button2.BackColor.ToArgb();
                text += Resources2.w() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();
            }
            text += Resources2.X() + textBox1.Text + Resources2.x();

            colori = button11.BackColor.ToArgb();
            text += Resources2.Y() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button9.BackColor.ToArgb();
            text += Resources2.y() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button10.BackColor.ToArgb();
            text += Resources2.Z() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button14.BackColor.ToArgb();
            text += Resources2.z() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aA() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aa() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button12.BackColor.ToArgb();
            text += Resources2.aB() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ab() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aC() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button17.BackColor.ToArgb();
            text += Resources2.ac() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aD() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ad() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button15.BackColor.ToArgb();
            text += Resources2.aE() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ae() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aF() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button23.BackColor.ToArgb();
            text += Resources2.af() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aG() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ag() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aH() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ah() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aI() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ai() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button21.BackColor.ToArgb();
            text += Resources2.aJ() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aj() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aK() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.ak() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aL() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.al() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            text += Resources2.aM() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button20.BackColor.ToArgb();
            text += Resources2.am() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button18.BackColor.ToArgb();
            text += Resources2.aN() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button26.BackColor.ToArgb();
            text += Resources2.an() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();

            colori = button24.BackColor.ToArgb();
            text += Resources2.aO() + global::System.Drawing.Color.FromArgb(colori).R.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).G.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).B.ToString() + Resources2.V() + global::System.Drawing.Color.FromArgb(colori).A.ToString() + Resources2.v();


            text += Resources2.ao();

            text = text.Replace(Resources2.ap(), Resources2.aQ()); text = text.Replace(Resources2.T(), Resources2.aq());

            try { global::System.IO.File.WriteAllText(filePath, text); } catch (global::System.IO.IOException) { }

            rF2SMMonitor.MainForm.caricaTema(selectedTema);
        }
        
        public void prendicolore(global::System.Windows.Forms.Button bottone)
        {
            using (var coloreTesto = new global::System.Windows.Forms.ColorDialog())
            if (coloreTesto.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                bottone.BackColor = coloreTesto.Color;
            }
        }
        
        void Button1Click(object sender, global::System.EventArgs e)
        {
            this.prendicolore(button1);
        }
        
        void Button2Click(object sender, global::System.EventArgs e)
        {
            this.prendicolore(this.button2);
        }
        
        void Button6Click(object sender, global::System.EventArgs e) { button2.BackColor = global::System.Drawing.Color.Transparent; }
        void Button7Click(object sender, global::System.EventArgs e) { button1.BackColor = global::System.Drawing.Color.Transparent; }
        void Button9Click(object sender, global::System.EventArgs e) { this.prendicolore(button9); }
        void Button8Click(object sender, global::System.EventArgs e) { button9.BackColor = global::System.Drawing.Color.Transparent; }
        void Button10Click(object sender, global::System.EventArgs e) { this.prendicolore(button10); }
        void Label8Click(object sender, global::System.EventArgs e) { }
        void Button11Click(object sender, global::System.EventArgs e) { this.prendicolore(button11); }
        void Button12Click(object sender, global::System.EventArgs e) { this.prendicolore(button12); }
        void Button14Click(object sender, global::System.EventArgs e) { this.prendicolore(button14); }
        void Button13Click(object sender, global::System.EventArgs e) { button14.BackColor = global::System.Drawing.Color.Transparent; }
        void Button15Click(object sender, global::System.EventArgs e) { this.prendicolore(button15); }
        void Button17Click(object sender, global::System.EventArgs e) { this.prendicolore(button17); }
        void Button16Click(object sender, global::System.EventArgs e) { button17.BackColor = global::System.Drawing.Color.Transparent; }
        void Button22Click(object sender, global::System.EventArgs e) { button23.BackColor = global::System.Drawing.Color.Transparent; }
        void Button23Click(object sender, global::System.EventArgs e) { this.prendicolore(button23); }
        void Button21Click(object sender, global::System.EventArgs e) { this.prendicolore(button21); }
        void Button19Click(object sender, global::System.EventArgs e) { button20.BackColor = global::System.Drawing.Color.Transparent; }
        void Button20Click(object sender, global::System.EventArgs e) { this.prendicolore(button20); }
        void Button18Click(object sender, global::System.EventArgs e) { this.prendicolore(button18); }
        void Button25Click(object sender, global::System.EventArgs e) { button26.BackColor = global::System.Drawing.Color.Transparent; }
        void Button26Click(object sender, global::System.EventArgs e) { this.prendicolore(button26); }
        void Button24Click(object sender, global::System.EventArgs e) { this.prendicolore(button24); }
        void ComboBox1SelectedIndexChanged(object sender, global::System.EventArgs e)
        {

            string selectedTema = comboBox1.SelectedItem.ToString();

            string filePath = global::System.IO.Path.Combine(global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), Resources2.r() + selectedTema + Resources2.S());
            if (!global::System.IO.File.Exists(filePath))
            {
                global::System.IO.Directory.CreateDirectory(global::System.IO.Path.GetDirectoryName(filePath));
                using (global::System.IO.FileStream fs = global::System.IO.File.Create(filePath)) { }
            }
            try
            {
                global::System.Collections.Generic.IEnumerable<string> lines = global::System.IO.File.ReadLines( filePath );
                azzeraColori();
                foreach (string line in lines)
                {
                    if (!line.Contains(Resources2.aS()))
                    {
                        global::System.Console.WriteLine(line);
                        
                        if (line.Contains(Resources2.t())) { posWidth.Value = int.Parse(line.Replace(Resources2.t(), Resources2.a()).Replace(Resources2.@as(), Resources2.a()).Replace(Resources2.ar(), Resources2.a())); }
                        if (line.Contains(Resources2.aT())) { string[] co = line.Replace(Resources2.u(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Replace(Resources2.aU(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button1.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.W())) { posnWidth.Value = int.Parse(line.Replace(Resources2.W(), Resources2.a()).Replace(Resources2.@as(), Resources2.a()).Replace(Resources2.ar(), Resources2.a())); }
                        if (line.Contains(Resources2.au()))
                        {
                            string testostr = line.Replace(Resources2.X(), Resources2.a()).Replace(Resources2.aV(), Resources2.a()).Replace(Resources2.ar(), Resources2.a());
                            this.textBox1.Text = testostr;
                        }
                        if (line.Contains(Resources2.av())) { string[] co = line.Replace(Resources2.w(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button2.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.aW())) { string[] co = line.Replace(Resources2.Y(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button11.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.aw())) { string[] co = line.Replace(Resources2.y(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button9.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.aX())) { string[] co = line.Replace(Resources2.Z(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button10.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.ax())) { string[] co = line.Replace(Resources2.z(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button14.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }

                        if (line.Contains(Resources2.aY())) { string[] co = line.Replace(Resources2.aB(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button12.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.ay())) { string[] co = line.Replace(Resources2.ac(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button17.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.aZ())) { string[] co = line.Replace(Resources2.aE(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button15.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.az())) { string[] co = line.Replace(Resources2.af(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button23.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }

                        if (line.Contains(Resources2.BA())) { string[] co = line.Replace(Resources2.aJ(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button21.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.Ba())) { string[] co = line.Replace(Resources2.am(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button20.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.BB())) { string[] co = line.Replace(Resources2.aN(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button18.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.Bb())) { string[] co = line.Replace(Resources2.an(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button26.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                        if (line.Contains(Resources2.BC())) { string[] co = line.Replace(Resources2.aO(), Resources2.a()).Replace(Resources2.ar(), Resources2.a()).Replace(Resources2.at(), Resources2.a()).Split(new char[] { ',' }); int alpha = int.Parse(co[3]), red = int.Parse(co[0]), green = int.Parse(co[1]), blue = int.Parse(co[2]); button24.BackColor = global::System.Drawing.Color.FromArgb(alpha, red, green, blue); }
                    }
                }
            }
            catch { }
        }
        
        void azzeraColori()
        {
            posWidth.Value = 71;
            posnWidth.Value = 71;
            button10.BackColor = global::System.Drawing.Color.Transparent;
            button2.BackColor = global::System.Drawing.Color.Transparent;
            button1.BackColor = global::System.Drawing.Color.Transparent;
            this.textBox1.Text = Resources2.a();
            button11.BackColor = global::System.Drawing.Color.Transparent;
            button9.BackColor = global::System.Drawing.Color.Transparent;
            button14.BackColor = global::System.Drawing.Color.Transparent;
            button12.BackColor = global::System.Drawing.Color.Transparent;
            button17.BackColor = global::System.Drawing.Color.Transparent;
            button15.BackColor = global::System.Drawing.Color.Transparent;
            button21.BackColor = global::System.Drawing.Color.Transparent;
            button23.BackColor = global::System.Drawing.Color.Transparent;
            button18.BackColor = global::System.Drawing.Color.Transparent;
            button20.BackColor = global::System.Drawing.Color.Transparent;
            button26.BackColor = global::System.Drawing.Color.Transparent;
            button24.BackColor = global::System.Drawing.Color.Transparent;
        }
        void Button4Click(object sender, global::System.EventArgs e)
        {	
            string selectedTema = comboBox1.SelectedItem.ToString();
            string filePath = global::System.IO.Path.Combine(global::System.IO.Path.GetDirectoryName(global::System.Windows.Forms.Application.ExecutablePath), Resources2.r() + selectedTema + Resources2.S());
            try
            {
                if (global::System.IO.File.Exists(filePath))
                {
                    global::System.IO.File.Delete(filePath);
                    global::System.Console.WriteLine(Resources2.Bc());
                }
                else { global::System.Console.WriteLine(Resources2.BD()); }
            }
            catch (global::System.IO.IOException ex) { global::System.Console.WriteLine(ex.Message); }
            caricaTemi();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void InitializeComponent()
        {
            this.groupBox1 = new global::System.Windows.Forms.GroupBox();
            this.groupBox5 = new global::System.Windows.Forms.GroupBox();
            this.button10 = new global::System.Windows.Forms.Button();
            this.label7 = new global::System.Windows.Forms.Label();
            this.button8 = new global::System.Windows.Forms.Button();
            this.button9 = new global::System.Windows.Forms.Button();
            this.label6 = new global::System.Windows.Forms.Label();
            this.groupBox2 = new global::System.Windows.Forms.GroupBox();
            this.groupBox4 = new global::System.Windows.Forms.GroupBox();
            this.button11 = new global::System.Windows.Forms.Button();
            this.label8 = new global::System.Windows.Forms.Label();
            this.button6 = new global::System.Windows.Forms.Button();
            this.label5 = new global::System.Windows.Forms.Label();
            this.button2 = new global::System.Windows.Forms.Button();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label1 = new global::System.Windows.Forms.Label();
            this.posnWidth = new global::System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new global::System.Windows.Forms.GroupBox();
            this.button7 = new global::System.Windows.Forms.Button();
            this.button1 = new global::System.Windows.Forms.Button();
            this.label3 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.posWidth = new global::System.Windows.Forms.NumericUpDown();
            this.button4 = new global::System.Windows.Forms.Button();
            this.button3 = new global::System.Windows.Forms.Button();
            this.textBoxCampionato = new global::System.Windows.Forms.TextBox();
            this.comboBox1 = new global::System.Windows.Forms.ComboBox();
            this.colorDialog1 = new global::System.Windows.Forms.ColorDialog();
            this.textBox1 = new global::System.Windows.Forms.TextBox();
            this.button5 = new global::System.Windows.Forms.Button();
            this.groupBox6 = new global::System.Windows.Forms.GroupBox();
            this.groupBox8 = new global::System.Windows.Forms.GroupBox();
            this.button15 = new global::System.Windows.Forms.Button();
            this.label11 = new global::System.Windows.Forms.Label();
            this.button16 = new global::System.Windows.Forms.Button();
            this.button17 = new global::System.Windows.Forms.Button();
            this.label12 = new global::System.Windows.Forms.Label();
            this.groupBox7 = new global::System.Windows.Forms.GroupBox();
            this.button12 = new global::System.Windows.Forms.Button();
            this.label9 = new global::System.Windows.Forms.Label();
            this.button13 = new global::System.Windows.Forms.Button();
            this.button14 = new global::System.Windows.Forms.Button();
            this.label10 = new global::System.Windows.Forms.Label();
            this.groupBox9 = new global::System.Windows.Forms.GroupBox();
            this.groupBox11 = new global::System.Windows.Forms.GroupBox();
            this.button21 = new global::System.Windows.Forms.Button();
            this.label15 = new global::System.Windows.Forms.Label();
            this.button22 = new global::System.Windows.Forms.Button();
            this.button23 = new global::System.Windows.Forms.Button();
            this.label16 = new global::System.Windows.Forms.Label();
            this.groupBox10 = new global::System.Windows.Forms.GroupBox();
            this.button18 = new global::System.Windows.Forms.Button();
            this.label13 = new global::System.Windows.Forms.Label();
            this.button19 = new global::System.Windows.Forms.Button();
            this.button20 = new global::System.Windows.Forms.Button();
            this.label14 = new global::System.Windows.Forms.Label();
            this.groupBox12 = new global::System.Windows.Forms.GroupBox();
            this.button24 = new global::System.Windows.Forms.Button();
            this.label17 = new global::System.Windows.Forms.Label();
            this.button25 = new global::System.Windows.Forms.Button();
            this.button26 = new global::System.Windows.Forms.Button();
            this.label18 = new global::System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posnWidth)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posWidth)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new global::System.Drawing.Point(10, 46);
            this.groupBox1.Name = Resources2.j();
            this.groupBox1.Size = new global::System.Drawing.Size(757, 213);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Resources2.Bd();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button10);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.button8);
            this.groupBox5.Controls.Add(this.button9);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Location = new global::System.Drawing.Point(498, 19);
            this.groupBox5.Name = Resources2.BE();
            this.groupBox5.Size = new global::System.Drawing.Size(254, 97);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = Resources2.Be();
            // 
            // button10
            // 
            this.button10.Location = new global::System.Drawing.Point(225, 47);
            this.button10.Name = Resources2.BF();
            this.button10.Size = new global::System.Drawing.Size(20, 20);
            this.button10.TabIndex = 11;
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new global::System.EventHandler(this.Button10Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new global::System.Drawing.Point(8, 49);
            this.label7.Name = Resources2.Bf();
            this.label7.Size = new global::System.Drawing.Size(55, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = Resources2.BG();
            // 
            // button8
            // 
            this.button8.Location = new global::System.Drawing.Point(142, 21);
            this.button8.Name = Resources2.Bg();
            this.button8.Size = new global::System.Drawing.Size(76, 20);
            this.button8.TabIndex = 9;
            this.button8.Text = Resources2.BH();
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new global::System.EventHandler(this.Button8Click);
            // 
            // button9
            // 
            this.button9.Location = new global::System.Drawing.Point(225, 21);
            this.button9.Name = Resources2.Bh();
            this.button9.Size = new global::System.Drawing.Size(20, 20);
            this.button9.TabIndex = 4;
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new global::System.EventHandler(this.Button9Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new global::System.Drawing.Point(6, 23);
            this.label6.Name = Resources2.BI();
            this.label6.Size = new global::System.Drawing.Size(65, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = Resources2.Bi();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new global::System.Drawing.Point(6, 19);
            this.groupBox2.Name = Resources2.L();
            this.groupBox2.Size = new global::System.Drawing.Size(486, 184);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = Resources2.BJ();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button11);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.posnWidth);
            this.groupBox4.Location = new global::System.Drawing.Point(268, 20);
            this.groupBox4.Name = Resources2.Bj();
            this.groupBox4.Size = new global::System.Drawing.Size(202, 158);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = Resources2.BK();
            // 
            // button11
            // 
            this.button11.Location = new global::System.Drawing.Point(175, 123);
            this.button11.Name = Resources2.Bk();
            this.button11.Size = new global::System.Drawing.Size(20, 20);
            this.button11.TabIndex = 13;
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new global::System.EventHandler(this.Button11Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new global::System.Drawing.Point(5, 123);
            this.label8.Name = Resources2.BL();
            this.label8.Size = new global::System.Drawing.Size(55, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = Resources2.BG();
            this.label8.Click += new global::System.EventHandler(this.Label8Click);
            // 
            // button6
            // 
            this.button6.Location = new global::System.Drawing.Point(93, 47);
            this.button6.Name = Resources2.Bl();
            this.button6.Size = new global::System.Drawing.Size(76, 20);
            this.button6.TabIndex = 8;
            this.button6.Text = Resources2.BH();
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new global::System.EventHandler(this.Button6Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(6, 74);
            this.label5.Name = Resources2.BM();
            this.label5.Size = new global::System.Drawing.Size(113, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = Resources2.Bm();
            // 
            // button2
            // 
            this.button2.Location = new global::System.Drawing.Point(175, 46);
            this.button2.Name = Resources2.g();
            this.button2.Size = new global::System.Drawing.Size(20, 20);
            this.button2.TabIndex = 6;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new global::System.EventHandler(this.Button2Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(6, 47);
            this.label4.Name = Resources2.BN();
            this.label4.Size = new global::System.Drawing.Size(65, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = Resources2.Bi();
            this.label4.Click += new global::System.EventHandler(this.Label4Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(5, 20);
            this.label1.Name = Resources2.N();
            this.label1.Size = new global::System.Drawing.Size(35, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = Resources2.Bn();
            // 
            // posnWidth
            // 
            this.posnWidth.Location = new global::System.Drawing.Point(146, 17);
            this.posnWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.posnWidth.Name = Resources2.BO();
            this.posnWidth.Size = new global::System.Drawing.Size(49, 20);
            this.posnWidth.TabIndex = 3;
            this.posnWidth.Value = new decimal(new int[] {
            81,
            0,
            0,
            0});
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button7);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.posWidth);
            this.groupBox3.Location = new global::System.Drawing.Point(8, 20);
            this.groupBox3.Name = Resources2.Bo();
            this.groupBox3.Size = new global::System.Drawing.Size(254, 125);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = Resources2.Bi();
            // 
            // button7
            // 
            this.button7.Location = new global::System.Drawing.Point(142, 44);
            this.button7.Name = Resources2.BP();
            this.button7.Size = new global::System.Drawing.Size(76, 20);
            this.button7.TabIndex = 9;
            this.button7.Text = Resources2.BH();
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new global::System.EventHandler(this.Button7Click);
            // 
            // button1
            // 
            this.button1.Location = new global::System.Drawing.Point(224, 44);
            this.button1.Name = Resources2.f();
            this.button1.Size = new global::System.Drawing.Size(20, 20);
            this.button1.TabIndex = 4;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new global::System.EventHandler(this.Button1Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(6, 46);
            this.label3.Name = Resources2.p();
            this.label3.Size = new global::System.Drawing.Size(65, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = Resources2.Bi();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(8, 20);
            this.label2.Name = Resources2.O();
            this.label2.Size = new global::System.Drawing.Size(35, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = Resources2.Bn();
            this.label2.Click += new global::System.EventHandler(this.Label2Click);
            // 
            // posWidth
            // 
            this.posWidth.Location = new global::System.Drawing.Point(175, 17);
            this.posWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.posWidth.Name = Resources2.Bp();
            this.posWidth.Size = new global::System.Drawing.Size(66, 20);
            this.posWidth.TabIndex = 1;
            this.posWidth.Value = new decimal(new int[] {
            71,
            0,
            0,
            0});
            this.posWidth.ValueChanged += new global::System.EventHandler(this.PosWidthValueChanged);
            // 
            // button4
            // 
            this.button4.Location = new global::System.Drawing.Point(314, 12);
            this.button4.Name = Resources2.i();
            this.button4.Size = new global::System.Drawing.Size(65, 21);
            this.button4.TabIndex = 17;
            this.button4.Text = Resources2.BQ();
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new global::System.EventHandler(this.Button4Click);
            // 
            // button3
            // 
            this.button3.Location = new global::System.Drawing.Point(648, 12);
            this.button3.Name = Resources2.h();
            this.button3.Size = new global::System.Drawing.Size(136, 20);
            this.button3.TabIndex = 16;
            this.button3.Text = Resources2.Bq();
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new global::System.EventHandler(this.Button3Click);
            // 
            // textBoxCampionato
            // 
            this.textBoxCampionato.Location = new global::System.Drawing.Point(415, 12);
            this.textBoxCampionato.Name = Resources2.BR();
            this.textBoxCampionato.Size = new global::System.Drawing.Size(227, 20);
            this.textBoxCampionato.TabIndex = 15;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new global::System.Drawing.Point(10, 12);
            this.comboBox1.Name = Resources2.Br();
            this.comboBox1.Size = new global::System.Drawing.Size(298, 21);
            this.comboBox1.TabIndex = 14;
            this.comboBox1.SelectedIndexChanged += new global::System.EventHandler(this.ComboBox1SelectedIndexChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new global::System.Drawing.Point(290, 175);
            this.textBox1.Name = Resources2.F();
            this.textBox1.Size = new global::System.Drawing.Size(189, 20);
            this.textBox1.TabIndex = 18;
            // 
            // button5
            // 
            this.button5.Location = new global::System.Drawing.Point(842, 6);
            this.button5.Name = Resources2.l();
            this.button5.Size = new global::System.Drawing.Size(121, 32);
            this.button5.TabIndex = 19;
            this.button5.Text = Resources2.BS();
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new global::System.EventHandler(this.Button5Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = global::System.Drawing.SystemColors.ButtonFace;
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Location = new global::System.Drawing.Point(12, 274);
            this.groupBox6.Name = Resources2.Bs();
            this.groupBox6.Size = new global::System.Drawing.Size(434, 132);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = Resources2.BT();
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button15);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.button16);
            this.groupBox8.Controls.Add(this.button17);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Location = new global::System.Drawing.Point(221, 19);
            this.groupBox8.Name = Resources2.Bt();
            this.groupBox8.Size = new global::System.Drawing.Size(201, 97);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = Resources2.BU();
            // 
            // button15
            // 
            this.button15.Location = new global::System.Drawing.Point(169, 47);
            this.button15.Name = Resources2.Bu();
            this.button15.Size = new global::System.Drawing.Size(20, 20);
            this.button15.TabIndex = 11;
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new global::System.EventHandler(this.Button15Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new global::System.Drawing.Point(8, 49);
            this.label11.Name = Resources2.BV();
            this.label11.Size = new global::System.Drawing.Size(55, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = Resources2.BG();
            // 
            // button16
            // 
            this.button16.Location = new global::System.Drawing.Point(86, 21);
            this.button16.Name = Resources2.Bv();
            this.button16.Size = new global::System.Drawing.Size(76, 20);
            this.button16.TabIndex = 9;
            this.button16.Text = Resources2.BH();
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new global::System.EventHandler(this.Button16Click);
            // 
            // button17
            // 
            this.button17.Location = new global::System.Drawing.Point(169, 21);
            this.button17.Name = Resources2.BW();
            this.button17.Size = new global::System.Drawing.Size(20, 20);
            this.button17.TabIndex = 4;
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new global::System.EventHandler(this.Button17Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new global::System.Drawing.Point(6, 23);
            this.label12.Name = Resources2.Bw();
            this.label12.Size = new global::System.Drawing.Size(65, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = Resources2.Bi();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button12);
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.button13);
            this.groupBox7.Controls.Add(this.button14);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new global::System.Drawing.Point(6, 19);
            this.groupBox7.Name = Resources2.BX();
            this.groupBox7.Size = new global::System.Drawing.Size(202, 97);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = Resources2.Bx();
            // 
            // button12
            // 
            this.button12.Location = new global::System.Drawing.Point(169, 47);
            this.button12.Name = Resources2.BY();
            this.button12.Size = new global::System.Drawing.Size(20, 20);
            this.button12.TabIndex = 11;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new global::System.EventHandler(this.Button12Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new global::System.Drawing.Point(8, 49);
            this.label9.Name = Resources2.By();
            this.label9.Size = new global::System.Drawing.Size(55, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = Resources2.BG();
            // 
            // button13
            // 
            this.button13.Location = new global::System.Drawing.Point(86, 21);
            this.button13.Name = Resources2.BZ();
            this.button13.Size = new global::System.Drawing.Size(76, 20);
            this.button13.TabIndex = 9;
            this.button13.Text = Resources2.BH();
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new global::System.EventHandler(this.Button13Click);
            // 
            // button14
            // 
            this.button14.Location = new global::System.Drawing.Point(169, 21);
            this.button14.Name = Resources2.Bz();
            this.button14.Size = new global::System.Drawing.Size(20, 20);
            this.button14.TabIndex = 4;
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new global::System.EventHandler(this.Button14Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new global::System.Drawing.Point(6, 23);
            this.label10.Name = Resources2.bA();
            this.label10.Size = new global::System.Drawing.Size(65, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = Resources2.Bi();
            // 
            // groupBox9
            // 
            this.groupBox9.BackColor = global::System.Drawing.SystemColors.ButtonFace;
            this.groupBox9.Controls.Add(this.groupBox12);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Location = new global::System.Drawing.Point(458, 274);
            this.groupBox9.Name = Resources2.ba();
            this.groupBox9.Size = new global::System.Drawing.Size(430, 234);
            this.groupBox9.TabIndex = 21;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = Resources2.bB();
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.button21);
            this.groupBox11.Controls.Add(this.label15);
            this.groupBox11.Controls.Add(this.button22);
            this.groupBox11.Controls.Add(this.button23);
            this.groupBox11.Controls.Add(this.label16);
            this.groupBox11.Location = new global::System.Drawing.Point(6, 19);
            this.groupBox11.Name = Resources2.bb();
            this.groupBox11.Size = new global::System.Drawing.Size(202, 97);
            this.groupBox11.TabIndex = 11;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = Resources2.bC();
            // 
            // button21
            // 
            this.button21.Location = new global::System.Drawing.Point(169, 47);
            this.button21.Name = Resources2.bc();
            this.button21.Size = new global::System.Drawing.Size(20, 20);
            this.button21.TabIndex = 11;
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new global::System.EventHandler(this.Button21Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new global::System.Drawing.Point(8, 49);
            this.label15.Name = Resources2.bD();
            this.label15.Size = new global::System.Drawing.Size(55, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = Resources2.BG();
            // 
            // button22
            // 
            this.button22.Location = new global::System.Drawing.Point(86, 21);
            this.button22.Name = Resources2.bd();
            this.button22.Size = new global::System.Drawing.Size(76, 20);
            this.button22.TabIndex = 9;
            this.button22.Text = Resources2.BH();
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new global::System.EventHandler(this.Button22Click);
            // 
            // button23
            // 
            this.button23.Location = new global::System.Drawing.Point(169, 21);
            this.button23.Name = Resources2.bE();
            this.button23.Size = new global::System.Drawing.Size(20, 20);
            this.button23.TabIndex = 4;
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new global::System.EventHandler(this.Button23Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new global::System.Drawing.Point(6, 23);
            this.label16.Name = Resources2.be();
            this.label16.Size = new global::System.Drawing.Size(65, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = Resources2.Bi();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.button18);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.button19);
            this.groupBox10.Controls.Add(this.button20);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Location = new global::System.Drawing.Point(214, 19);
            this.groupBox10.Name = Resources2.bF();
            this.groupBox10.Size = new global::System.Drawing.Size(202, 97);
            this.groupBox10.TabIndex = 12;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = Resources2.bf();
            // 
            // button18
            // 
            this.button18.Location = new global::System.Drawing.Point(169, 47);
            this.button18.Name = Resources2.bG();
            this.button18.Size = new global::System.Drawing.Size(20, 20);
            this.button18.TabIndex = 11;
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new global::System.EventHandler(this.Button18Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new global::System.Drawing.Point(8, 49);
            this.label13.Name = Resources2.bg();
            this.label13.Size = new global::System.Drawing.Size(55, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = Resources2.BG();
            // 
            // button19
            // 
            this.button19.Location = new global::System.Drawing.Point(86, 21);
            this.button19.Name = Resources2.bH();
            this.button19.Size = new global::System.Drawing.Size(76, 20);
            this.button19.TabIndex = 9;
            this.button19.Text = Resources2.BH();
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new global::System.EventHandler(this.Button19Click);
            // 
            // button20
            // 
            this.button20.Location = new global::System.Drawing.Point(169, 21);
            this.button20.Name = Resources2.bh();
            this.button20.Size = new global::System.Drawing.Size(20, 20);
            this.button20.TabIndex = 4;
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new global::System.EventHandler(this.Button20Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new global::System.Drawing.Point(6, 23);
            this.label14.Name = Resources2.bI();
            this.label14.Size = new global::System.Drawing.Size(65, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = Resources2.Bi();
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.button24);
            this.groupBox12.Controls.Add(this.label17);
            this.groupBox12.Controls.Add(this.button25);
            this.groupBox12.Controls.Add(this.button26);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Location = new global::System.Drawing.Point(6, 125);
            this.groupBox12.Name = Resources2.bi();
            this.groupBox12.Size = new global::System.Drawing.Size(202, 97);
            this.groupBox12.TabIndex = 13;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = Resources2.bJ();
            // 
            // button24
            // 
            this.button24.Location = new global::System.Drawing.Point(169, 47);
            this.button24.Name = Resources2.bj();
            this.button24.Size = new global::System.Drawing.Size(20, 20);
            this.button24.TabIndex = 11;
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new global::System.EventHandler(this.Button24Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new global::System.Drawing.Point(8, 49);
            this.label17.Name = Resources2.bK();
            this.label17.Size = new global::System.Drawing.Size(55, 13);
            this.label17.TabIndex = 10;
            this.label17.Text = Resources2.BG();
            // 
            // button25
            // 
            this.button25.Location = new global::System.Drawing.Point(86, 21);
            this.button25.Name = Resources2.bk();
            this.button25.Size = new global::System.Drawing.Size(76, 20);
            this.button25.TabIndex = 9;
            this.button25.Text = Resources2.BH();
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Click += new global::System.EventHandler(this.Button25Click);
            // 
            // button26
            // 
            this.button26.Location = new global::System.Drawing.Point(169, 21);
            this.button26.Name = Resources2.bL();
            this.button26.Size = new global::System.Drawing.Size(20, 20);
            this.button26.TabIndex = 4;
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Click += new global::System.EventHandler(this.Button26Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new global::System.Drawing.Point(6, 23);
            this.label18.Name = Resources2.bl();
            this.label18.Size = new global::System.Drawing.Size(65, 13);
            this.label18.TabIndex = 3;
            this.label18.Text = Resources2.Bi();
            // 
            // FinestraDesign
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new global::System.Drawing.Size(975, 590);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBoxCampionato);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.groupBox1);
            this.MinimizeBox = false;
            this.Name = Resources2.bM();
            this.ShowIcon = false;
            this.Text = Resources2.bm();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posnWidth)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posWidth)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
