/*
 * Adds or edits one row of the kdsTypyUmow table, the symbol, name and GUS Z12 symbol of a
 * contract type, through a data-bound dialog. The constructor only stores the symbol. Load then
 * calls OpenData, which builds an adapter with select, insert and update commands, fills dt, binds
 * the text boxes through bs, and either starts a new row with a generated symbol or begins editing
 * the loaded one. Saving, from the button or the Save accelerator, runs the Validating handlers
 * first, stamps user and time, and writes dt back through the same adapter. FindNew proposes a
 * free symbol for new rows and for the find button.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TellaTra
{
    /// <summary>
    /// Dodawanie i edycja typow umow
    /// </summary>
    public class F_TypyUmow_Add : System.Windows.Forms.Form
    {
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
        private System.Windows.Forms.GroupBox gbSprawozdaniaGUS;
        private System.Windows.Forms.Label lblGUSZ12;
        private gnCommonControls.gnTextBoxCtrl tbGUSZ12;
        /// <summary>
        /// The row being edited. Only OpenData sets it, so CurrSymb and SaveData need Load to have
        /// completed a successful OpenData first.
        /// </summary>
        private System.Data.DataRowView drv;
        private System.Data.DataTable dt = new System.Data.DataTable();
        private System.Windows.Forms.BindingSource bs = new BindingSource();
        /// <summary>
        /// Null or empty means a new record is being added. Otherwise it is the key of the row to
        /// load, and tbSymbol_Validating leaves it out of the duplicate check.
        /// </summary>
        private string _symbol;
        /// <summary>
        /// Created in OpenData and kept so that SaveData can call Update with the insert and update
        /// commands built there.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Pass null or an empty string to add a new contract type, or an existing symbol to edit
        /// that row.
        /// </summary>
        public F_TypyUmow_Add(string symbol)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _symbol = symbol;
        }

        /// <summary>
        /// Reads the Symbol column of drv, so the edited or generated value is returned. It throws
        /// while drv is still null, before OpenData has bound a row.
        /// </summary>
        public string CurrSymb
        {
            get { return Convert.ToString(drv["Symbol"]); }
        }

        #region SaveOpenData
        /// <summary>
        /// ValidateChildren fires the Validating handlers of every enabled child, which check that
        /// symbol and name are filled and that the symbol is unique. Any cancel leads to the
        /// warning in the else branch.
        /// </summary>
        private void SaveData()
        {
            if (ValidateChildren(ValidationConstraints.Enabled))
            {
                if (Validate())
                {
                    try
                    {
                        // The stamps are written before EndEdit so that they are part of the row
                        // the adapter saves.
                        drv["Uzytkownik"] = gReGNETTools.CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;

                        // EndEdit commits the pending edit into dt. Update then runs InsertCommand
                        // for a row added by AddNew or UpdateCommand for a modified row. On a
                        // SqlException the form stays open with the edits kept, so the user can
                        // correct them and save again.
                        bs.EndEdit();
                        da.Update(dt);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException ex)
                    {
                        gReGNETTools.CommonInfo.SQLErrorHandlerMsg(ex);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The status flag ensures that bindings and drv are set up only when Fill succeeded. After
        /// a failure only the message is shown, and drv stays null.
        /// </summary>
        private void OpenData()
        {
            bool status = false;
            try
            {
                SqlCommand cmd = new SqlCommand("select Symbol, Nazwa, SymbolZ12, Aktualizacja, Uzytkownik from kdsTypyUmow WHERE Symbol=@Symbol", gReGNETTools.CommonInfo.Conn);
                // A null symbol is sent as an empty string, so a new record runs the same select
                // and still loads the table schema into dt.
                cmd.Parameters.AddWithValue("@Symbol", _symbol ?? string.Empty);
                da = new SqlDataAdapter(cmd);
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                //Komendy INSERT, UPDATE
                SqlCommand InsertCommand = new SqlCommand("INSERT INTO kdsTypyUmow " +
                                                        "(Symbol, Nazwa, SymbolZ12, Aktualizacja, Uzytkownik) " +
                                                        "VALUES " +
                                                        "(@Symbol, @Nazwa, @SymbolZ12, @Aktualizacja, @Uzytkownik)"
                                                        , da.SelectCommand.Connection);

                // The WHERE clause uses @SymbolOryg, bound to the Original version of Symbol, so
                // the symbol itself can be changed. Editing A1 into B2 sends @SymbolOryg = A1 and
                // @Symbol = B2.
                SqlCommand UpdateCommand = new SqlCommand("UPDATE kdsTypyUmow SET " +
                                                        "Symbol=@Symbol, Nazwa=@Nazwa, SymbolZ12=@SymbolZ12, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik " +
                                                        "WHERE Symbol=@SymbolOryg"
                                                        , da.SelectCommand.Connection);

                //Dodajemy parametry

                //INSERT COMMAND
                string parameterName= "Symbol";
                // Each parameter takes its value from the column of the same name, in its Current
                // version, when Update processes the row.
                InsertCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                InsertCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Nazwa";
                InsertCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                InsertCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "SymbolZ12";
                InsertCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                InsertCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Aktualizacja";
                InsertCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.DateTime));
                InsertCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Uzytkownik";
                InsertCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.NVarChar));
                InsertCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                //UPDATE COMMAND

                parameterName = "SymbolOryg";
                // Original version: the symbol as loaded, which still identifies the database row
                // after the user retypes it.
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Original;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = "Symbol";

                parameterName = "Symbol";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Nazwa";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "SymbolZ12";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Aktualizacja";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.DateTime));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = parameterName;

                parameterName = "Uzytkownik";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + parameterName, System.Data.SqlDbType.NVarChar));
                UpdateCommand.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + parameterName].SourceColumn = parameterName;


                da.InsertCommand = InsertCommand;
                da.UpdateCommand = UpdateCommand;

                // Fill loads the rows matching @Symbol and, through AddWithKey, the schema that
                // the MaxLength lines below read.
                da.Fill(dt);
                status = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            if (status)
            {
                bs.DataSource = dt;

                // OnPropertyChanged pushes each keystroke into the row at once, so drv always
                // holds the text currently shown.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;

                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                // The empty string is the null value for this binding. A DBNull Z12 symbol shows
                // as an empty box, and clearing the box stores DBNull rather than an empty string.
                tbGUSZ12.DataBindings.Add("Text", bs, "SymbolZ12", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty);
                tbGUSZ12.MaxLength = dt.Columns["SymbolZ12"].MaxLength;

                // These two boxes are read-only and only show the stamps set here and in SaveData.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (string.IsNullOrEmpty(_symbol)) //nowe
                {
                    // AddNew creates a detached new row that enters dt only on EndEdit in
                    // SaveData. Its defaults are filled straight away so that they show before the
                    // first save.
                    bs.AddNew();
                    drv = (System.Data.DataRowView)bs.Current;
                    drv["Symbol"] = FindNew();
                    drv["Uzytkownik"] = gReGNETTools.CommonInfo.LoginName;
                    drv["Aktualizacja"] = System.DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    // For an edit, the first loaded row becomes current. BeginEdit keeps the
                    // Original values that UpdateCommand uses for @SymbolOryg.
                    drv = (System.Data.DataRowView)bs.Current;
                    drv.BeginEdit();
                }
            }
        }
        #endregion SaveOpenData

        #region FindNew
        /// <summary>
        /// Builds a candidate symbol of at most maxlen characters from the highest existing one.
        /// Because pattern holds as many underscores as the longest symbol, LIKE with a trailing %
        /// matches only symbols of that longest length. With a longest length of 2, pattern is
        /// "__", and rv is the 2-character symbol that sorts last.
        /// </summary>
        private string FindNew()
        {
            string rv;
            int maxlen = 3;
            int maxLengthOfSymbol = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL("select MAX(LEN(Symbol)) FROM kdsTypyUmow"));
            // An empty-string symbol gives MAX(LEN) of 0. The floor of 1 keeps pattern at least
            // one character long.
            if ((maxLengthOfSymbol)<1)
            {
                maxLengthOfSymbol = 1;
            }
            string pattern = new string('_', maxLengthOfSymbol);
            rv = Convert.ToString(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT TOP 1 Symbol FROM kdsTypyUmow WHERE Symbol LIKE '{0}%' ORDER BY Symbol DESC", pattern)));
            if (rv.Length > maxlen)
            {
                maxLengthOfSymbol = rv.Length; //w bazie sa wyzsze numery ale spoza przedzialu generowania
            }
            // A symbol longer than maxlen still sets rv, but the generated length is capped at 3.
            if (maxLengthOfSymbol > maxlen)
            {
                maxLengthOfSymbol = maxlen;
            }
            string newno = gReGNETTools.CommonInfo.GenerateNewNumberInString(rv, maxLengthOfSymbol);
            // wszystkei numery zajete istnieja juz wszystkie z maksymalna ilościa znakow
            if ((newno == rv) && (maxLengthOfSymbol < maxlen)) //numer nie ulegl zmianie
            {
                maxLengthOfSymbol++;//sprobuj zwiekszyc o 1 max znakow
                newno = gReGNETTools.CommonInfo.GenerateNewNumberInString(rv + "0", maxLengthOfSymbol);
            }
            return newno;
        }
        #endregion FindNew

        private void F_TypyUmow_Add_Load(object sender, System.EventArgs e)
        {
            OpenData();
        }

        /// <summary>
        /// KeyPreview on the form sends keys here before the focused control. Any key combination
        /// found in accelHash is marked handled, even when it is neither Exit nor Save.
        /// </summary>
        private void F_TypyUmow_Add_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = false;

            gReGNETTools.AcceleratorKey ak = new gReGNETTools.AcceleratorKey(e.KeyData);
            gReGNETTools.Accelerators accel = gReGNETTools.Accelerators.Unspecified;
            //sprawdzamy czy klawisze zostały wcisniete
            if (gReGNETTools.Parametry.accelHash.ContainsKey(ak))
            {
                //pobieramy akcelerator
                accel = (gReGNETTools.Accelerators)gReGNETTools.Parametry.accelHash[e.KeyData];

                //wykonujemy akcje związane z akceleratorami
                switch (accel)
                {
                    case gReGNETTools.Accelerators.Exit:
                        this.Close();
                        break;
                    case gReGNETTools.Accelerators.Save:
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
            // Setting Text updates the row through the OnPropertyChanged binding, but the new
            // symbol is checked only when tbSymbol is next validated.
            tbSymbol.Text = FindNew();
        }

        /// <summary>
        /// An empty symbol is rejected first, so the database is queried only for a non-empty
        /// value.
        /// </summary>
        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = (tbSymbol.Text.Length == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Symbol umowy jest polem wymaganym");
                return;
            }
            // Counts other rows with the typed symbol, leaving out the symbol being edited.
            // Keeping A1 while editing A1 runs Symbol='A1' AND Symbol<>'A1' and counts 0. Single
            // quotes are doubled so that they stay inside the SQL literals.
            e.Cancel = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT COUNT(*) FROM kdsTypyUmow where Symbol='{0}' AND Symbol<>'{1}'", tbSymbol.Text.Replace("'", "''"), (_symbol ?? string.Empty).Replace("'", "''")))) > 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
            }
        }

        private void tbSymbol_Validated(object sender, System.EventArgs e)
        {
            // Runs only after validation passes, and removes the message set by the handler above.
            errorProv.SetError(tbSymbol, string.Empty);
        }

        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Name is required. Its length is limited by MaxLength from the schema, not checked
            // here.
            e.Cancel = (tbNazwa.Text.Length == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbNazwa, "Nazwa umowy jest polem wymaganym");
            }
        }

        private void tbNazwa_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbNazwa, string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoValidate EnableAllowFocusChange lets focus leave an invalid field. btnExit, which is
        /// also the CancelButton, has CausesValidation false, so closing is never blocked by
        /// validation. KeyPreview routes keys to F_TypyUmow_Add_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblAktualiz;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_TypyUmow_Add));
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
            this.gbSprawozdaniaGUS = new System.Windows.Forms.GroupBox();
            this.lblGUSZ12 = new System.Windows.Forms.Label();
            this.tbGUSZ12 = new gnCommonControls.gnTextBoxCtrl();
            lblAktualiz = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.gbSprawozdaniaGUS.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAktualiz
            // 
            lblAktualiz.AutoSize = true;
            lblAktualiz.Location = new System.Drawing.Point(347, 183);
            lblAktualiz.Name = "lblDataWprowadzenia";
            lblAktualiz.Size = new System.Drawing.Size(36, 15);
            lblAktualiz.TabIndex = 13;
            lblAktualiz.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(15, 183);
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
            this.tbAktualizacja.Location = new System.Drawing.Point(389, 180);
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
            this.tbUzytkownik.Location = new System.Drawing.Point(95, 180);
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
            this.tbSymbol.Location = new System.Drawing.Point(95, 31);
            this.tbSymbol.Name = "tbSymbol";
            this.tbSymbol.Size = new System.Drawing.Size(89, 21);
            this.tbSymbol.TabIndex = 1;
            this.tbSymbol.Validating += new System.ComponentModel.CancelEventHandler(this.tbSymbol_Validating);
            this.tbSymbol.Validated += new System.EventHandler(this.tbSymbol_Validated);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(12, 34);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(51, 15);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Symbol ";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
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
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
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
            this.tbNazwa.Location = new System.Drawing.Point(95, 58);
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size(358, 21);
            this.tbNazwa.TabIndex = 3;
            this.tbNazwa.Validating += new System.ComponentModel.CancelEventHandler(this.tbNazwa_Validating);
            this.tbNazwa.Validated += new System.EventHandler(this.tbNazwa_Validated);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 61);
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
            this.btnFindNew.Location = new System.Drawing.Point(65, 30);
            this.btnFindNew.Name = "btnFindNew";
            this.btnFindNew.Size = new System.Drawing.Size(27, 23);
            this.btnFindNew.TabIndex = 17;
            this.btnFindNew.TabStop = false;
            this.btnFindNew.UseVisualStyleBackColor = true;
            this.btnFindNew.Click += new System.EventHandler(this.btnFindNew_Click);
            // 
            // gbSprawozdaniaGUS
            // 
            this.gbSprawozdaniaGUS.Controls.Add(this.lblGUSZ12);
            this.gbSprawozdaniaGUS.Controls.Add(this.tbGUSZ12);
            this.gbSprawozdaniaGUS.Location = new System.Drawing.Point(3, 93);
            this.gbSprawozdaniaGUS.Name = "gbSprawozdaniaGUS";
            this.gbSprawozdaniaGUS.Size = new System.Drawing.Size(502, 67);
            this.gbSprawozdaniaGUS.TabIndex = 18;
            this.gbSprawozdaniaGUS.TabStop = false;
            this.gbSprawozdaniaGUS.Text = "Parametry do sprawozdania GUS";
            // 
            // lblGUSZ12
            // 
            this.lblGUSZ12.AutoSize = true;
            this.lblGUSZ12.Location = new System.Drawing.Point(10, 27);
            this.lblGUSZ12.Name = "lblGUSZ12";
            this.lblGUSZ12.Size = new System.Drawing.Size(178, 15);
            this.lblGUSZ12.TabIndex = 0;
            this.lblGUSZ12.Text = "Symbol rodzaju umowy o pracę";
            // 
            // tbGUSZ12
            // 
            this.tbGUSZ12.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbGUSZ12.AllowNegativeSign = false;
            this.tbGUSZ12.AutoSelectText = false;
            this.tbGUSZ12.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbGUSZ12.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbGUSZ12.FocusedForeColor = System.Drawing.Color.Black;
            this.tbGUSZ12.Location = new System.Drawing.Point(210, 24);
            this.tbGUSZ12.Name = "tbGUSZ12";
            this.tbGUSZ12.Size = new System.Drawing.Size(28, 21);
            this.tbGUSZ12.TabIndex = 1;
            // 
            // F_TypyUmow_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 213);
            this.Controls.Add(this.gbSprawozdaniaGUS);
            this.Controls.Add(this.btnFindNew);
            this.Controls.Add(this.tbNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbAktualizacja);
            this.Controls.Add(lblAktualiz);
            this.Controls.Add(this.tbUzytkownik);
            this.Controls.Add(lblWprowadzil);
            this.Controls.Add(this.tbSymbol);
            this.Controls.Add(this.lblID);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_TypyUmow_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Typy umów dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_TypyUmow_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_TypyUmow_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.gbSprawozdaniaGUS.ResumeLayout(false);
            this.gbSprawozdaniaGUS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
