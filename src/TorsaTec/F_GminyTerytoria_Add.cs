/*
 * Adds or edits one row of tslGminyTerytoria in a modal dialog. On Load, OpenData builds a
 * SqlDataAdapter with select, insert and update commands, fills dt with the row for _symbol (or
 * none), binds it through bs to the text boxes, and either appends a new row with a symbol from
 * FindNew or opens the existing row for editing. SaveData runs control validation (the symbol must
 * be non-empty and not already used), stamps user and time, commits the bound edit and writes it
 * back through da.Update before closing with OK. Keyboard accelerators route to exit, save or
 * regenerating the symbol.
 */
namespace TorsaTec
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using gReGNETTools;
    using gnCommonControls;

    public class F_GminyTerytoria_Add : Form
    {
        /// <summary>
        /// Row being edited; set only at the end of OpenData after a successful fill, and read by
        /// CurrSymbol and SaveData.
        /// </summary>
        private DataRowView drv;
        /// <summary>
        /// Adapter built in OpenData; Update sends INSERT for an added row and UPDATE for a
        /// modified one, according to the row's state.
        /// </summary>
        private SqlDataAdapter da;
        System.ComponentModel.IContainer components;
        private Button btnExit;
        private Button btnSave;
        private gnTextBoxCtrl tbAktualizacja;
        private gnTextBoxCtrl tbUzytkownik;
        private gnTextBoxCtrl tbSymbol;
        private Label lblID;
        private gnTextBoxCtrl tbNazwa;
        private Label lblNazwa;
        private ErrorProvider errorProv;
        private System.Data.DataTable dt = new System.Data.DataTable();
        System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Null or empty means add mode; otherwise the symbol of the row to load, which the
        /// uniqueness check also excludes.
        /// </summary>
        readonly string _symbol;
        private Button btnFindNew;

        public F_GminyTerytoria_Add(string symbol)
        {
            InitializeComponent();

            _symbol = symbol;
        }

        /// <summary>
        /// Symbol of the bound row, for the caller to read after the dialog closes; DBNull converts
        /// to an empty string.
        /// </summary>
        public string CurrSymbol
        {
            get
            {
                return Convert.ToString(drv["Symbol"]);
            }
        }


        /// <summary>
        /// ValidateChildren raises Validating on the enabled controls, so tbSymbol's required and
        /// unique checks run again even if the field was never focused.
        /// </summary>
        private void SaveData()
        {
            if (ValidateChildren(ValidationConstraints.Enabled))
            {
                if (Validate())
                {
                    try
                    {
                        // zeby zaszyl sie w dataset (dzieki temu w danych sa jego dane)
                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;
                        // Commits the pending edit (or the pending AddNew row) into dt; without it
                        // da.Update would not see the change.
                        bs.EndEdit();
                        da.Update(dt);
                        // OK tells the caller the row was saved; btnExit returns Cancel instead.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    catch (SqlException e)
                    {
                        // On a database error the form stays open so the user can correct the data
                        // and save again.
                        CommonInfo.SQLErrorHandlerMsg(e);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void OpenData()
        {
            bool rv = false;
            try
            {
                SqlCommand sqlSel = new SqlCommand(
                    "select Symbol, Nazwa, Aktualizacja, Uzytkownik from tslGminyTerytoria WHERE Symbol=@Symbol",
                    CommonInfo.Conn);
                // A null symbol becomes empty, so in add mode the select returns no rows but still
                // gives dt its schema.
                sqlSel.Parameters.AddWithValue("@Symbol", _symbol ?? string.Empty);
                da = new SqlDataAdapter(sqlSel);
                // AddWithKey also loads key and column lengths, which set MaxLength on the symbol
                // and name boxes below.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

              // Insert parameters all take the row's Current values.
              SqlCommand da_InsertCommand = new SqlCommand(
                    "INSERT INTO tslGminyTerytoria\r\n" +
                @"                                                        (Symbol, Nazwa, Aktualizacja, Uzytkownik)
                                                        VALUES
                                                        (@Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)"
, da.SelectCommand.Connection);

                // The WHERE uses the original symbol so a record can be renamed: a row loaded as
                // ABC and changed to ABD sends @SymbolOryg = ABC and @Symbol = ABD.
                SqlCommand da_UpdateCommand = new SqlCommand(
                @"UPDATE tslGminyTerytoria SET
                                                        Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                                        WHERE Symbol=@SymbolOryg", da.SelectCommand.Connection);

              string par;
              par = "Symbol";
              da_InsertCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Nazwa";
              da_InsertCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Aktualizacja";
              da_InsertCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.DateTime));
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Uzytkownik";
              da_InsertCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_InsertCommand.Parameters["@" + par]).SourceColumn = par;

              // Bound to the Original version of Symbol, the value loaded from the database before
              // any edit.
              par = "SymbolOryg";
              da_UpdateCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Original;
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceColumn = "Symbol";
              par = "Symbol";
              da_UpdateCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Nazwa";
              da_UpdateCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Aktualizacja";
              da_UpdateCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.DateTime));
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceColumn = par;

              par = "Uzytkownik";
              da_UpdateCommand.Parameters.Add(
                  new SqlParameter("@" + par, System.Data.SqlDbType.NVarChar));
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceVersion =
                System.Data.DataRowVersion.Current;
              ((SqlParameter)da_UpdateCommand.Parameters["@" + par]).SourceColumn = par;

                da.InsertCommand = da_InsertCommand;
                da.UpdateCommand = da_UpdateCommand;

                da.Fill(dt);
                rv = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            // Bindings are set up only if the adapter was built and filled; after an exception the
            // fields stay unbound.
            if (rv)
            {
                bs.DataSource = dt;
                // OnPropertyChanged pushes every keystroke into the row, so drv and the validators
                // see the current text.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;
                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");
                
                // Add mode: a new row is created and prefilled before the user types anything.
                if (string.IsNullOrEmpty(_symbol))
                {
                    bs.AddNew();
                    drv = (DataRowView)bs.Current;
                    drv["Symbol"] = FindNew();
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    // Edit mode: the first row of dt is the one loaded; BeginEdit opens an edit
                    // that SaveData's EndEdit commits as one change.
                    drv = (DataRowView)bs.Current;
                    drv.BeginEdit();
                }
            }
        }
        /// <summary>
        /// Proposes the next symbol from the highest existing one, with the working length capped
        /// at x = 3 characters.
        /// </summary>
        private string FindNew()
        {
            string start_value;
            int x=3;
            int len = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(
                "select MAX(LEN(Symbol)) FROM tslGminyTerytoria"));

            // Falls back to three characters when the length query gives less than one.
            if (len < 1)
            {
                len = 3;
            }
            // len underscores in LIKE match symbols at least len characters long; e.g. len 2 gives
            // '__%' and picks the highest such symbol in descending string order.
            string tmp = new string('_', len);
            start_value = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(
                string.Format(@"SELECT TOP 1 Symbol 
                                                    FROM tslGminyTerytoria 
                                                    WHERE Symbol LIKE '{0}%' 
                                                    ORDER BY Symbol DESC", tmp)));
            if (start_value.Length > x)
            {
                len = start_value.Length;
            }
            // From here len is never above 3 when passed to the generator.
            if (len > x)
                len = x;
            string newnr = CommonInfo.GenerateNewNumberInString(start_value, len);
            // If the generator returns its input unchanged and there is room, it retries with a
            // trailing 0 and one more character; e.g. start 12, len 2 retries with 120, len 3.
            if ((newnr == start_value) && (len < x))
            {
                len++;
                newnr = CommonInfo.GenerateNewNumberInString(start_value + "0", len);
            }
            return newnr;
        }
        private void F_GminyTerytoria_Add_Load(object sender, EventArgs e)
        {
            OpenData();
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused control; a key found in
        /// Parametry.accelHash is marked handled so the control does not also process it.
        /// </summary>
        private void F_GminyTerytoria_Add_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey exitKey = new AcceleratorKey(e.KeyData);
            Accelerators accAction = Accelerators.Unspecified;

            if (Parametry.accelHash.ContainsKey(exitKey) == true)
            {
                accAction = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (accAction)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Save:
                        SaveData();
                        break;
                    case Accelerators.Refresh:
                        // Regenerating the symbol only applies while the symbol box has focus.
                        if (tbSymbol.Focused == true)
                        {
                            // Setting Text goes through the binding into drv, so the new symbol is
                            // what SaveData stores.
                            tbSymbol.Text = FindNew();
                        }
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnFindNew_Click(object sender, EventArgs e)
        {
            // Same as the Refresh accelerator, without the focus check.
            tbSymbol.Text = FindNew();
        }

        /// <summary>
        /// Cancels when the symbol is empty or already used by another row; e.g. editing ABC and
        /// keeping ABC counts zero because Symbol&lt;&gt;'ABC' excludes the row itself, while
        /// typing an existing ABD counts one and cancels.
        /// </summary>
        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbSymbol.Text.Length == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Symbol jest polem wymaganym");
            }
            else
            {
                // Single quotes are doubled so the typed text stays a literal inside the SQL
                // string.
                e.Cancel = (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(
                    string.Format("SELECT COUNT(*) FROM tslGminyTerytoria where Symbol='{0}' AND Symbol<>'{1}'",
                        tbSymbol.Text.Replace("'", "''"), (_symbol ?? string.Empty).Replace("'", "''")))) > 0);
                if (e.Cancel)
                {
                    errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
                }
            }
        }

        /// <summary>
        /// Runs only after Validating did not cancel, so it clears any error icon left from a
        /// previous attempt.
        /// </summary>
        private void tbSymbol_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbSymbol, string.Empty);
        }


        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Disposes the designer container, which owns errorProv.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnExit has CausesValidation off so closing never triggers the symbol checks; it is also
        /// the CancelButton, so Esc closes with Cancel, and AutoValidate EnableAllowFocusChange
        /// lets focus leave an invalid symbol box while the error icon stays.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label lblDataWprowadzenia;
			System.Windows.Forms.Label lblWprowadzil;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_GminyTerytoria_Add));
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
			lblDataWprowadzenia.Location = new System.Drawing.Point(348, 127);
			lblDataWprowadzenia.Name = "lblDataWprowadzenia";
			lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
			lblDataWprowadzenia.TabIndex = 7;
			lblDataWprowadzenia.Text = "Dnia:";
			// 
			// lblWprowadzil
			// 
			lblWprowadzil.AutoSize = true;
			lblWprowadzil.Location = new System.Drawing.Point(16, 127);
			lblWprowadzil.Name = "lblWprowadzil";
			lblWprowadzil.Size = new System.Drawing.Size(78, 15);
			lblWprowadzil.TabIndex = 5;
			lblWprowadzil.Text = "Aktualizował:";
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
			this.tbAktualizacja.TabIndex = 8;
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
			this.tbUzytkownik.TabIndex = 6;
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
			this.tbSymbol.Size = new System.Drawing.Size(60, 21);
			this.tbSymbol.TabIndex = 2;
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
			this.btnExit.Location = new System.Drawing.Point(495, 43);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(94, 25);
			this.btnExit.TabIndex = 10;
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
			this.btnSave.TabIndex = 9;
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
			this.tbNazwa.Location = new System.Drawing.Point(96, 43);
			this.tbNazwa.Name = "tbNazwa";
			this.tbNazwa.Size = new System.Drawing.Size(242, 21);
			this.tbNazwa.TabIndex = 4;
			// 
			// lblNazwa
			// 
			this.lblNazwa.AutoSize = true;
			this.lblNazwa.Location = new System.Drawing.Point(13, 46);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(45, 15);
			this.lblNazwa.TabIndex = 3;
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
			this.btnFindNew.Location = new System.Drawing.Point(63, 11);
			this.btnFindNew.Name = "btnFindNew";
			this.btnFindNew.Size = new System.Drawing.Size(27, 23);
			this.btnFindNew.TabIndex = 1;
			this.btnFindNew.TabStop = false;
			this.btnFindNew.UseVisualStyleBackColor = true;
			this.btnFindNew.Click += new System.EventHandler(this.btnFindNew_Click);
			// 
			// F_GminyTerytoria_Add
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(601, 159);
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
			this.Name = "F_GminyTerytoria_Add";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Gminy - podział terytorialny dodawanie/edycja";
			this.Load += new System.EventHandler(this.F_GminyTerytoria_Add_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_GminyTerytoria_Add_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

    }
}
