namespace TellaTra
{
    partial class F_OgrPrac_Add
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_OgrPrac_Add));
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbUz = new gnCommonControls.gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbJedn = new gnCommonControls.gnTextBoxCtrl();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbKomorka = new gnCommonControls.gnTextBoxCtrl();
            this.tbLista = new gnCommonControls.gnTextBoxCtrl();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnJedn = new System.Windows.Forms.Button();
            this.btnKomorka = new System.Windows.Forms.Button();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(347, 259);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 11;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(15, 259);
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex = 9;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location = new System.Drawing.Point(389, 256);
            this.tbAktualizacja.Name = "tbAktualizacja";
            this.tbAktualizacja.ReadOnly = true;
            this.tbAktualizacja.Size = new System.Drawing.Size(200, 21);
            this.tbAktualizacja.TabIndex = 12;
            this.tbAktualizacja.TabStop = false;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.AutoSelectText = false;
            this.tbUzytkownik.BackColor = System.Drawing.SystemColors.Control;
            this.tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUzytkownik.Location = new System.Drawing.Point(95, 256);
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly = true;
            this.tbUzytkownik.Size = new System.Drawing.Size(242, 21);
            this.tbUzytkownik.TabIndex = 10;
            this.tbUzytkownik.TabStop = false;
            // 
            // tbUz
            // 
            this.tbUz.AutoSelectText = false;
            this.tbUz.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUz.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUz.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbUz.Location = new System.Drawing.Point(204, 124);
            this.tbUz.Name = "tbUz";
            this.tbUz.Size = new System.Drawing.Size(324, 23);
            this.tbUz.TabIndex = 2;
            this.tbUz.Validating += new System.ComponentModel.CancelEventHandler(this.tbUz_Validating);
            this.tbUz.Validated += new System.EventHandler(this.tbUz_Validated);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(22, 127);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(107, 15);
            this.lblID.TabIndex = 1;
            this.lblID.Text = "Login użytkownika";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(495, 62);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(495, 31);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 25);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbJedn
            // 
            this.tbJedn.AutoSelectText = false;
            this.tbJedn.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbJedn.FocusedForeColor = System.Drawing.Color.Black;
            this.tbJedn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbJedn.Location = new System.Drawing.Point(204, 151);
            this.tbJedn.Name = "tbJedn";
            this.tbJedn.Size = new System.Drawing.Size(324, 23);
            this.tbJedn.TabIndex = 4;
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // tbKomorka
            // 
            this.tbKomorka.AutoSelectText = false;
            this.tbKomorka.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbKomorka.FocusedForeColor = System.Drawing.Color.Black;
            this.tbKomorka.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbKomorka.Location = new System.Drawing.Point(204, 178);
            this.tbKomorka.Name = "tbKomorka";
            this.tbKomorka.Size = new System.Drawing.Size(324, 23);
            this.tbKomorka.TabIndex = 6;
            // 
            // tbLista
            // 
            this.tbLista.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbLista.AllowNegativeSign = false;
            this.tbLista.AutoSelectText = false;
            this.tbLista.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbLista.FocusedForeColor = System.Drawing.Color.Black;
            this.tbLista.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbLista.Location = new System.Drawing.Point(204, 207);
            this.tbLista.MaxLength = 10;
            this.tbLista.Name = "tbLista";
            this.tbLista.Size = new System.Drawing.Size(324, 23);
            this.tbLista.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 210);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Numer listy płac";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(61, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(362, 45);
            this.label2.TabIndex = 0;
            this.label2.Text = "Użytkownik (Login użytkownika) ma dostęp tylko do pracowników \r\nw wybranych jednostkach organizacyjcych, komórkach kosztów \r\nlub przypisanych do  list płac o podnym numerze\r\n";
            // 
            // btnJedn
            // 
            this.btnJedn.CausesValidation = false;
            this.btnJedn.FlatAppearance.BorderSize = 0;
            this.btnJedn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJedn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnJedn.Image = ((System.Drawing.Image)(resources.GetObject("btnJedn.Image")));
            this.btnJedn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnJedn.Location = new System.Drawing.Point(18, 150);
            this.btnJedn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnJedn.Name = "btnJedn";
            this.btnJedn.Size = new System.Drawing.Size(180, 23);
            this.btnJedn.TabIndex = 3;
            this.btnJedn.TabStop = false;
            this.btnJedn.Text = "Jednostka org. (maska)";
            this.btnJedn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnJedn.UseVisualStyleBackColor = true;
            this.btnJedn.Click += new System.EventHandler(this.btnJedn_Click);
            // 
            // btnKomorka
            // 
            this.btnKomorka.CausesValidation = false;
            this.btnKomorka.FlatAppearance.BorderSize = 0;
            this.btnKomorka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKomorka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnKomorka.Image = ((System.Drawing.Image)(resources.GetObject("btnKomorka.Image")));
            this.btnKomorka.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKomorka.Location = new System.Drawing.Point(18, 177);
            this.btnKomorka.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnKomorka.Name = "btnKomorka";
            this.btnKomorka.Size = new System.Drawing.Size(180, 23);
            this.btnKomorka.TabIndex = 5;
            this.btnKomorka.TabStop = false;
            this.btnKomorka.Text = "Komórka kosztów (maska)";
            this.btnKomorka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKomorka.UseVisualStyleBackColor = true;
            this.btnKomorka.Click += new System.EventHandler(this.btnKomorka_Click);
            // 
            // F_OgrPrac_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 299);
            this.Controls.Add(this.btnKomorka);
            this.Controls.Add(this.btnJedn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbLista);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbKomorka);
            this.Controls.Add(this.tbJedn);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbAktualizacja);
            this.Controls.Add(lblDataWprowadzenia);
            this.Controls.Add(this.tbUzytkownik);
            this.Controls.Add(lblWprowadzil);
            this.Controls.Add(this.tbUz);
            this.Controls.Add(this.lblID);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_OgrPrac_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ograniczenie dostępu do danych pracowników       dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_OgrPrac_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_OgrPrac_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbUz;
        private System.Windows.Forms.Label lblID;
        private gnCommonControls.gnTextBoxCtrl tbJedn;
        private System.Windows.Forms.ErrorProvider errorProv;
        private gnCommonControls.gnTextBoxCtrl tbKomorka;
        private gnCommonControls.gnTextBoxCtrl tbLista;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnJedn;
        private System.Windows.Forms.Button btnKomorka;
    }
}
