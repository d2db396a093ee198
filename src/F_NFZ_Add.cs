/*
 * Opens a dialog that adds or edits one row of kdsKasyChorych, identified by its Symbol. On Load,
 * OpenData builds a SqlDataAdapter with a parameterised select plus hand-built insert and update
 * commands, fills a DataTable, and binds the text boxes to it through a BindingSource. A null or
 * empty symbol starts a new row; otherwise the fetched row is put into edit mode. The current row
 * view drv is shared by OpenData, SaveData and CurrSymb, so the last two depend on OpenData having
 * succeeded. SaveData runs the field validators, stamps user and time, and pushes the row through
 * the adapter.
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
        public class F_NFZ_Add : Form
        {
            private DataTable dt              = new DataTable();
            private BindingSource bs          = new BindingSource();
            private DataRowView drv;
            private string _symbol;
            private SqlDataAdapter da;

            /// <summary>
            /// A null or empty symbol selects add mode. Nothing is read from the database until the
            /// Load event calls OpenData.
            /// </summary>
            public F_NFZ_Add(string symbol)
            {
                InitializeComponent();
                _symbol = symbol;
            }

        public string CurrSymb
        {
            // Reads from drv, which stays null until OpenData binds a row. Reading it before a
            // successful load throws a NullReferenceException.
            get { return Convert.ToString(drv["Symbol"]); }
        }

        #region DB

            #region SaveData
            private void SaveData()
            {
                // Raises Validating on each enabled child. The tbSymbol and tbNazwa handlers
                // cancel on an empty or duplicate value, which makes this false and shows the
                // warning instead of saving.
                if (ValidateChildren(ValidationConstraints.Enabled))
                {
                    if (Validate())
                    {
                        try
                        {
                            // The user and timestamp are written into the row right before the
                            // update, so they record the save moment rather than the time the
                            // dialog opened.
                            drv["Uzytkownik"]       = CommonInfo.LoginName;
                            drv["Aktualizacja"]     = DateTime.Now;
                            // Commits the pending binding edit into the DataRow, so the adapter
                            // sees it as Added or Modified.
                            bs.EndEdit();
                            // Runs InsertCommand for an added row and UpdateCommand for a modified
                            // one. On a SqlException the dialog stays open with the row still in
                            // the table.
                            da.Update(dt);

                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        catch (SqlException e)
                        {
                            CommonInfo.SQLErrorHandlerMsg(e);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion

            #region OpenData
            private void OpenData()
            {
                // The flag stays false if building the commands or the fill throws. In that case
                // no bindings are made and drv stays null.
                Boolean go = false;
                try
                {
                    SqlCommand cmdSelect          = new SqlCommand("select Symbol, Nazwa, Aktualizacja, Uzytkownik from kdsKasyChorych WHERE Symbol=@SymbolSel", CommonInfo.Conn);
                    cmdSelect.Parameters.Add(new SqlParameter("@SymbolSel", SqlDbType.VarChar));
                    // A null symbol is sent as DBNull. Under SQL's NULL comparison rules, Symbol =
                    // NULL matches nothing, so the fill brings back only the schema.
                    cmdSelect.Parameters["@SymbolSel"].Value = (object)_symbol ?? DBNull.Value;
                    da                            = new SqlDataAdapter(cmdSelect);
                    da.MissingSchemaAction        = MissingSchemaAction.AddWithKey;

                    SqlCommand cmdInsert          = new SqlCommand(@"INSERT INTO kdsKasyChorych
                                                        (Symbol, Nazwa, Aktualizacja, Uzytkownik)
                                                        VALUES
                                                        (@Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)", da.SelectCommand.Connection);

                    // The WHERE clause binds @SymbolOryg to the Original version of Symbol, so the
                    // key itself can be changed. For example, editing 01 to 02 runs SET
                    // Symbol='02' WHERE Symbol='01'.
                    SqlCommand cmdUpdate          = new SqlCommand(@"UPDATE kdsKasyChorych SET
                                                        Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                                        WHERE Symbol=@SymbolOryg"                                         , da.SelectCommand.Connection);

                    // Each parameter names a SourceColumn, so during Update the adapter copies
                    // that column's Current value from the row being saved.
                    String param = "Symbol";
                    cmdInsert.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                    cmdInsert.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdInsert.Parameters["@" + param].SourceColumn = param;

                    param = "Nazwa";
                    cmdInsert.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                    cmdInsert.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdInsert.Parameters["@" + param].SourceColumn = param;

                    param = "Aktualizacja";
                    cmdInsert.Parameters.Add(new SqlParameter("@" + param, SqlDbType.DateTime));
                    cmdInsert.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdInsert.Parameters["@" + param].SourceColumn = param;

                    param = "Uzytkownik";
                    cmdInsert.Parameters.Add(new SqlParameter("@" + param, SqlDbType.NVarChar));
                    cmdInsert.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdInsert.Parameters["@" + param].SourceColumn = param;

                    param = "SymbolOryg";
                    cmdUpdate.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                    cmdUpdate.Parameters["@" + param].SourceVersion = DataRowVersion.Original;
                    cmdUpdate.Parameters["@" + param].SourceColumn = "Symbol";

                    param = "Symbol";
                    cmdUpdate.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                    cmdUpdate.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdUpdate.Parameters["@" + param].SourceColumn = param;

                    param = "Nazwa";
                    cmdUpdate.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                    cmdUpdate.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdUpdate.Parameters["@" + param].SourceColumn = param;

                    param = "Aktualizacja";
                    cmdUpdate.Parameters.Add(new SqlParameter("@" + param, SqlDbType.DateTime));
                    cmdUpdate.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdUpdate.Parameters["@" + param].SourceColumn = param;

                    param = "Uzytkownik";
                    cmdUpdate.Parameters.Add(new SqlParameter("@" + param, SqlDbType.NVarChar));
                    cmdUpdate.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                    cmdUpdate.Parameters["@" + param].SourceColumn = param;

                    da.InsertCommand = cmdInsert;
                    da.UpdateCommand = cmdUpdate;

                    // Fill opens and closes the connection itself if it is closed. For an existing
                    // symbol it yields that one row.
                    da.Fill(dt);
                    go = true;
                }
                catch (Exception e)
                {
                    // The error text is shown, but the form still opens with unbound, empty boxes.
                    MessageBox.Show(e.Message);
                }
                if (go)
                {
                    bs.DataSource = dt;

                    // OnPropertyChanged pushes every keystroke into the row, so drv already holds
                    // the typed value when validation and saving run.
                    tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                    tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;

                    tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                    tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                    tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                    tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");
                    if (String.IsNullOrEmpty(_symbol))
                    {
                        // AddNew appends a row in edit state and makes it Current, so drv points
                        // at the new, not yet committed row.
                        bs.AddNew();
                        drv = (DataRowView)bs.Current;

                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;
                        bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                    }
                    else
                    {
                        drv = (DataRowView)bs.Current;
                        // Opens an edit on the existing row, which the EndEdit in SaveData later
                        // commits.
                        drv.BeginEdit();
                    }
                }
            }
            #endregion

            #region FindNew

            private String FindNew()
            {
                String zn = "";

                int org = 1;

                // Takes the length of the longest stored symbol, raised to at least 1.
                int len = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(@"select MAX(LEN(Symbol)) FROM kdsKasyChorych"));

                if (len < 1)
                    len = 1;

                // A pattern of len underscores followed by % matches symbols with at least len
                // characters. The descending order picks the greatest of them by string
                // comparison; for example, len 3 gives LIKE '___%'.
                Object objMax = CommonInfo.ReturnSingleValueFromSQL(String.Format(@"SELECT TOP 1 Symbol FROM kdsKasyChorych WHERE Symbol LIKE '{0}%' ORDER BY Symbol DESC", new String('_', len)));
                zn = Convert.ToString(objMax);

                // With org fixed at 1, these two steps always leave len at 1. For example, zn 150
                // first sets len to 3, and the cap then brings it back to 1.
                if (zn.Length > org)
                    len = zn.Length;

                if (len > org)
                    len = org;

                // Hands the current greatest symbol and len to the shared helper in CommonInfo,
                // whose result becomes the proposed symbol.
                String ret = CommonInfo.GenerateNewNumberInString(zn, len);

                if (ret == zn && len < org)
                {
                    len += 1;
                    ret = CommonInfo.GenerateNewNumberInString(zn + "0", len);
                }
                return ret;
            }
            #endregion

        #endregion DB

        #region controlEvents


            private void F_WykszTyp_Add_Load(object sender, EventArgs e)
            {
                OpenData();
            }

            /// <summary>
            /// KeyPreview is set on the form, so this handler sees keys before the focused control
            /// does.
            /// </summary>
            private void F_WykszTyp_Add_KeyDown(object sender,KeyEventArgs e)
            {
            	e.Handled = false;
            	AcceleratorKey ak = new AcceleratorKey(e.KeyData);
            	Accelerators accel = Accelerators.Unspecified;
            	if (Parametry.accelHash.ContainsKey(ak))
            	{
                    accel = (Accelerators)Parametry.accelHash[e.KeyData];
                    switch(accel)
                    {
                        case Accelerators.Exit:
                            Close();
                            break;

                        case Accelerators.Save:
                            SaveData();
                            break;
                     }
            		// Any key found in the accelerator table is marked handled, even if it maps to
            		// neither Exit nor Save.
            		e.Handled = true;
            	}
            }

        #endregion controlEvents

        #region menuEvents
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
                // Setting Text goes through the OnPropertyChanged binding, so the proposal lands
                // in the row's Symbol column at once.
                tbSymbol.Text = FindNew();
            }

            private void tbSymbol_Validating(object sender, CancelEventArgs e)
            {
            	e.Cancel = (tbSymbol.Text.Length == 0);
            	if (e.Cancel)
                {
                    errorProv.SetError(tbSymbol, "Symbol jest polem wymaganym");
                }
                else
                {
                    // Counts other rows with the typed symbol, excluding the symbol being edited,
                    // with quotes doubled inside the literals. For example, keeping 01 while
                    // editing 01 gives a count of 0, but typing an existing 02 gives 1 and
                    // cancels.
                    e.Cancel = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL(String.Format(@"SELECT COUNT(*) FROM kdsKasyChorych where Symbol='{0}' AND Symbol<>'{1}'", tbSymbol.Text.Replace("'", "''"), (_symbol ?? String.Empty).Replace("'", "''")))) > 0;
                    if (e.Cancel)
                    {
                        errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
                    }
                }
            }

            private void tbSymbol_Validated(object sender, EventArgs e)
            {
            	// Clears the error icon once the field passes, because the Validating handlers
            	// only set it.
            	errorProv.SetError(tbSymbol, String.Empty);
            }

            private void tbNazwa_Validating(object sender, CancelEventArgs e)
            {
            	// Only emptiness is checked here. Length is already limited by MaxLength from the
            	// schema.
            	e.Cancel = (tbNazwa.Text.Length == 0);
            	if (e.Cancel)
                {
                    errorProv.SetError(tbNazwa, "Nazwa jest polem wymaganym");
                }
            }

            private void tbNazwa_Validated(object sender, EventArgs e)
            {
            	errorProv.SetError(tbNazwa, String.Empty);
            }
        
        #endregion menuEvents 

        #region dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns errorProv, so disposing the container also releases the error
                // provider.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion dispose

        #region windowsGenerated
        private Button btnExit;
        private Button btnSave;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbSymbol;
        private Label lblID;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private Label lblNazwa;
        private ErrorProvider errorProv;
        private Button btnFindNew;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates and lays out the controls, and wires the Validating, Validated, Click, Load and
        /// KeyDown handlers. btnExit has CausesValidation off and is the CancelButton, so closing
        /// skips field validation. AutoValidate EnableAllowFocusChange lets focus leave an invalid
        /// box while its error icon stays.
        /// </summary>
        private void InitializeComponent()
        {
            this.components                 = new System.ComponentModel.Container();
            Label lblWprowadzil;
            Label lblDataWprowadzenia;
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(F_NFZ_Add));
            this.tbAktualizacja             = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik               = new gnCommonControls.gnTextBoxCtrl();
            this.tbSymbol                   = new gnCommonControls.gnTextBoxCtrl();
            this.lblID                      = new Label();
            this.tbNazwa                    = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa                   = new Label();
            this.errorProv                  = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnExit                    = new Button();
            this.btnFindNew                 = new Button();
            this.btnSave                    = new Button();
            lblDataWprowadzenia             = new System.Windows.Forms.Label();
            lblWprowadzil                   = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize    = true;
            lblDataWprowadzenia.Location    = new System.Drawing.Point(347, 108);
            lblDataWprowadzenia.Name        = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size        = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex    = 13;
            lblDataWprowadzenia.Text        = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize          = true;
            lblWprowadzil.Location          = new System.Drawing.Point(15, 108);
            lblWprowadzil.Name              = "lblWprowadzil";
            lblWprowadzil.Size              = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex          = 10;
            lblWprowadzil.Text              = "Aktualizował:";
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor   = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location    = new System.Drawing.Point(389, 105);
            this.tbAktualizacja.Name        = "tbAktualizacja";
            this.tbAktualizacja.ReadOnly    = true;
            this.tbAktualizacja.Size        = new System.Drawing.Size(200, 21);
            this.tbAktualizacja.TabIndex    = 12;
            this.tbAktualizacja.TabStop     = false;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.AutoSelectText = false;
            this.tbUzytkownik.BackColor     = System.Drawing.SystemColors.Control;
            this.tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUzytkownik.Location      = new System.Drawing.Point(95, 105);
            this.tbUzytkownik.Name          = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly      = true;
            this.tbUzytkownik.Size          = new System.Drawing.Size(242, 21);
            this.tbUzytkownik.TabIndex      = 11;
            this.tbUzytkownik.TabStop       = false;
            // 
            // tbSymbol
            // 
            this.tbSymbol.AllowNegativeSign = false;
            this.tbSymbol.AutoSelectText    = false;
            this.tbSymbol.CharacterCasing   = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSymbol.FocusedBackColor  = System.Drawing.Color.LemonChiffon;
            this.tbSymbol.FocusedForeColor  = System.Drawing.Color.Black;
            this.tbSymbol.Location          = new System.Drawing.Point(95, 31);
            this.tbSymbol.Name              = "tbSymbol";
            this.tbSymbol.Size              = new System.Drawing.Size(89, 21);
            this.tbSymbol.TabIndex          = 1;
            this.tbSymbol.Validating        += new System.ComponentModel.CancelEventHandler(this.tbSymbol_Validating);
            this.tbSymbol.Validated         += new System.EventHandler(this.tbSymbol_Validated);
            // 
            // lblID
            // 
            this.lblID.AutoSize             = true;
            this.lblID.Location             = new System.Drawing.Point(12, 34);
            this.lblID.Name                 = "lblID";
            this.lblID.Size                 = new System.Drawing.Size(51, 15);
            this.lblID.TabIndex             = 0;
            this.lblID.Text                 = "Symbol ";
            // 
            // tbNazwa
            // 
            this.tbNazwa.AllowNegativeSign  = false;
            this.tbNazwa.AutoSelectText     = false;
            this.tbNazwa.FocusedBackColor   = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor   = System.Drawing.Color.Black;
            this.tbNazwa.Location           = new System.Drawing.Point(95, 58);
            this.tbNazwa.Name               = "tbNazwa";
            this.tbNazwa.Size               = new System.Drawing.Size(358, 21);
            this.tbNazwa.TabIndex           = 3;
            this.tbNazwa.Validating         += new System.ComponentModel.CancelEventHandler(this.tbNazwa_Validating);
            this.tbNazwa.Validated          += new System.EventHandler(this.tbNazwa_Validated);
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize          = true;
            this.lblNazwa.Location          = new System.Drawing.Point(12, 61);
            this.lblNazwa.Name              = "lblNazwa";
            this.lblNazwa.Size              = new System.Drawing.Size(45, 15);
            this.lblNazwa.TabIndex          = 2;
            this.lblNazwa.Text              = "Nazwa";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // btnExit
            // 
            this.btnExit.Anchor             = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation   = false;
            this.btnExit.DialogResult       = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image              = ((System.Drawing.Image)(res.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign         = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location           = new System.Drawing.Point(495, 62);
            this.btnExit.Name               = "btnExit";
            this.btnExit.Size               = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex           = 16;
            this.btnExit.Text               = "Zakończ";
            this.btnExit.TextAlign          = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click              += new System.EventHandler(this.btnExit_Click);
            // 
            // btnFindNew
            // 
            this.btnFindNew.FlatAppearance.BorderSize = 0;
            this.btnFindNew.FlatStyle       = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindNew.Image           = ((System.Drawing.Image)(res.GetObject("btnFindNew.Image")));
            this.btnFindNew.Location        = new System.Drawing.Point(65, 30);
            this.btnFindNew.Name            = "btnFindNew";
            this.btnFindNew.Size            = new System.Drawing.Size(27, 23);
            this.btnFindNew.TabIndex        = 17;
            this.btnFindNew.TabStop         = false;
            this.btnFindNew.UseVisualStyleBackColor = true;
            this.btnFindNew.Visible         = false;
            this.btnFindNew.Click           += new System.EventHandler(this.btnFindNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor             = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image              = ((System.Drawing.Image)(res.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign         = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location           = new System.Drawing.Point(495, 31);
            this.btnSave.Name               = "btnSave";
            this.btnSave.Size               = new System.Drawing.Size(94, 25);
            this.btnSave.TabIndex           = 15;
            this.btnSave.Text               = "Zapisz";
            this.btnSave.TextAlign          = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click              += new System.EventHandler(this.btnSave_Click);
            // 
            // F_NFZ_Add
            // 
            this.AutoScaleDimensions        = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode              = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate               = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton               = this.btnExit;
            this.ClientSize                 = new System.Drawing.Size(601, 141);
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
            this.Font                       = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle            = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview                 = true;
            this.MaximizeBox                = false;
            this.MinimizeBox                = false;
            this.Name                       = "F_NFZ_Add";
            this.StartPosition              = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text                       = "Oddziały NFZ   dodawanie/edycja";
            this.Load                       += new System.EventHandler(this.F_WykszTyp_Add_Load);
            this.KeyDown                    += new System.Windows.Forms.KeyEventHandler(this.F_WykszTyp_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion windowsGenerated
    }
}
