/*
 * A modal Windows Forms dialog that adds or edits one row of the kdsKomorkiKosztow table for a
 * given JK. On Load, OpenData sets up a SqlDataAdapter with a parameterized select and hand-built
 * insert and update commands. It then fills the DataTable and binds the text boxes to it through
 * the BindingSource. When the symbol passed in is null or empty, it appends a new row with a
 * generated symbol; otherwise it begins editing the fetched row. The Validating handlers require a
 * non-empty, unique symbol and a non-empty name, and SaveData stamps user and time, writes the row
 * through the adapter and closes with DialogResult.OK.
 */
using System;

namespace TellaTra
{

    public class F_Komorki_Add : System.Windows.Forms.Form
    {
        /// <summary>
        /// dt is filled by OpenData and written back by SaveData through da; bs sits between dt and
        /// the text boxes, so edits reach dt only through the bindings and bs.EndEdit.
        /// </summary>
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// drv is the row being added or edited; it is assigned only in OpenData after a successful
        /// Fill, so it stays null if Load fails or has not run yet.
        /// </summary>
        System.Data.DataRowView drv;
        System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// _JK goes into every query of the form and into the JK column of a new row.
        /// </summary>
        private short _JK;                          //JK - kolestuje przy edycji, ale nie zmienia się (klucz glowny)
        /// <summary>
        /// A null or empty _symbol puts OpenData into add mode; otherwise it is the symbol of the
        /// row to edit, and the uniqueness check excludes it.
        /// </summary>
        private string _symbol;                     //czy edycja
        /// <summary>
        /// da is created in OpenData; SaveData relies on the InsertCommand and UpdateCommand
        /// attached there.
        /// </summary>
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
        private gnCommonControls.gnTextBoxCtrl tbOsoba;
        private System.Windows.Forms.Label lblKodZawodu;
        private System.Windows.Forms.Button btnFindNew;

        /// <summary>
        /// The constructor only stores the key values; nothing is read from the database until the
        /// Load event calls OpenData.
        /// </summary>
        public F_Komorki_Add(short JK, string symbol)
        {
            InitializeComponent();
            _JK = JK;
            _symbol = symbol;
        }

        #region Propertisy
        /// <summary>
        /// Reads Symbol from the current row, so it reflects a renamed or generated symbol; it
        /// throws NullReferenceException while drv is null.
        /// </summary>
        public string CurrSymb { get { return Convert.ToString(drv["Symbol"]); } }
        #endregion Propertisy
        //===========================================================================
        private void SaveData()
        {
            // ValidateChildren runs the Validating handlers of all enabled children; if tbSymbol
            // or tbNazwa cancels, only the warning box is shown and nothing is written.
            if (this.ValidateChildren(System.Windows.Forms.ValidationConstraints.Enabled))
            {
                // Validate() is a second check that must also pass before the audit columns are
                // stamped and the row is sent.
                if (Validate())
                {
                    try
                    {
                        drv["Uzytkownik"] = gReGNETTools.CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;

                        // EndEdit commits the pending binding edit into the DataRow; without it
                        // the row would still be in edit and da.Update would not see the changes.
                        bs.EndEdit();
                        // Update runs InsertCommand for a row added by bs.AddNew and UpdateCommand
                        // for a modified row; on success the dialog closes with OK.
                        da.Update(dt);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // After an SQL error the form stays open with the user's values, so the
                        // input can be corrected and saved again.
                        gReGNETTools.CommonInfo.SQLErrorHandlerMsg(ex);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void OpenData()
        {
            // rez stays false if anything in the setup or Fill throws; then the message is shown
            // and no bindings are created.
            bool rez = false;
            try
            {
                // JK is a short and is formatted into the text, while the symbol goes in as a
                // parameter; a null symbol becomes DBNull, and "Symbol = NULL" matches no row, so
                // dt starts empty in add mode.
                System.Data.SqlClient.SqlCommand sqlSelect = new System.Data.SqlClient.SqlCommand(
                    String.Format("select JK, Symbol, Nazwa, Osoba, Aktualizacja, Uzytkownik from kdsKomorkiKosztow WHERE JK={0} AND Symbol=@SymbolArg", _JK), gReGNETTools.CommonInfo.Conn);
                sqlSelect.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SymbolArg", System.Data.SqlDbType.VarChar)).Value = (object)_symbol ?? DBNull.Value;
                da = new System.Data.SqlClient.SqlDataAdapter(sqlSelect);
                // AddWithKey loads the primary key and column lengths into dt's schema, which the
                // MaxLength assignments below read.
                da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                System.Data.SqlClient.SqlCommand sqlInsert = new System.Data.SqlClient.SqlCommand("INSERT INTO kdsKomorkiKosztow\r\n" +
                                                        "                                                        (JK, Symbol, Nazwa, Osoba, Aktualizacja, Uzytkownik)\r\n" +
                                                        "                                                        VALUES\r\n" +
                                                        "                                                        (@JK, @Symbol, @Nazwa, @Osoba, @Aktualizacja, @Uzytkownik)"
                                                        , da.SelectCommand.Connection);

                // The WHERE clause matches on the original symbol, so the symbol itself can be
                // changed by the SET list.
                System.Data.SqlClient.SqlCommand sqlUpdate = new System.Data.SqlClient.SqlCommand(
                    "UPDATE kdsKomorkiKosztow SET\r\n" +
                    "                                                        Symbol=@Symbol, Nazwa=@Nazwa, Osoba=@Osoba, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik\r\n" +
                    "                                                        WHERE JK=@JK AND Symbol=@SymbolOryg"
                    , da.SelectCommand.Connection);


                // Each parameter is filled from the dt column named in SourceColumn; Current takes
                // the value as edited in the form.
                string pname = "JK";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                   "@" + pname, System.Data.SqlDbType.SmallInt));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "Symbol";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                     "@" + pname, System.Data.SqlDbType.VarChar));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "Nazwa";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                    "@" + pname, System.Data.SqlDbType.VarChar));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "Osoba";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                     "@" + pname, System.Data.SqlDbType.NVarChar));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "Aktualizacja";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                    "@" + pname, System.Data.SqlDbType.DateTime));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "Uzytkownik";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                   "@" + pname, System.Data.SqlDbType.NVarChar));
                sqlInsert.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters["@" + pname].SourceColumn = pname;

                pname = "JK";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                   "@" + pname, System.Data.SqlDbType.SmallInt));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                // SymbolOryg reads the Original version of the Symbol column, i.e. the value
                // loaded by Fill. Example: a row loaded as "AB" and edited to "AC" is sent as SET
                // Symbol='AC' ... WHERE Symbol='AB'.
                pname = "SymbolOryg";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                   "@" + pname, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Original;
                sqlUpdate.Parameters["@" + pname].SourceColumn = "Symbol";

                pname = "Symbol";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                     "@" + pname, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                pname = "Nazwa";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                    "@" + pname, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                pname = "Osoba";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                     "@" + pname, System.Data.SqlDbType.NVarChar));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                pname = "Aktualizacja";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                    "@" + pname, System.Data.SqlDbType.DateTime));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                pname = "Uzytkownik";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(
                   "@" + pname, System.Data.SqlDbType.NVarChar));
                sqlUpdate.Parameters["@" + pname].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters["@" + pname].SourceColumn = pname;

                da.InsertCommand = sqlInsert;
                da.UpdateCommand = sqlUpdate;

                // Fill runs the select above; the insert and update commands are used only later,
                // by SaveData.
                da.Fill(dt);
                rez = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            if (rez)
            {
                bs.DataSource = dt;

                // OnPropertyChanged pushes each change of Text into the row at once, which
                // CurrSymb and btnFindNew rely on.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                // MaxLength comes from the schema loaded with AddWithKey, so typing cannot exceed
                // the column width.
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;


                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                // The last argument shows a DBNull Osoba as an empty box.
                tbOsoba.DataBindings.Add("Text", bs, "Osoba", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, string.Empty);
                tbOsoba.MaxLength = dt.Columns["Osoba"].MaxLength;

                // The audit fields use the default update mode and only display values stamped in
                // code.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (string.IsNullOrEmpty(_symbol))//Znaczy ze nowy dokuemnt
                {
                    // AddNew appends a row to dt and makes it current, so bs.Current below is that
                    // new row.
                    bs.AddNew();
                    drv = (System.Data.DataRowView)bs.Current;
                    drv["JK"] = _JK;

                    // FindNew queries the database, so the proposed symbol reflects rows saved up
                    // to this moment.
                    drv["Symbol"] = FindNew();
                    drv["Uzytkownik"] = gReGNETTools.CommonInfo.LoginName;
                    drv["Aktualizacja"]= DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    drv = (System.Data.DataRowView)bs.Current;
                    drv.BeginEdit();//Bez ednita pozostają wartości domyślne!!!!
                }
            }
        }
        //===========================================================================
        private string FindNew()
        {
            // Len starts as the length of the longest symbol already stored for this JK and is
            // raised to at least 2.
            int Len= Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(
                String.Format(@"select MAX(LEN(Symbol)) FROM kdsKomorkiKosztow WHERE JK={0}", _JK)));        //domyslna dlug to inne dane, wiec minimum 2
            if (Len < 2) Len = 2;
            // In LIKE each '_' matches exactly one character, so a mask of Len underscores plus
            // '%' selects symbols at least Len characters long. With descending order, the
            // greatest such symbol is taken; for Len 3 the pattern is '___%'.
            string mask = new string('_', Len);
            string A_Symb = Convert.ToString(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(
                String.Format(@"SELECT TOP 1 Symbol FROM kdsKomorkiKosztow WHERE JK={0} AND Symbol LIKE '{1}%' ORDER BY Symbol DESC", _JK,mask)));        //statyczny pobor bez wiazania z w spisem

            // Len is raised to the found symbol's length when that length is over 10, and is then
            // capped at 10.
            if (A_Symb.Length > 10) Len = A_Symb.Length;
            if (Len > 10) Len = 10;
            string RetSymb = gReGNETTools.CommonInfo.GenerateNewNumberInString(A_Symb, Len);

            // If the generator returns the same symbol and Len is below 10, it is called again
            // with '0' appended and one more character. Example: A_Symb "AB", Len 2 gives a retry
            // with "AB0" and Len 3.
            if (RetSymb == A_Symb && Len < 10)          //np paski 8 w bazie, ale mozna dodac wiecej
            {
                Len++;
                RetSymb = gReGNETTools.CommonInfo.GenerateNewNumberInString(A_Symb + '0', Len);
            }

            return RetSymb;
        }

        private void F_Komorki_Add_Load(object sender, System.EventArgs e)
        {
            OpenData();
        }

        private void F_Komorki_Add_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys are left unhandled unless they appear in the accelerator table.
            e.Handled = false;

            var accel = new gReGNETTools.AcceleratorKey(e.KeyData);
            gReGNETTools.Accelerators accelId = gReGNETTools.Accelerators.Unspecified;

            // A key found in the accelerator table is always marked handled; only Exit and Save
            // have an action here.
            if (gReGNETTools.Parametry.accelHash.ContainsKey(accel))
            {
                accelId = (gReGNETTools.Accelerators)gReGNETTools.Parametry.accelHash[e.KeyData];

                switch (accelId)
                {
                    case gReGNETTools.Accelerators.Exit: Close(); break;
                    case gReGNETTools.Accelerators.Save: SaveData(); break;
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

        #region Validating

        private void btnFindNew_Click(object sender, System.EventArgs e)
        {
            // Setting Text pushes the generated symbol into the row through the OnPropertyChanged
            // binding; it is checked for uniqueness only when validation runs.
            tbSymbol.Text = FindNew();
        }

        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty symbol cancels validation; with AutoValidate set to EnableAllowFocusChange,
            // focus can still move and the error icon stays.
            e.Cancel = tbSymbol.Text.Length == 0;
            if (e.Cancel) errorProv.SetError(tbSymbol, "Symbol komórki jest polem wymaganym");
            else
            {
                // Counts other rows of this JK with the typed symbol, skipping the symbol being
                // edited so that an unchanged symbol passes. Single quotes are doubled for the SQL
                // literal. Example: editing "AB" and leaving "AB" gives Symbol='AB' AND
                // Symbol<>'AB', a count of 0. In add mode _symbol becomes an empty string.
                e.Cancel = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(String.Format(
                    "SELECT COUNT(*) FROM kdsKomorkiKosztow where JK={0} AND (Symbol='{1}' AND Symbol<>'{2}')", _JK,
                    tbSymbol.Text.Replace("'", "''"), (_symbol ?? string.Empty).Replace("'", "''")))) > 0;
                if (e.Cancel) errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
            }
        }

        private void tbSymbol_Validated(object sender, System.EventArgs e)
        {
            // Clears the icon once the symbol passes both checks.
            errorProv.SetError(tbSymbol, string.Empty);
        }

        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nazwa is required; an empty box cancels validation and shows the error icon.
            e.Cancel = tbNazwa.Text.Length == 0;
            if (e.Cancel) errorProv.SetError(tbNazwa, "Nazwa komórki jest polem wymaganym");
        }

        private void tbNazwa_Validated(object sender, System.EventArgs e)
        {
            // Clears the icon once Nazwa is not empty.
            errorProv.SetError(tbNazwa, string.Empty);
        }

        #endregion Validating

        #region EFE_code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the designer components, such as errorProv, released
            // before the base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Komorki_Add));
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbSymbol = new gnCommonControls.gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbOsoba = new gnCommonControls.gnTextBoxCtrl();
            this.lblKodZawodu = new System.Windows.Forms.Label();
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
            // tbOsoba
            // 
            this.tbOsoba.AutoSelectText = false;
            this.tbOsoba.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbOsoba.FocusedForeColor = System.Drawing.Color.Black;
            this.tbOsoba.Location = new System.Drawing.Point(96, 66);
            this.tbOsoba.Name = "tbOsoba";
            this.tbOsoba.Size = new System.Drawing.Size(358, 21);
            this.tbOsoba.TabIndex = 5;
            // 
            // lblKodZawodu
            // 
            this.lblKodZawodu.AutoSize = true;
            this.lblKodZawodu.Location = new System.Drawing.Point(12, 69);
            this.lblKodZawodu.Name = "lblKodZawodu";
            this.lblKodZawodu.Size = new System.Drawing.Size(79, 15);
            this.lblKodZawodu.TabIndex = 4;
            this.lblKodZawodu.Text = "Zarządzający";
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
            // F_Komorki_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 150);
            this.Controls.Add(this.btnFindNew);
            this.Controls.Add(this.tbOsoba);
            this.Controls.Add(this.lblKodZawodu);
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
            this.Name = "F_Komorki_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Komorki dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_Komorki_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Komorki_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        #endregion EFE_code
    }
}
