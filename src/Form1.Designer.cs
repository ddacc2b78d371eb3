namespace soutez_101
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.PictureBox();
            this.nacistBtn = new System.Windows.Forms.Button();
            this.hodnota = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.smazatBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pomocnaLbl = new System.Windows.Forms.Label();
            this.pomocnaNum = new System.Windows.Forms.NumericUpDown();
            this.pridatPomocneBtn = new System.Windows.Forms.Button();
            this.odebratPomocneBtn = new System.Windows.Forms.Button();
            this.hintBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.vyresenaLbl = new System.Windows.Forms.Label();
            this.undoBtn = new System.Windows.Forms.Button();
            this.redoBtn = new System.Windows.Forms.Button();
            this.vyresBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hodnota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomocnaNum)).BeginInit();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.Location = new System.Drawing.Point(13, 13);
            this.canvas.Name = "canvas";
            this.canvas.Size = new System.Drawing.Size(700, 700);
            this.canvas.TabIndex = 0;
            this.canvas.TabStop = false;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            this.canvas.MouseClick += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseClick);
            // 
            // nacistBtn
            // 
            this.nacistBtn.Location = new System.Drawing.Point(720, 13);
            this.nacistBtn.Name = "nacistBtn";
            this.nacistBtn.Size = new System.Drawing.Size(204, 80);
            this.nacistBtn.TabIndex = 1;
            this.nacistBtn.Text = "Načíst ze souboru";
            this.nacistBtn.UseVisualStyleBackColor = true;
            this.nacistBtn.Click += new System.EventHandler(this.nacistBtn_Click);
            // 
            // hodnota
            // 
            this.hodnota.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hodnota.Location = new System.Drawing.Point(783, 115);
            this.hodnota.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.hodnota.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hodnota.Name = "hodnota";
            this.hodnota.Size = new System.Drawing.Size(141, 34);
            this.hodnota.TabIndex = 2;
            this.hodnota.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hodnota.ValueChanged += new System.EventHandler(this.hodnota_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label1.Location = new System.Drawing.Point(720, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 25);
            this.label1.TabIndex = 3;
            this.label1.Text = "Pole:";
            // 
            // smazatBtn
            // 
            this.smazatBtn.Location = new System.Drawing.Point(930, 115);
            this.smazatBtn.Name = "smazatBtn";
            this.smazatBtn.Size = new System.Drawing.Size(172, 34);
            this.smazatBtn.TabIndex = 4;
            this.smazatBtn.Text = "Smazat pole";
            this.smazatBtn.UseVisualStyleBackColor = true;
            this.smazatBtn.Click += new System.EventHandler(this.smazatBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label2.Location = new System.Drawing.Point(720, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(169, 25);
            this.label2.TabIndex = 6;
            this.label2.Text = "Pomocná číslíčka:";
            // 
            // pomocnaLbl
            // 
            this.pomocnaLbl.AutoSize = true;
            this.pomocnaLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pomocnaLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.pomocnaLbl.Location = new System.Drawing.Point(725, 208);
            this.pomocnaLbl.Name = "pomocnaLbl";
            this.pomocnaLbl.Size = new System.Drawing.Size(66, 25);
            this.pomocnaLbl.TabIndex = 7;
            this.pomocnaLbl.Text = "žádná";
            // 
            // pomocnaNum
            // 
            this.pomocnaNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.pomocnaNum.Location = new System.Drawing.Point(725, 255);
            this.pomocnaNum.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.pomocnaNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pomocnaNum.Name = "pomocnaNum";
            this.pomocnaNum.Size = new System.Drawing.Size(164, 34);
            this.pomocnaNum.TabIndex = 8;
            this.pomocnaNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pridatPomocneBtn
            // 
            this.pridatPomocneBtn.Location = new System.Drawing.Point(894, 255);
            this.pridatPomocneBtn.Name = "pridatPomocneBtn";
            this.pridatPomocneBtn.Size = new System.Drawing.Size(101, 34);
            this.pridatPomocneBtn.TabIndex = 9;
            this.pridatPomocneBtn.Text = "Přidat";
            this.pridatPomocneBtn.UseVisualStyleBackColor = true;
            this.pridatPomocneBtn.Click += new System.EventHandler(this.pridatPomocneBtn_Click);
            // 
            // odebratPomocneBtn
            // 
            this.odebratPomocneBtn.Location = new System.Drawing.Point(1001, 255);
            this.odebratPomocneBtn.Name = "odebratPomocneBtn";
            this.odebratPomocneBtn.Size = new System.Drawing.Size(101, 34);
            this.odebratPomocneBtn.TabIndex = 10;
            this.odebratPomocneBtn.Text = "Odebrat";
            this.odebratPomocneBtn.UseVisualStyleBackColor = true;
            this.odebratPomocneBtn.Click += new System.EventHandler(this.odebratPomocneBtn_Click);
            // 
            // hintBtn
            // 
            this.hintBtn.Location = new System.Drawing.Point(930, 13);
            this.hintBtn.Name = "hintBtn";
            this.hintBtn.Size = new System.Drawing.Size(172, 80);
            this.hintBtn.TabIndex = 11;
            this.hintBtn.Text = "Hint";
            this.hintBtn.UseVisualStyleBackColor = true;
            this.hintBtn.Click += new System.EventHandler(this.hintBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(725, 327);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 25);
            this.label3.TabIndex = 12;
            this.label3.Text = "Panel vyřešených číslic:";
            // 
            // vyresenaLbl
            // 
            this.vyresenaLbl.AutoSize = true;
            this.vyresenaLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.vyresenaLbl.ForeColor = System.Drawing.Color.OliveDrab;
            this.vyresenaLbl.Location = new System.Drawing.Point(725, 361);
            this.vyresenaLbl.Name = "vyresenaLbl";
            this.vyresenaLbl.Size = new System.Drawing.Size(0, 32);
            this.vyresenaLbl.TabIndex = 13;
            // 
            // undoBtn
            // 
            this.undoBtn.Location = new System.Drawing.Point(725, 429);
            this.undoBtn.Name = "undoBtn";
            this.undoBtn.Size = new System.Drawing.Size(182, 43);
            this.undoBtn.TabIndex = 14;
            this.undoBtn.Text = "Undo";
            this.undoBtn.UseVisualStyleBackColor = true;
            this.undoBtn.Click += new System.EventHandler(this.undoBtn_Click);
            // 
            // redoBtn
            // 
            this.redoBtn.Location = new System.Drawing.Point(930, 429);
            this.redoBtn.Name = "redoBtn";
            this.redoBtn.Size = new System.Drawing.Size(172, 43);
            this.redoBtn.TabIndex = 15;
            this.redoBtn.Text = "Redo";
            this.redoBtn.UseVisualStyleBackColor = true;
            this.redoBtn.Click += new System.EventHandler(this.redoBtn_Click);
            // 
            // vyresBtn
            // 
            this.vyresBtn.Location = new System.Drawing.Point(719, 649);
            this.vyresBtn.Name = "vyresBtn";
            this.vyresBtn.Size = new System.Drawing.Size(383, 62);
            this.vyresBtn.TabIndex = 16;
            this.vyresBtn.Text = "Vyřešit";
            this.vyresBtn.UseVisualStyleBackColor = true;
            this.vyresBtn.Click += new System.EventHandler(this.vyresBtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1114, 723);
            this.Controls.Add(this.vyresBtn);
            this.Controls.Add(this.redoBtn);
            this.Controls.Add(this.undoBtn);
            this.Controls.Add(this.vyresenaLbl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hintBtn);
            this.Controls.Add(this.odebratPomocneBtn);
            this.Controls.Add(this.pridatPomocneBtn);
            this.Controls.Add(this.pomocnaNum);
            this.Controls.Add(this.pomocnaLbl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.smazatBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hodnota);
            this.Controls.Add(this.nacistBtn);
            this.Controls.Add(this.canvas);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sudoku | Karel Dvorak";
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hodnota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomocnaNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.Button nacistBtn;
        private System.Windows.Forms.NumericUpDown hodnota;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button smazatBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label pomocnaLbl;
        private System.Windows.Forms.NumericUpDown pomocnaNum;
        private System.Windows.Forms.Button pridatPomocneBtn;
        private System.Windows.Forms.Button odebratPomocneBtn;
        private System.Windows.Forms.Button hintBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label vyresenaLbl;
        private System.Windows.Forms.Button undoBtn;
        private System.Windows.Forms.Button redoBtn;
        private System.Windows.Forms.Button vyresBtn;
    }
}
