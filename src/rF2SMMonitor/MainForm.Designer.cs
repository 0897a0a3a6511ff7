namespace rF2SMMonitor
{
    partial class MainForm
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelStato = new System.Windows.Forms.Label();
            this.comboClassi = new System.Windows.Forms.ComboBox();
            this.comboAuto = new System.Windows.Forms.ComboBox();
            this.checkMostraNome = new System.Windows.Forms.CheckBox();
            this.bottoneImpostazioni = new System.Windows.Forms.Button();
            this.bottoneColori = new System.Windows.Forms.Button();
            this.bottonePiloti = new System.Windows.Forms.Button();
            this.bottoneMessaggi = new System.Windows.Forms.Button();
            this.bottoneDesign = new System.Windows.Forms.Button();
            this.timerGioco = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelStato
            // 
            this.labelStato.AutoSize = true;
            this.labelStato.Location = new System.Drawing.Point(12, 12);
            this.labelStato.Name = "labelStato";
            this.labelStato.Size = new System.Drawing.Size(120, 13);
            this.labelStato.TabIndex = 0;
            this.labelStato.Text = "rFactor 2 non connesso";
            // 
            // comboClassi
            // 
            this.comboClassi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboClassi.Location = new System.Drawing.Point(12, 36);
            this.comboClassi.Name = "comboClassi";
            this.comboClassi.Size = new System.Drawing.Size(240, 21);
            this.comboClassi.TabIndex = 1;
            this.comboClassi.SelectionChangeCommitted += new System.EventHandler(this.ComboClassi_SelectionChangeCommitted);
            // 
            // comboAuto
            // 
            this.comboAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAuto.Location = new System.Drawing.Point(12, 63);
            this.comboAuto.Name = "comboAuto";
            this.comboAuto.Size = new System.Drawing.Size(240, 21);
            this.comboAuto.TabIndex = 2;
            this.comboAuto.SelectionChangeCommitted += new System.EventHandler(this.ComboAuto_SelectionChangeCommitted);
            // 
            // checkMostraNome
            // 
            this.checkMostraNome.AutoSize = true;
            this.checkMostraNome.Location = new System.Drawing.Point(12, 90);
            this.checkMostraNome.Name = "checkMostraNome";
            this.checkMostraNome.Size = new System.Drawing.Size(160, 17);
            this.checkMostraNome.TabIndex = 3;
            this.checkMostraNome.Text = "Mostra il team come nome";
            this.checkMostraNome.UseVisualStyleBackColor = true;
            this.checkMostraNome.CheckedChanged += new System.EventHandler(this.CheckMostraNome_CheckedChanged);
            // 
            // bottoneImpostazioni
            // 
            this.bottoneImpostazioni.Location = new System.Drawing.Point(270, 12);
            this.bottoneImpostazioni.Name = "bottoneImpostazioni";
            this.bottoneImpostazioni.Size = new System.Drawing.Size(150, 23);
            this.bottoneImpostazioni.TabIndex = 4;
            this.bottoneImpostazioni.Text = "Impostazioni";
            this.bottoneImpostazioni.UseVisualStyleBackColor = true;
            this.bottoneImpostazioni.Click += new System.EventHandler(this.BottoneImpostazioni_Click);
            // 
            // bottoneColori
            // 
            this.bottoneColori.Location = new System.Drawing.Point(270, 41);
            this.bottoneColori.Name = "bottoneColori";
            this.bottoneColori.Size = new System.Drawing.Size(150, 23);
            this.bottoneColori.TabIndex = 5;
            this.bottoneColori.Text = "Colori delle classi";
            this.bottoneColori.UseVisualStyleBackColor = true;
            this.bottoneColori.Click += new System.EventHandler(this.BottoneColori_Click);
            // 
            // bottonePiloti
            // 
            this.bottonePiloti.Location = new System.Drawing.Point(270, 70);
            this.bottonePiloti.Name = "bottonePiloti";
            this.bottonePiloti.Size = new System.Drawing.Size(150, 23);
            this.bottonePiloti.TabIndex = 6;
            this.bottonePiloti.Text = "Piloti endurance";
            this.bottonePiloti.UseVisualStyleBackColor = true;
            this.bottonePiloti.Click += new System.EventHandler(this.BottonePiloti_Click);
            // 
            // bottoneMessaggi
            // 
            this.bottoneMessaggi.Location = new System.Drawing.Point(270, 99);
            this.bottoneMessaggi.Name = "bottoneMessaggi";
            this.bottoneMessaggi.Size = new System.Drawing.Size(150, 23);
            this.bottoneMessaggi.TabIndex = 7;
            this.bottoneMessaggi.Text = "Messaggi direzione gara";
            this.bottoneMessaggi.UseVisualStyleBackColor = true;
            this.bottoneMessaggi.Click += new System.EventHandler(this.BottoneMessaggi_Click);
            // 
            // bottoneDesign
            // 
            this.bottoneDesign.Location = new System.Drawing.Point(270, 128);
            this.bottoneDesign.Name = "bottoneDesign";
            this.bottoneDesign.Size = new System.Drawing.Size(150, 23);
            this.bottoneDesign.TabIndex = 8;
            this.bottoneDesign.Text = "Temi";
            this.bottoneDesign.UseVisualStyleBackColor = true;
            this.bottoneDesign.Click += new System.EventHandler(this.BottoneDesign_Click);
            // 
            // timerGioco
            // 
            this.timerGioco.Interval = 100;
            this.timerGioco.Tick += new System.EventHandler(this.TimerGioco_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 164);
            this.Controls.Add(this.bottoneDesign);
            this.Controls.Add(this.bottoneMessaggi);
            this.Controls.Add(this.bottonePiloti);
            this.Controls.Add(this.bottoneColori);
            this.Controls.Add(this.bottoneImpostazioni);
            this.Controls.Add(this.checkMostraNome);
            this.Controls.Add(this.comboAuto);
            this.Controls.Add(this.comboClassi);
            this.Controls.Add(this.labelStato);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "rF2SMMonitor";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStato;
        private System.Windows.Forms.ComboBox comboClassi;
        private System.Windows.Forms.ComboBox comboAuto;
        private System.Windows.Forms.CheckBox checkMostraNome;
        private System.Windows.Forms.Button bottoneImpostazioni;
        private System.Windows.Forms.Button bottoneColori;
        private System.Windows.Forms.Button bottonePiloti;
        private System.Windows.Forms.Button bottoneMessaggi;
        private System.Windows.Forms.Button bottoneDesign;
        private System.Windows.Forms.Timer timerGioco;
    }
}
