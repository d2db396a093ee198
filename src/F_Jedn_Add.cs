/*
 * A dialog that adds or edits one row of kdsJednostki under a fixed JK. On load, OpenData builds a
 * SqlDataAdapter with select, insert and update commands, fills a DataTable and binds the text
 * boxes to it through a BindingSource. It then either appends a new row with a proposed symbol or
 * puts the fetched row into edit. SaveData validates the fields, stamps the user and the time,
 * commits the edit and pushes the table back through the adapter. It then closes with
 * DialogResult.OK. The drv field, shared by OpenData, SaveData and CurrSymb, is assigned only
 * after Fill succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using gReGNETTools;

namespace TellaTra
{
	public class F_Jedn_Add : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds what the select returns for this JK and symbol, plus any new row added in add
        /// mode; the adapter writes it back on save.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// The row being added or edited; assigned in OpenData and written in SaveData.
        /// </summary>
        private System.Data.DataRowView drv;
        private short _JK;
        /// <summary>
        /// The symbol of the row to edit; null or empty selects add mode in OpenData and widens the
        /// duplicate check in tbSymbol_Validating.
        /// </summary>
        private string _symbol;
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbSymbol;
        private System.Windows.Forms.Label lblID;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.Button btnFindNew;

		/// <summary>
		/// JK is kept for every query; symbol chooses between editing that row and adding a new
		/// one.
		/// </summary>
		public F_Jedn_Add(short JK, string symbol)
		{
			InitializeComponent();

            _JK = JK;
            _symbol = symbol;
		}
        /// <summary>
        /// Reads Symbol from the bound row, so after a successful save it returns the value just
        /// stored, including a renamed or generated symbol.
        /// </summary>
        public string CurrSymb
        {
            get
            {
                return Convert.ToString(drv["Symbol"]);
            }
        }

        /// <summary>
        /// ValidateChildren fires the Validating handlers of enabled controls, and Validate covers
        /// the active control. The user and time are stamped before EndEdit so they go out with the
        /// row. Update sends INSERT for an added row and UPDATE for a modified one. On SqlException
        /// the form stays open with the edits in place.
        /// </summary>
        private void SaveData()
        {
            if (ValidateChildren(ValidationConstraints.Enabled))
            {
                if (Validate())
                {
                    try
                    {
                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;
                        bs.EndEdit();
                        da.Update(dt);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException exc)
                    {
                        CommonInfo.SQLErrorHandlerMsg(exc);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OpenData()
        {
            bool nOK = false;

            try
            {
                // JK is a short and is formatted into the text, while the user-supplied symbol
                // goes in as a parameter.
                string ssql = string.Format("select JK, Symbol, Nazwa, Aktualizacja, Uzytkownik from kdsJednostki WHERE JK={0} AND Symbol=@SymbolSel"
                                            , _JK);
                System.Data.SqlClient.SqlCommand selectCommand = new System.Data.SqlClient.SqlCommand(ssql, CommonInfo.Conn);
                selectCommand.Parameters.AddWithValue("@SymbolSel", _symbol ?? string.Empty);
                this.da = new System.Data.SqlClient.SqlDataAdapter(selectCommand);
                // AddWithKey makes Fill load key and column-size info, so the MaxLength values
                // read during binding are set.
                this.da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                System.Data.SqlClient.SqlCommand insertCommand = new SqlCommand(@"INSERT INTO kdsJednostki
                                                        (JK, Symbol, Nazwa, Aktualizacja, Uzytkownik)
                                                        VALUES
                                                        (@JK, @Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)",
                                                         this.da.SelectCommand.Connection);

                // The WHERE clause matches on the symbol as first loaded, so a renamed symbol
                // still finds its row.
                System.Data.SqlClient.SqlCommand updateCommand = new SqlCommand(@"UPDATE kdsJednostki SET
                                                        Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                                        WHERE JK=@JK AND Symbol=@SymbolOryg",
                                                         this.da.SelectCommand.Connection);

                // 
                // Create the Insert parameters.
                // 
                string sParName = "JK";
                System.Data.SqlClient.SqlParameter param = insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.SmallInt, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Symbol";
                param = insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.VarChar,0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Nazwa";
                param = insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.VarChar, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Aktualizacja";
                param = insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.DateTime, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Uzytkownik";
                param = insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.NVarChar, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                // 
                // Create the Update parameters.
                // 
                sParName = "JK";
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.SmallInt, 0));
                param.SourceVersion = System.Data.DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Symbol";
                // Original version feeds the WHERE and Current feeds the SET: editing AB to AC
                // sends SymbolOryg=AB and Symbol=AC.
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SymbolOryg", System.Data.SqlDbType.VarChar, 0));
                param.SourceVersion = System.Data.DataRowVersion.Original;
                param.SourceColumn = "Symbol";

                sParName = "Symbol";
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.VarChar, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Nazwa";
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.VarChar, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Aktualizacja";
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.DateTime, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                sParName = "Uzytkownik";
                param = updateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + sParName, System.Data.SqlDbType.NVarChar, 0));
                param.SourceVersion = DataRowVersion.Current;
                param.SourceColumn = sParName;

                this.da.InsertCommand = insertCommand;
                this.da.UpdateCommand = updateCommand;

                da.Fill(dt);
                nOK = true;
            }
            catch (Exception exc)
            {
                // On any failure the controls stay unbound and drv stays null.
                MessageBox.Show(exc.Message);
            }
            if (nOK)
            {
                bs.DataSource = dt;
                // OnPropertyChanged pushes each keystroke into the row; the user and date fields
                // use the default binding and are read-only.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;
                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (string.IsNullOrEmpty(_symbol))
                {
                    // AddNew leaves a pending row as Current, and its fields are filled before the
                    // controls refresh.
                    bs.AddNew();
                    this.drv = (System.Data.DataRowView)this.bs.Current;

                    drv["JK"] = _JK;
                    drv["Symbol"] = FindNew();
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {   //przylaczenie wiersza do edycji
                    // BeginEdit opens an edit on the fetched row that SaveData commits with
                    // EndEdit.
                    this.drv = (System.Data.DataRowView)(this.bs.Current);
                    this.drv.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Proposes a symbol by taking the longest existing symbol length for this JK, at least 2.
        /// It then finds the highest symbol at least that long, since a pattern of iLen underscores
        /// plus % needs iLen characters. For example, if the longest symbol has 3 characters, the
        /// pattern is ___% and the top symbol in descending order is passed on with length 3.
        /// </summary>
        private string FindNew()
        {
            string symb;
            
            int iLen = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(
                string.Format("select MAX(LEN(Symbol)) FROM kdsJednostki WHERE JK={0}", _JK)));
            if (iLen < 2) iLen = 2;
            string sWzor = new string('_', iLen);
            symb = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(
                string.Format("SELECT TOP 1 Symbol FROM kdsJednostki WHERE JK={0} AND Symbol LIKE '{1}%' ORDER BY Symbol DESC",
                _JK, sWzor)));

            // Together with the next line, a found symbol longer than 10 or an iLen above 10 both
            // end with iLen at 10.
            if (symb.Length > 10) iLen = symb.Length;
            if (iLen > 10) iLen = 10;

            string newSymb = CommonInfo.GenerateNewNumberInString(symb, iLen);

            // If generation gives back the same string and the length is below 10, a 0 is appended
            // and the length grows by one before a second try.
            if (newSymb == symb && iLen < 10)
            {
                iLen++;
                newSymb = CommonInfo.GenerateNewNumberInString(symb + "0", iLen);
            }
            return newSymb;
        }

        private void F_Jedn_Add_Load(object sender, System.EventArgs e)
        {
           OpenData();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before its controls. Any key found in the accelerator
        /// table is marked handled, even when it is neither Exit nor Save.
        /// </summary>
        private void F_Jedn_Add_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey accKey = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(accKey))
            {
                accel = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (accel)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Save:
                        SaveData();
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveData();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnFindNew_Click(object sender, System.EventArgs e)
        {
            // Setting Text goes through the OnPropertyChanged binding into the row.
            tbSymbol.Text = FindNew();
        }

        /// <summary>
        /// Cancels on empty text, then counts rows under this JK with the typed symbol other than
        /// the original one. Quotes are doubled so the text stays inside the SQL literal. Editing
        /// AB and keeping AB counts Symbol='AB' AND Symbol&lt;&gt;'AB', which gives 0 and passes.
        /// In add mode any existing match cancels.
        /// </summary>
        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = tbSymbol.Text.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Symbol jednostki jest polem wymaganym");
                return;
            }

            e.Cancel = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(
                string.Format("SELECT COUNT(*) FROM kdsJednostki where JK={0} AND (Symbol='{1}' AND Symbol<>'{2}')", _JK,
                tbSymbol.Text.Replace("'", "''"), (_symbol ?? string.Empty).Replace("'", "''")))) > 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
            }          
        }

        /// <summary>
        /// Runs only after Validating did not cancel, so it clears the message left by an earlier
        /// failure.
        /// </summary>
        private void tbSymbol_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbSymbol, string.Empty);
        }

        /// <summary>
        /// Name is only checked for being non-empty; no uniqueness test applies.
        /// </summary>
        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = tbNazwa.Text.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbNazwa, "Nazwa jednostki jest polem wymaganym");
            }
        }

        private void tbNazwa_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbNazwa, string.Empty);
        }

        /// <summary>
        /// Disposes the designer container, which owns the ErrorProvider.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// AutoValidate EnableAllowFocusChange lets focus leave an invalid field. btnExit has
		/// CausesValidation off and is the CancelButton, so the dialog can be closed without
		/// passing validation.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Jedn_Add));
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbSymbol = new gnCommonControls.gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnFindNew = new System.Windows.Forms.Button();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(347, 116);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 13;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(15, 116);
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex = 10;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location = new System.Drawing.Point(389, 113);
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
            this.tbUzytkownik.Location = new System.Drawing.Point(95, 113);
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly = true;
            this.tbUzytkownik.Size = new System.Drawing.Size(242, 21);
            this.tbUzytkownik.TabIndex = 11;
            this.tbUzytkownik.TabStop = false;
            // 
            // tbSymbol
            // 
            this.tbSymbol.AllowNegativeSign = false;
            this.tbSymbol.AutoSelectText = false;
            this.tbSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSymbol.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSymbol.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSymbol.Location = new System.Drawing.Point(96, 12);
            this.tbSymbol.Name = "tbSymbol";
            this.tbSymbol.Size = new System.Drawing.Size(89, 21);
            this.tbSymbol.TabIndex = 1;
            this.tbSymbol.Validating += new System.ComponentModel.CancelEventHandler(this.tbSymbol_Validating);
            this.tbSymbol.Validated += new System.EventHandler(this.tbSymbol_Validated);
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
            this.btnExit.Location = new System.Drawing.Point(495, 62);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex = 16;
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
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbNazwa
            // 
            this.tbNazwa.AllowNegativeSign = false;
            this.tbNazwa.AutoSelectText = false;
            this.tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwa.Location = new System.Drawing.Point(96, 39);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(358, 21);
            this.tbNazwa.TabIndex = 3;
            this.tbNazwa.Validating += new System.ComponentModel.CancelEventHandler(this.tbNazwa_Validating);
            this.tbNazwa.Validated += new System.EventHandler(this.tbNazwa_Validated);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(13, 42);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(45, 15);
            this.lblNazwa.TabIndex = 2;
            this.lblNazwa.Text = "Nazwa";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // btnFindNew
            // 
            this.btnFindNew.FlatAppearance.BorderSize = 0;
            this.btnFindNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindNew.Image = ((System.Drawing.Image)(resources.GetObject("btnFindNew.Image")));
            this.btnFindNew.Location = new System.Drawing.Point(66, 11);
            this.btnFindNew.Name = "btnFindNew";
            this.btnFindNew.Size = new System.Drawing.Size(27, 23);
            this.btnFindNew.TabIndex = 17;
            this.btnFindNew.TabStop = false;
            this.btnFindNew.UseVisualStyleBackColor = true;
            this.btnFindNew.Click += new System.EventHandler(this.btnFindNew_Click);
            // 
            // F_Jedn_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 150);
            this.Controls.Add(this.btnFindNew);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbAktualizacja);
            this.Controls.Add(lblDataWprowadzenia);
            this.Controls.Add(this.tbUzytkownik);
            this.Controls.Add(lblWprowadzil);
            this.Controls.Add(this.tbSymbol);
            this.Controls.Add(this.lblID);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Jedn_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Jednostki organizacyjne    dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_Jedn_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Jedn_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
