namespace T_310_Schlüssel
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.t310key = new System.Windows.Forms.PictureBox();
            this.t310heft = new System.Windows.Forms.PictureBox();
            this.pB_Kenngruppe = new System.Windows.Forms.PictureBox();
            this.l_kenngruppe = new System.Windows.Forms.Label();
            this.rB_fortlaufend = new System.Windows.Forms.RadioButton();
            this.rB_zufall = new System.Windows.Forms.RadioButton();
            this.bt_Start = new System.Windows.Forms.Button();
            this.bt_first = new System.Windows.Forms.Button();
            this.bt_minus1 = new System.Windows.Forms.Button();
            this.bt_plus1 = new System.Windows.Forms.Button();
            this.bt_last = new System.Windows.Forms.Button();
            this.l_karteno = new System.Windows.Forms.Label();
            this.l_KartenNummer = new System.Windows.Forms.Label();
            this.bt_next = new System.Windows.Forms.Button();
            this.bt_next100 = new System.Windows.Forms.Button();
            this.bt_next_tausend = new System.Windows.Forms.Button();
            this.l_initialtext = new System.Windows.Forms.Label();
            this.bt_init = new System.Windows.Forms.Button();
            this.bt_init1 = new System.Windows.Forms.Button();
            this.pB_Progress = new System.Windows.Forms.ProgressBar();
            this.bt_plus10 = new System.Windows.Forms.Button();
            this.gB1 = new System.Windows.Forms.GroupBox();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            ((System.ComponentModel.ISupportInitialize)(this.t310key)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t310heft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Kenngruppe)).BeginInit();
            this.gB1.SuspendLayout();
            this.SuspendLayout();
            // 
            // t310key
            // 
            this.t310key.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("t310key.BackgroundImage")));
            this.t310key.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.t310key.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t310key.Enabled = false;
            this.t310key.ErrorImage = null;
            this.t310key.Image = ((System.Drawing.Image)(resources.GetObject("t310key.Image")));
            this.t310key.Location = new System.Drawing.Point(12, 229);
            this.t310key.Name = "t310key";
            this.t310key.Size = new System.Drawing.Size(1114, 491);
            this.t310key.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.t310key.TabIndex = 0;
            this.t310key.TabStop = false;
            this.t310key.Visible = false;
            // 
            // t310heft
            // 
            this.t310heft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("t310heft.BackgroundImage")));
            this.t310heft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.t310heft.ErrorImage = null;
            this.t310heft.Location = new System.Drawing.Point(12, 229);
            this.t310heft.Name = "t310heft";
            this.t310heft.Size = new System.Drawing.Size(1114, 491);
            this.t310heft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.t310heft.TabIndex = 1;
            this.t310heft.TabStop = false;
            this.t310heft.WaitOnLoad = true;
            this.t310heft.Click += new System.EventHandler(this.t310heft_Click);
            // 
            // pB_Kenngruppe
            // 
            this.pB_Kenngruppe.BackColor = System.Drawing.Color.White;
            this.pB_Kenngruppe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pB_Kenngruppe.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pB_Kenngruppe.ErrorImage = null;
            this.pB_Kenngruppe.Location = new System.Drawing.Point(528, 35);
            this.pB_Kenngruppe.Name = "pB_Kenngruppe";
            this.pB_Kenngruppe.Size = new System.Drawing.Size(520, 188);
            this.pB_Kenngruppe.TabIndex = 3;
            this.pB_Kenngruppe.TabStop = false;
            this.pB_Kenngruppe.WaitOnLoad = true;
            // 
            // l_kenngruppe
            // 
            this.l_kenngruppe.AutoSize = true;
            this.l_kenngruppe.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.l_kenngruppe.Location = new System.Drawing.Point(525, 19);
            this.l_kenngruppe.Name = "l_kenngruppe";
            this.l_kenngruppe.Size = new System.Drawing.Size(68, 13);
            this.l_kenngruppe.TabIndex = 4;
            this.l_kenngruppe.Text = "Kenngruppe:";
            // 
            // rB_fortlaufend
            // 
            this.rB_fortlaufend.AutoSize = true;
            this.rB_fortlaufend.Location = new System.Drawing.Point(15, 70);
            this.rB_fortlaufend.Name = "rB_fortlaufend";
            this.rB_fortlaufend.Size = new System.Drawing.Size(78, 17);
            this.rB_fortlaufend.TabIndex = 0;
            this.rB_fortlaufend.Text = "Fortlaufend";
            this.rB_fortlaufend.UseMnemonic = false;
            this.rB_fortlaufend.UseVisualStyleBackColor = true;
            this.rB_fortlaufend.CheckedChanged += new System.EventHandler(this.rB_fortlaufend_CheckedChanged);
            // 
            // rB_zufall
            // 
            this.rB_zufall.AutoSize = true;
            this.rB_zufall.Checked = true;
            this.rB_zufall.Location = new System.Drawing.Point(15, 36);
            this.rB_zufall.Name = "rB_zufall";
            this.rB_zufall.Size = new System.Drawing.Size(59, 17);
            this.rB_zufall.TabIndex = 1;
            this.rB_zufall.TabStop = true;
            this.rB_zufall.Text = "Zufällig";
            this.rB_zufall.UseMnemonic = false;
            this.rB_zufall.UseVisualStyleBackColor = true;
            this.rB_zufall.CheckedChanged += new System.EventHandler(this.rB_zufall_CheckedChanged);
            // 
            // bt_Start
            // 
            this.bt_Start.Enabled = false;
            this.bt_Start.Location = new System.Drawing.Point(291, 33);
            this.bt_Start.Name = "bt_Start";
            this.bt_Start.Size = new System.Drawing.Size(80, 23);
            this.bt_Start.TabIndex = 2;
            this.bt_Start.Text = "Start";
            this.bt_Start.UseMnemonic = false;
            this.bt_Start.UseVisualStyleBackColor = true;
            this.bt_Start.Click += new System.EventHandler(this.bt_Start_Click);
            // 
            // bt_first
            // 
            this.bt_first.Enabled = false;
            this.bt_first.Location = new System.Drawing.Point(139, 33);
            this.bt_first.Name = "bt_first";
            this.bt_first.Size = new System.Drawing.Size(32, 23);
            this.bt_first.TabIndex = 10;
            this.bt_first.Text = "|<";
            this.bt_first.UseMnemonic = false;
            this.bt_first.UseVisualStyleBackColor = true;
            this.bt_first.Click += new System.EventHandler(this.bt_first_Click);
            // 
            // bt_minus1
            // 
            this.bt_minus1.Enabled = false;
            this.bt_minus1.Location = new System.Drawing.Point(177, 33);
            this.bt_minus1.Name = "bt_minus1";
            this.bt_minus1.Size = new System.Drawing.Size(32, 23);
            this.bt_minus1.TabIndex = 11;
            this.bt_minus1.Text = "<";
            this.bt_minus1.UseMnemonic = false;
            this.bt_minus1.UseVisualStyleBackColor = true;
            this.bt_minus1.Click += new System.EventHandler(this.bt_minus1_Click);
            // 
            // bt_plus1
            // 
            this.bt_plus1.Enabled = false;
            this.bt_plus1.Location = new System.Drawing.Point(215, 33);
            this.bt_plus1.Name = "bt_plus1";
            this.bt_plus1.Size = new System.Drawing.Size(32, 23);
            this.bt_plus1.TabIndex = 12;
            this.bt_plus1.Text = ">";
            this.bt_plus1.UseMnemonic = false;
            this.bt_plus1.UseVisualStyleBackColor = true;
            this.bt_plus1.Click += new System.EventHandler(this.bt_plus1_Click);
            // 
            // bt_last
            // 
            this.bt_last.Enabled = false;
            this.bt_last.Location = new System.Drawing.Point(253, 33);
            this.bt_last.Name = "bt_last";
            this.bt_last.Size = new System.Drawing.Size(32, 23);
            this.bt_last.TabIndex = 13;
            this.bt_last.Text = ">|";
            this.bt_last.UseMnemonic = false;
            this.bt_last.UseVisualStyleBackColor = true;
            this.bt_last.Click += new System.EventHandler(this.bt_last_Click);
            // 
            // l_karteno
            // 
            this.l_karteno.AutoSize = true;
            this.l_karteno.Location = new System.Drawing.Point(137, 13);
            this.l_karteno.Name = "l_karteno";
            this.l_karteno.Size = new System.Drawing.Size(55, 13);
            this.l_karteno.TabIndex = 14;
            this.l_karteno.Text = "Karte No: ";
            // 
            // l_KartenNummer
            // 
            this.l_KartenNummer.AutoSize = true;
            this.l_KartenNummer.Location = new System.Drawing.Point(198, 13);
            this.l_KartenNummer.Name = "l_KartenNummer";
            this.l_KartenNummer.Size = new System.Drawing.Size(19, 13);
            this.l_KartenNummer.TabIndex = 15;
            this.l_KartenNummer.Text = "01";
            // 
            // bt_next
            // 
            this.bt_next.Enabled = false;
            this.bt_next.Location = new System.Drawing.Point(137, 67);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(32, 23);
            this.bt_next.TabIndex = 16;
            this.bt_next.Text = "+1";
            this.bt_next.UseVisualStyleBackColor = false;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // bt_next100
            // 
            this.bt_next100.Enabled = false;
            this.bt_next100.Location = new System.Drawing.Point(215, 67);
            this.bt_next100.Name = "bt_next100";
            this.bt_next100.Size = new System.Drawing.Size(43, 23);
            this.bt_next100.TabIndex = 17;
            this.bt_next100.Text = "+100";
            this.bt_next100.UseVisualStyleBackColor = false;
            this.bt_next100.Click += new System.EventHandler(this.bt_next100_Click);
            // 
            // bt_next_tausend
            // 
            this.bt_next_tausend.Enabled = false;
            this.bt_next_tausend.Location = new System.Drawing.Point(264, 67);
            this.bt_next_tausend.Name = "bt_next_tausend";
            this.bt_next_tausend.Size = new System.Drawing.Size(49, 23);
            this.bt_next_tausend.TabIndex = 18;
            this.bt_next_tausend.Text = "+1000";
            this.bt_next_tausend.UseVisualStyleBackColor = false;
            this.bt_next_tausend.Click += new System.EventHandler(this.bt_next_tausend_Click);
            // 
            // l_initialtext
            // 
            this.l_initialtext.AutoSize = true;
            this.l_initialtext.Location = new System.Drawing.Point(134, 104);
            this.l_initialtext.Name = "l_initialtext";
            this.l_initialtext.Size = new System.Drawing.Size(49, 13);
            this.l_initialtext.TabIndex = 20;
            this.l_initialtext.Text = "Initalwert";
            this.l_initialtext.UseMnemonic = false;
            // 
            // bt_init
            // 
            this.bt_init.Enabled = false;
            this.bt_init.Location = new System.Drawing.Point(208, 128);
            this.bt_init.Name = "bt_init";
            this.bt_init.Size = new System.Drawing.Size(65, 23);
            this.bt_init.TabIndex = 21;
            this.bt_init.Text = "Zufall";
            this.bt_init.UseVisualStyleBackColor = false;
            this.bt_init.Click += new System.EventHandler(this.bt_init_Click);
            // 
            // bt_init1
            // 
            this.bt_init1.Enabled = false;
            this.bt_init1.Location = new System.Drawing.Point(137, 128);
            this.bt_init1.Name = "bt_init1";
            this.bt_init1.Size = new System.Drawing.Size(59, 23);
            this.bt_init1.TabIndex = 22;
            this.bt_init1.Text = "1";
            this.bt_init1.UseVisualStyleBackColor = false;
            this.bt_init1.Click += new System.EventHandler(this.bt_init1_Click_1);
            // 
            // pB_Progress
            // 
            this.pB_Progress.Location = new System.Drawing.Point(6, 166);
            this.pB_Progress.Name = "pB_Progress";
            this.pB_Progress.Size = new System.Drawing.Size(474, 23);
            this.pB_Progress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pB_Progress.TabIndex = 5;
            // 
            // bt_plus10
            // 
            this.bt_plus10.Enabled = false;
            this.bt_plus10.Location = new System.Drawing.Point(175, 67);
            this.bt_plus10.Name = "bt_plus10";
            this.bt_plus10.Size = new System.Drawing.Size(34, 23);
            this.bt_plus10.TabIndex = 23;
            this.bt_plus10.Text = "+10";
            this.bt_plus10.UseVisualStyleBackColor = false;
            this.bt_plus10.Click += new System.EventHandler(this.bt_plus10_Click);
            // 
            // gB1
            // 
            this.gB1.Controls.Add(this.bt_plus10);
            this.gB1.Controls.Add(this.pB_Progress);
            this.gB1.Controls.Add(this.bt_init1);
            this.gB1.Controls.Add(this.bt_init);
            this.gB1.Controls.Add(this.l_initialtext);
            this.gB1.Controls.Add(this.bt_next_tausend);
            this.gB1.Controls.Add(this.bt_next100);
            this.gB1.Controls.Add(this.bt_next);
            this.gB1.Controls.Add(this.l_KartenNummer);
            this.gB1.Controls.Add(this.l_karteno);
            this.gB1.Controls.Add(this.bt_last);
            this.gB1.Controls.Add(this.bt_plus1);
            this.gB1.Controls.Add(this.bt_minus1);
            this.gB1.Controls.Add(this.bt_first);
            this.gB1.Controls.Add(this.bt_Start);
            this.gB1.Controls.Add(this.rB_zufall);
            this.gB1.Controls.Add(this.rB_fortlaufend);
            this.gB1.Location = new System.Drawing.Point(12, 19);
            this.gB1.Name = "gB1";
            this.gB1.Size = new System.Drawing.Size(486, 195);
            this.gB1.TabIndex = 2;
            this.gB1.TabStop = false;
            this.gB1.Text = "Modus der Schlüsselerzeugung";
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 732);
            this.Controls.Add(this.l_kenngruppe);
            this.Controls.Add(this.pB_Kenngruppe);
            this.Controls.Add(this.gB1);
            this.Controls.Add(this.t310key);
            this.Controls.Add(this.t310heft);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "T-310 Schlüsselgenerator";
            ((System.ComponentModel.ISupportInitialize)(this.t310key)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t310heft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Kenngruppe)).EndInit();
            this.gB1.ResumeLayout(false);
            this.gB1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox t310heft;
        private System.Windows.Forms.Label l_kenngruppe;
        private System.Windows.Forms.PictureBox t310key;
        public System.Windows.Forms.PictureBox pB_Kenngruppe;
        private System.Windows.Forms.RadioButton rB_fortlaufend;
        private System.Windows.Forms.RadioButton rB_zufall;
        private System.Windows.Forms.Button bt_Start;
        private System.Windows.Forms.Button bt_first;
        private System.Windows.Forms.Button bt_minus1;
        private System.Windows.Forms.Button bt_plus1;
        private System.Windows.Forms.Button bt_last;
        private System.Windows.Forms.Label l_karteno;
        private System.Windows.Forms.Label l_KartenNummer;
        private System.Windows.Forms.Button bt_next;
        private System.Windows.Forms.Button bt_next100;
        private System.Windows.Forms.Button bt_next_tausend;
        private System.Windows.Forms.Label l_initialtext;
        private System.Windows.Forms.Button bt_init;
        private System.Windows.Forms.Button bt_init1;
        private System.Windows.Forms.ProgressBar pB_Progress;
        private System.Windows.Forms.Button bt_plus10;
        private System.Windows.Forms.GroupBox gB1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
