/*
 * Windows Forms dialog that adds or edits one row of the kdsNiepelnosprawnosc table through a
 * DataTable, a BindingSource and a SqlDataAdapter. The constructor stores the symbol, the Load
 * handler calls OpenData to fetch the row, build the INSERT and UPDATE commands and bind the text
 * boxes, and SaveData stamps the user and time and writes the row back. The fields drv, dt, bs and
 * da are shared by these methods, so OpenData must run before SaveData or CurrSymb. The Save and
 * Exit buttons and the accelerator keys lead to the same save and close paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using gnCommonControls;
using gReGNETTools;

namespace TellaTra
{
    /// <summary>
    /// Okienko dodawania/edycji niepełnosprawności
    /// </summary>
    public class F_NiepSpr_Add : System.Windows.Forms.Form
    {
        /// <summary>
        /// Row being added or edited. OpenData sets it, and SaveData and CurrSymb read it.
        /// </summary>
        private System.Data.DataRowView drv;
        private string _symbol;

        /// <summary>
        /// Created in OpenData. It has a select, insert and update command but no delete command.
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
        private System.Data.DataTable dt = new System.Data.DataTable();
        private System.Windows.Forms.BindingSource bs = new System.Windows.Forms.BindingSource();

        /// <summary>
        /// Trzeba podać symbol edytowanej niepełnosprawności. Pusty symbol oznacza dodawanie nowej
        /// </summary>
        /// <param name="symbol"></param>
        public F_NiepSpr_Add(string symbol)
        {
            InitializeComponent();
            // A null or empty symbol switches OpenData into add mode.
            _symbol = symbol;
        }

        /// <summary>
        /// Metoda zwraca wybrane symbol
        /// </summary>
        public string CurrSymb
        { get { return Convert.ToString(drv["Symbol"]); } }

        /// <summary>
        /// Zapis danych
        /// </summary>
        private void SaveData()
        {
            // Runs every Validating handler. Because AutoValidate is EnableAllowFocusChange, focus
            // may leave an invalid box, so this check is what blocks saving.
            if (ValidateChildren(ValidationConstraints.Enabled))
            {
                if (Validate())
                {
                    try
                    {
                        // 2. Uzupełnienie pozostałych wymaganych pól danych

                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        // Overwrites the time stamped at load, so the stored time is the moment of
                        // saving.
                        drv["Aktualizacja"] = DateTime.Now;

                        // 3.  Zatwierdzenie wszelkich zmian w danym wierszu i zapisanie do bazy danych
                        bs.EndEdit();
                        // The adapter picks InsertCommand for a row added in OpenData and
                        // UpdateCommand for an edited row.
                        da.Update(dt);
                        // An OK result tells the caller the save succeeded and that CurrSymb holds
                        // the stored symbol.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException se)
                    {
                        // Only SqlException is caught here. The form stays open with its pending
                        // changes, so the user can correct them and save again.
                        CommonInfo.SQLErrorHandlerMsg(se);
                    }
                }
            }
            else
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione",
                                "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Odczyt danych
        /// </summary>
        private void OpenData()
        {
            bool dataReady = false;

            try
            {
                SqlCommand cmOrg = new SqlCommand(
                    "select Symbol, Nazwa, Aktualizacja, Uzytkownik from kdsNiepelnosprawnosc WHERE Symbol=" +
                    "@Symbol", CommonInfo.Conn);
                // A null symbol is sent as DBNull. "Symbol = NULL" matches no row, so Fill then
                // loads only the table schema.
                cmOrg.Parameters.AddWithValue("@Symbol", (object)_symbol ?? DBNull.Value);

                da = new SqlDataAdapter(cmOrg);
                // AddWithKey also loads key information and column lengths. Those lengths become
                // the MaxLength of tbSymbol and tbNazwa further down.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // Build INSERT and UPDATE commands.
                SqlCommand cmInsert = new SqlCommand(
                    "INSERT INTO kdsNiepelnosprawnosc" +
                    @"                                        (Symbol, Nazwa, Aktualizacja, Uzytkownik)
                                                        VALUES
                                                        (@Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)",
                    da.SelectCommand.Connection);
                SqlCommand cmUpdate = new SqlCommand(
                    "UPDATE kdsNiepelnosprawnosc SET" +
                    @"                                        Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                                        WHERE Symbol=@SymbolOryg",
                    da.SelectCommand.Connection);

                // Wypełnienie kolekcji danych danymi
                string Pname = "Symbol";
                cmInsert.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.VarChar));
                cmInsert.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmInsert.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Nazwa";
                cmInsert.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.VarChar));
                cmInsert.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmInsert.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Aktualizacja";
                cmInsert.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.DateTime));
                cmInsert.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmInsert.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Uzytkownik";
                cmInsert.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.NVarChar));
                cmInsert.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmInsert.Parameters["@" + Pname].SourceColumn = Pname;

                // Wypełnienie kolekcji danych danymi Orginalnymi
                Pname = "SymbolOryg";
                cmUpdate.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.VarChar));
                // Takes the symbol as it was loaded, so the WHERE clause still finds the stored
                // row after the user has renamed the symbol.
                cmUpdate.Parameters["@" + Pname].SourceVersion = DataRowVersion.Original;
                cmUpdate.Parameters["@" + Pname].SourceColumn = "Symbol";
                // Wypełnienie kolekcji danych danymi Nowymi
                Pname = "Symbol";
                cmUpdate.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.VarChar));
                cmUpdate.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmUpdate.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Nazwa";
                cmUpdate.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.VarChar));
                cmUpdate.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmUpdate.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Aktualizacja";
                cmUpdate.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.DateTime));
                cmUpdate.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmUpdate.Parameters["@" + Pname].SourceColumn = Pname;
                Pname = "Uzytkownik";
                cmUpdate.Parameters.Add(new SqlParameter("@" + Pname, SqlDbType.NVarChar));
                cmUpdate.Parameters["@" + Pname].SourceVersion = DataRowVersion.Current;
                cmUpdate.Parameters["@" + Pname].SourceColumn = Pname;

                // The commands must be attached before Update is called. Fill only uses the select
                // command.
                da.InsertCommand = cmInsert;
                da.UpdateCommand = cmUpdate;

                da.Fill(dt);

                dataReady = true;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            // If loading failed, the controls stay unbound and drv stays unset.
            if (dataReady)
            {
                bs.DataSource = dt;

                // OnPropertyChanged pushes each keystroke into the row, so drv holds the typed
                // text without waiting for focus to leave the box.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;

                
                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;
                
                // The user and time boxes are read-only and only display the values stamped in
                // code.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                // Add mode: the empty table gets a new row, prefilled with the login and current
                // time so the read-only boxes are not blank.
                if (String.IsNullOrEmpty(_symbol))
                {
                    // 1a. Dodanie nowego wiersza
                    bs.AddNew();
                    drv = (DataRowView)bs.Current;
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    drv = (DataRowView)bs.Current;
                    // Starts an edit on the loaded row. The edit is closed by bs.EndEdit in
                    // SaveData.
                    drv.BeginEdit();
                }
            }
        }

        private void F_WykszTyp_Add_Load(object sender, System.EventArgs e)
        {
            OpenData();
        }

        private void F_WykszTyp_Add_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The key is left unhandled unless it appears in the accelerator table. Keys reach
            // this handler before the focused control because KeyPreview is set.
            e.Handled = false;
            AcceleratorKey ac = new AcceleratorKey(e.KeyData);
            Accelerators a = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(ac))
            {
                a = (Accelerators)Parametry.accelHash[e.KeyData];

                // Only Exit and Save trigger an action. Any other accelerator found in the table
                // is still marked as handled.
                switch (a)
                {
                    case Accelerators.Exit:
                        this.Close();
                        break;
                    case Accelerators.Save:
                        this.SaveData();
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            this.SaveData();
        }

        /// <summary>
        /// btnExit has CausesValidation off and is the CancelButton, so Exit and Escape close the
        /// form even when fields are invalid.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Weryfikacja TextBox-a symbol
        /// </summary>
        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty symbol is rejected before any database query is made.
            e.Cancel = (tbSymbol.Text.Length == 0);
            if (e.Cancel)
            {
                errorProv.SetError(tbSymbol, "Symbol jest polem wymaganym");
                return;
            }
            // Counts other rows that already carry the typed symbol, doubling apostrophes inside
            // the literals. When editing "A" and keeping "A", the condition Symbol='A' AND
            // Symbol<>'A' gives 0. When renaming it to "B" while "B" exists, the count is 1 and
            // validation fails.
            e.Cancel = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(
                String.Format("SELECT COUNT(*) FROM kdsNiepelnosprawnosc where "+
                "Symbol='{0}' AND Symbol<>'{1}'", tbSymbol.Text.Replace("'", "''"),
                (_symbol ?? String.Empty).Replace("'", "''"))))>0;
            
                if (e.Cancel)
                {
                    errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
                    return;
                }
            
        }

        private void tbSymbol_Validated(object sender, System.EventArgs e)
        {
            // Runs only after Validating did not cancel, clearing any earlier message on the box.
            errorProv.SetError(tbSymbol, String.Empty);
        }

        /// <summary>
        /// Weryfikacja TextBox-a nazwa
        /// </summary>
        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only checks that the name is not empty. Its length is already capped by MaxLength
            // from the schema.
            e.Cancel = (tbNazwa.Text.Length == 0);
            if (e.Cancel)
                errorProv.SetError(tbNazwa, "Nazwa jest polem wymaganym");
        }

        private void tbNazwa_Validated(object sender, System.EventArgs e)
        {
            // Clears the name error once the name passes validation.
            errorProv.SetError(this.tbNazwa, String.Empty);
        }        

        /// <summary>
        /// The components container owns errorProv, so disposing it also releases the error
        /// provider.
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
        /// Designer layout. Note CharacterCasing Upper on tbSymbol, which makes typed symbols
        /// uppercase before the duplicate check compares them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_NiepSpr_Add));
            this.tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            this.tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            this.tbSymbol = new gnCommonControls.gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(347, 108);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 13;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(15, 108);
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
            this.tbAktualizacja.Location = new System.Drawing.Point(389, 105);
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
            this.tbUzytkownik.Location = new System.Drawing.Point(95, 105);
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
            // F_NiepSpr_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(601, 141);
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
            this.Name = "F_NiepSpr_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Niepełnosprawność    dodawanie/edycja";
            this.Load += new System.EventHandler(this.F_WykszTyp_Add_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_WykszTyp_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
