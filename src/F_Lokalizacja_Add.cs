/*
 * Adds or edits one kdsLokalizacja row for a given JK in a modal dialog. On Load, OpenData selects
 * the matching row into a DataTable, builds explicit INSERT and UPDATE commands on the adapter,
 * binds the text boxes through a BindingSource, and then either appends a new row (empty symbol)
 * or starts editing the loaded one. The Save button or Save accelerator runs SaveData, which
 * validates the Symbol and Nazwa boxes, stamps user and time on the shared row view, writes it
 * through the adapter and closes with OK. The adapter, table and row view are shared fields, so
 * SaveData and CurrSymb depend on OpenData having filled and bound successfully first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using gnCommonControls;
using gReGNETTools;

namespace TellaTra
{
	/// <summary>
	/// Dodawanie i edycja lokalizacji.
	/// </summary>
    public class F_Lokalizacja_Add : Form
    {
        /// <summary>
        /// Holds at most the one row selected by JK and Symbol, plus the row appended in add mode;
        /// the adapter writes it back.
        /// </summary>
        private DataTable dt = new DataTable();
        /// <summary>
        /// Row view being edited; it is assigned only in OpenData after a successful fill, and
        /// SaveData and CurrSymb read it.
        /// </summary>
        private DataRowView drv = null;
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Every query is scoped to this JK; a null or empty _symbol selects add mode, otherwise it
        /// names the row to load and the symbol the duplicate check excludes.
        /// </summary>
        private Int16 _JK;
        private String _symbol;
        /// <summary>
        /// Created in OpenData with the select, insert and update commands; SaveData reuses it to
        /// write the row back.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter da;

        /// <param name="JK"></param>
        /// <param name="symbol"></param>
        public F_Lokalizacja_Add(Int16 JK, String symbol)
        {

            InitializeComponent();
            _JK = JK;
            _symbol = symbol;
        }

        /// <summary>
        /// Akotualnie zaznaczony rekord
        /// </summary>
        public String CurrSymb
        {
            // Reads Symbol from the current row view, so after a save it returns the symbol as
            // typed, including a renamed one.
            get { return (Convert.ToString(drv["Symbol"])); }
        }

        private void SaveData()
        {
            // ValidateChildren raises Validating on each enabled child, so tbSymbol_Validating and
            // tbNazwa_Validating can block the save and trigger the warning below.
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                // If this returns false the method ends without a message and the dialog stays
                // open.
                if (this.Validate())
                {
                    try
                    {
                        // User and time are stamped just before writing, overwriting the values
                        // set when the row was added or loaded.
                        this.drv["Uzytkownik"] = CommonInfo.LoginName;
                        this.drv["Aktualizacja"] = DateTime.Now;
                        // EndEdit commits the pending bound edit into the DataRow, so Update sees
                        // the row as Added or Modified.
                        bs.EndEdit();
                        // The row's RowState decides the command: an added row runs InsertCommand,
                        // a modified one UpdateCommand.
                        da.Update(dt);
                        // OK tells the caller the row was stored; it can then read CurrSymb.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException se)
                    {
                        // SQL errors go to the shared handler and the dialog stays open, so the
                        // user can correct the data and retry.
                        CommonInfo.SQLErrorHandlerMsg(se);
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
            // Set only after the fill succeeds; without it the bindings below would be attached to
            // a table with no schema.
            bool fill_ok = false;

            try
            {

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("select JK, Symbol, Nazwa, Adres, Aktualizacja, Uzytkownik from kdsLokalizacja WHERE JK=@JK AND Symbol=@Symbol", CommonInfo.Conn);
                cmd.Parameters.Add("@JK", System.Data.SqlDbType.SmallInt).Value = _JK;
                // A null symbol is sent as DBNull, and under default ANSI null handling "Symbol =
                // NULL" matches nothing, so the fill yields an empty table that still has the
                // schema for add mode.
                cmd.Parameters.Add("@Symbol", System.Data.SqlDbType.VarChar).Value = (object)_symbol ?? DBNull.Value;

                da = new System.Data.SqlClient.SqlDataAdapter(cmd);
                // AddWithKey loads the key and column lengths, which the MaxLength assignments
                // below read.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                #region SqlCommand implementacja
                System.Data.SqlClient.SqlCommand sqlInsert = new System.Data.SqlClient.SqlCommand("INSERT INTO kdsLokalizacja\r\n                                                        (JK, Symbol, Nazwa, Adres, Aktualizacja, Uzytkownik)\r\n                                                        VALUES\r\n                                                        (@JK, @Symbol, @Nazwa, @Adres, @Aktualizacja, @Uzytkownik)", da.SelectCommand.Connection);

                // The WHERE uses @SymbolOryg rather than @Symbol, so the symbol itself can be
                // renamed.
                System.Data.SqlClient.SqlCommand sqlUpdate = new System.Data.SqlClient.SqlCommand("UPDATE kdsLokalizacja SET\r\n                                                        Symbol=@Symbol, Nazwa=@Nazwa, Adres=@Adres, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik\r\n                                                        WHERE JK=@JK AND Symbol=@SymbolOryg", da.SelectCommand.Connection);

                var sqlPrm = "@JK";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlPrm, System.Data.SqlDbType.SmallInt));
                // Current version sends the value as edited in the row.
                sqlInsert.Parameters[sqlPrm].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlPrm].SourceColumn = "JK";

                var sqlParamName = "@Symbol";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlInsert.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlParamName].SourceColumn = "Symbol";

                sqlParamName = "@Nazwa";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlInsert.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlParamName].SourceColumn = "Nazwa";

                sqlParamName = "@Adres";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlInsert.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlParamName].SourceColumn = "Adres";

                sqlParamName = "@Aktualizacja";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.DateTime));
                sqlInsert.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlParamName].SourceColumn = "Aktualizacja";

                sqlParamName = "@Uzytkownik";
                sqlInsert.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.NVarChar));
                sqlInsert.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlInsert.Parameters[sqlParamName].SourceColumn = "Uzytkownik";

                sqlPrm = "@JK";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlPrm, System.Data.SqlDbType.SmallInt));
                sqlUpdate.Parameters[sqlPrm].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlPrm].SourceColumn = "JK";

                sqlParamName = "@SymbolOryg";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                // Original version supplies the symbol as loaded. For example, loading A1 and
                // renaming it to B1 runs SET Symbol=B1 ... WHERE Symbol=A1.
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Original;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Symbol";

                sqlParamName = "@Symbol";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Symbol";

                sqlParamName = "@Nazwa";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Nazwa";

                sqlParamName = "@Adres";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.VarChar));
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Adres";

                sqlParamName = "@Aktualizacja";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.DateTime));
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Aktualizacja";

                sqlParamName = "@Uzytkownik";
                sqlUpdate.Parameters.Add(new System.Data.SqlClient.SqlParameter(sqlParamName, System.Data.SqlDbType.NVarChar));
                sqlUpdate.Parameters[sqlParamName].SourceVersion = System.Data.DataRowVersion.Current;
                sqlUpdate.Parameters[sqlParamName].SourceColumn = "Uzytkownik";

                da.InsertCommand = sqlInsert;
                da.UpdateCommand = sqlUpdate;
                #endregion

                // Any exception here, including a failed connection, is shown as a message and
                // leaves the form without bindings.
                da.Fill(dt);
                fill_ok = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (fill_ok)
            {
                bs.DataSource = dt;

                // OnPropertyChanged pushes each keystroke into the row instead of waiting for the
                // box to lose focus.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                // The column length from the key-info schema caps how many characters can be
                // typed.
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;
                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;
                // The trailing String.Empty is the binding's null value, so a DBNull Adres is
                // displayed as an empty box.
                tbAdres.DataBindings.Add("Text", bs, "Adres", true, DataSourceUpdateMode.OnPropertyChanged, String.Empty);
                tbAdres.MaxLength = dt.Columns["Adres"].MaxLength;

                // These read-only boxes use default binding and only display the stamps set in
                // code.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (String.IsNullOrEmpty(_symbol))
                {
                    // AddNew appends a row to dt and makes it current; JK comes from the
                    // constructor because no box edits it.
                    bs.AddNew();
                    drv = (System.Data.DataRowView)bs.Current;
                    drv["JK"] = _JK;
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    // In edit mode the loaded row is current; BeginEdit holds changes as pending
                    // until bs.EndEdit in SaveData.
                    drv = (System.Data.DataRowView)bs.Current;
                    drv.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Znajduje nowy symbol lokalizacji i zwraca go jako string
        /// </summary>
        /// <returns></returns>
        private String FindNew()
        {
            String nr;
            
            // The width is the longest symbol length for this JK, raised to at least 2.
            Int32 len = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(String.Format("select MAX(LEN(Symbol)) FROM kdsLokalizacja WHERE JK={0}", _JK)));
            if (len < 2)
            {
                len = 2;
            }
            // '_' is the single-character LIKE wildcard, so this pattern followed by % matches
            // symbols at least len long, and DESC ordering returns the greatest. For example, with
            // len 2 among A1, B12 and C9 it returns C9, because ordering is by string.
            String palnik = new String('_', len);
            nr = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT TOP 1 Symbol FROM kdsLokalizacja WHERE JK={0} AND Symbol LIKE '{1}%' ORDER BY Symbol DESC", _JK, palnik)));
            // Together with the cap below, len ends between 2 and 10.
            if (nr.Length > 10)
            {
                len = nr.Length;
            }
            if (len > 10)
            {
                len = 10;
            }
            // The greatest existing symbol and the width are passed to the shared generator.
            String ret = CommonInfo.GenerateNewNumberInString(nr, len);

            // If the generator returns its input unchanged and the width allows it, a retry is
            // made with a '0' appended and a width one larger. For example, nr '99' with len 2 is
            // retried as '990' with width 3.
            if (ret == nr && len < 10)
            {
                len = len + 1;
                ret = CommonInfo.GenerateNewNumberInString(nr + "0", len);
            }

            return (ret);
        }

        /// <summary>
        /// Obsługa wejściowa okna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Lokalizacja_Add_Load(object sender, EventArgs e)
        {
            // Runs on Load, after InitializeComponent has created the controls that OpenData
            // binds.
            OpenData();
        }


        #region Obsługa IButtonControl

        private void F_Lokalizacja_Add_KeyDown(object sender, KeyEventArgs e)
        {
            // Unmapped keys stay unhandled and reach the focused control; KeyPreview lets the form
            // see keys first.
            e.Handled = false;
            AcceleratorKey accKey = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(accKey))
            {
                accel = (Accelerators)Parametry.accelHash[e.KeyData];
                // Exit closes the form and Save runs SaveData; any other mapped accelerator is
                // still marked handled below.
                switch (accel)
                {
                    case Accelerators.Exit:
                        {
                            Close();
                            break;
                        }
                    case Accelerators.Save:
                        {
                            SaveData();
                            break;
                        }
                }
                e.Handled = true;
            }
        }
        #endregion Obsługa IButtonControl

        #region Buttony
        /// <summary>
        /// Button zapisania danych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Same path as the Save accelerator, including the validation inside SaveData.
            SaveData();
        }

        /// <summary>
        /// Przycisk zakończenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // CausesValidation is off on btnExit, so clicking it does not validate the focused box
            // first.
            Close();
        }

        #endregion Buttony

        #region Walidacje pól

        private void tbSymbol_Validating(object sender, CancelEventArgs e)
        {
            // An empty symbol cancels. With AutoValidate set to EnableAllowFocusChange, focus can
            // still move, but ValidateChildren in SaveData reports the failure.
            e.Cancel = tbSymbol.Text.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, String.Format("{0} jest polem wymaganym", "Symbol lokalizacji"));
                return;
            }
            // Counts other rows of this JK with the typed symbol, excluding the symbol being
            // edited, and doubles quotes for the SQL literals. For example, editing A1 and keeping
            // A1 counts zero, while typing B1 when B1 exists counts one and cancels.
            e.Cancel = (Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT COUNT(*) FROM kdsLokalizacja where JK={0} AND (Symbol='{1}' AND Symbol<>'{2}')", _JK, tbSymbol.Text.Replace("'", "''"), (_symbol ?? String.Empty).Replace("'", "''")))) > 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
            }
        }

        private void tbSymbol_Validated(object sender, EventArgs e)
        {
            // Clears the error icon once the box validates.
            errorProv.SetError(tbSymbol, String.Empty);
        }

        private void tbNazwa_Validating(object sender, CancelEventArgs e)
        {
            // Nazwa is required; Adres has no validator, so it may be left empty.
            e.Cancel = tbNazwa.Text.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(tbNazwa, String.Format("{0} jest polem wymaganym", "Nazwa lokalizacji"));
            }
        }

        private void tbNazwa_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbNazwa, String.Empty);
        }

        #endregion Walidacje pól

        #region Auto-generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent; OpenData binds the text boxes, and tbAktualizacja and
        /// tbUzytkownik are read-only.
        /// </summary>
        private gnTextBoxCtrl tbAktualizacja;
        private gnTextBoxCtrl tbUzytkownik;
        private gnTextBoxCtrl tbSymbol;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblNazwa;
        private ErrorProvider errorProv;
        private gnTextBoxCtrl tbAdres;
        private Label lblKodZawodu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, so disposing it releases that provider as well.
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
            Label lblDataWprowadzenia;
            Label lblWprowadzil;
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Lokalizacja_Add));
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbSymbol = new gnCommonControls.gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbAdres = new gnCommonControls.gnTextBoxCtrl();
            this.lblKodZawodu = new System.Windows.Forms.Label();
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
            // tbAdres
            // 
            this.tbAdres.AutoSelectText = false;
            this.tbAdres.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAdres.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAdres.Location = new System.Drawing.Point(96, 66);
            this.tbAdres.Name = "tbAdres";
            this.tbAdres.Size = new System.Drawing.Size(358, 21);
            this.tbAdres.TabIndex = 5;
            // 
            // lblKodZawodu
            // 
            this.lblKodZawodu.AutoSize = true;
            this.lblKodZawodu.Location = new System.Drawing.Point(12, 69);
            this.lblKodZawodu.Name = "lblKodZawodu";
            this.lblKodZawodu.Size = new System.Drawing.Size(38, 15);
            this.lblKodZawodu.TabIndex = 4;
            this.lblKodZawodu.Text = "Adres";
            // 
            // F_Lokalizacja_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 150);
            this.Controls.Add(this.tbAdres);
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
            this.Name = "F_Lokalizacja_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lokalizacja   dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_Lokalizacja_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Lokalizacja_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion Auto-generated code

   }

}
