using System;
using System.Windows.Forms;

namespace TorsaTec
{
    partial class F_Gminy_Add
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Gminy_Add));
            this.lblID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lblDodPodzInfo = new System.Windows.Forms.Label();
            this.btnSearchFormaPrawna = new System.Windows.Forms.Button();
            this.tbDodPodz = new gnCommonControls.gnTextBoxCtrl();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbIDGminy = new gnCommonControls.gnTextBoxCtrl();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(348, 127);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 10;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(16, 127);
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex = 8;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(13, 15);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(51, 15);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Symbol ";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(495, 43);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex = 13;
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
            this.btnSave.Location = new System.Drawing.Point(495, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 25);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(13, 46);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(45, 15);
            this.lblNazwa.TabIndex = 2;
            this.lblNazwa.Text = "Nazwa";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Dodatkowy podział";
            // 
            // lblDodPodzInfo
            // 
            this.lblDodPodzInfo.AutoEllipsis = true;
            this.lblDodPodzInfo.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDodPodzInfo.Location = new System.Drawing.Point(212, 74);
            this.lblDodPodzInfo.Name = "lblDodPodzInfo";
            this.lblDodPodzInfo.Size = new System.Drawing.Size(378, 18);
            this.lblDodPodzInfo.TabIndex = 7;
            this.lblDodPodzInfo.Text = ".";
            // 
            // btnSearchFormaPrawna
            // 
            this.btnSearchFormaPrawna.CausesValidation = false;
            this.btnSearchFormaPrawna.FlatAppearance.BorderSize = 0;
            this.btnSearchFormaPrawna.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchFormaPrawna.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchFormaPrawna.Image")));
            this.btnSearchFormaPrawna.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearchFormaPrawna.Location = new System.Drawing.Point(129, 69);
            this.btnSearchFormaPrawna.Name = "btnSearchFormaPrawna";
            this.btnSearchFormaPrawna.Size = new System.Drawing.Size(28, 23);
            this.btnSearchFormaPrawna.TabIndex = 5;
            this.btnSearchFormaPrawna.TabStop = false;
            this.btnSearchFormaPrawna.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearchFormaPrawna.UseVisualStyleBackColor = true;
            this.btnSearchFormaPrawna.Click += new System.EventHandler(this.btnSearchFormaPrawna_Click);
            // 
            // tbDodPodz
            // 
            this.tbDodPodz.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbDodPodz.AutoSelectText = false;
            this.tbDodPodz.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbDodPodz.FocusedForeColor = System.Drawing.Color.Black;
            this.tbDodPodz.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbDodPodz.Location = new System.Drawing.Point(159, 71);
            this.tbDodPodz.Name = "tbDodPodz";
            this.tbDodPodz.Size = new System.Drawing.Size(51, 21);
            this.tbDodPodz.TabIndex = 6;
            this.tbDodPodz.Validating += new System.ComponentModel.CancelEventHandler(this.tbDodPodz_Validating);
            this.tbDodPodz.Validated += new System.EventHandler(this.tbDodPodz_Validated);
            // 
            // tbNazwa
            // 
            this.tbNazwa.AllowNegativeSign = false;
            this.tbNazwa.AutoSelectText = false;
            this.tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwa.Location = new System.Drawing.Point(81, 45);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(340, 21);
            this.tbNazwa.TabIndex = 3;
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location = new System.Drawing.Point(390, 124);
            this.tbAktualizacja.Name = "tbAktualizacja";
            this.tbAktualizacja.ReadOnly = true;
            this.tbAktualizacja.Size = new System.Drawing.Size(200, 21);
            this.tbAktualizacja.TabIndex = 11;
            this.tbAktualizacja.TabStop = false;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.AutoSelectText = false;
            this.tbUzytkownik.BackColor = System.Drawing.SystemColors.Control;
            this.tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUzytkownik.Location = new System.Drawing.Point(96, 124);
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly = true;
            this.tbUzytkownik.Size = new System.Drawing.Size(242, 21);
            this.tbUzytkownik.TabIndex = 9;
            this.tbUzytkownik.TabStop = false;
            // 
            // tbIDGminy
            // 
            this.tbIDGminy.AllowNegativeSign = false;
            this.tbIDGminy.AutoSelectText = false;
            this.tbIDGminy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbIDGminy.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbIDGminy.FocusedForeColor = System.Drawing.Color.Black;
            this.tbIDGminy.Location = new System.Drawing.Point(81, 14);
            this.tbIDGminy.Name = "tbIDGminy";
            this.tbIDGminy.Size = new System.Drawing.Size(70, 21);
            this.tbIDGminy.TabIndex = 1;
            this.tbIDGminy.Validating += new System.ComponentModel.CancelEventHandler(this.tbIDGminy_Validating);
            this.tbIDGminy.Validated += new System.EventHandler(this.tbIDGminy_Validated);
            // 
            // F_Gminy_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 159);
            this.Controls.Add(this.lblDodPodzInfo);
            this.Controls.Add(this.tbDodPodz);
            this.Controls.Add(this.btnSearchFormaPrawna);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbAktualizacja);
            this.Controls.Add(lblDataWprowadzenia);
            this.Controls.Add(this.tbUzytkownik);
            this.Controls.Add(lblWprowadzil);
            this.Controls.Add(this.tbIDGminy);
            this.Controls.Add(this.lblID);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Gminy_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gminy dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_Gminy_Add_Load);
            this.Shown += new System.EventHandler(this.F_Gminy_Add_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Gminy_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbIDGminy;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblNazwa;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.ErrorProvider errorProv;
        private gnCommonControls.gnTextBoxCtrl tbDodPodz;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearchFormaPrawna;
        private System.Windows.Forms.Label lblDodPodzInfo;
    }
}
