/*
 * A dialog that adds or edits one row of kdsSposobyRozwiazaniaUmowy: symbol, name, type, the two
 * KodZUS/PodstZUS codes, and the last user and timestamp. The constructor keeps the symbol and
 * builds a fixed three-row type list. Load binds the combo to that list and then calls OpenData.
 * OpenData sets up one SqlDataAdapter with select, insert and update commands, fills dt and binds
 * the controls through bs. It then either adds a new row with a symbol from FindNew or starts
 * editing the loaded row, and stores that row in drv. SaveData relies on drv and on the Validating
 * handlers, and sends the row back through the same adapter.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gReGNETTools;
using System.Data.SqlClient;

namespace TellaTra
{
	/// <summary>
	/// Opened with a symbol to edit that row; opened with a null or empty symbol to create a new
	/// row.
	/// </summary>
	public class F_SposobyRozwUmowy_Add : System.Windows.Forms.Form
	{
        /// <summary>
        /// Receives the result of the select filtered by symbol, plus the row added in add mode;
        /// da.Update writes from this table.
        /// </summary>
        DataTable dt = new DataTable();
        BindingSource bs = new BindingSource();
        /// <summary>
        /// The row being edited; assigned only at the end of a successful OpenData, and read by
        /// SaveData and CurrSymb.
        /// </summary>
        DataRowView drv;
        /// <summary>
        /// Symbol passed to the constructor; empty or null selects add mode, and the uniqueness
        /// check uses it as the original symbol.
        /// </summary>
        string _symbol;
        /// <summary>
        /// Created in OpenData and reused in SaveData, so the insert and update commands built
        /// there are the ones that run on save.
        /// </summary>
        System.Data.SqlClient.SqlDataAdapter da;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbSymbol;
        private System.Windows.Forms.Label lblID;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.GroupBox gbSprawozdaniaZUS;
        private System.Windows.Forms.Label lblZUSPodst;
        private gnCommonControls.gnTextBoxCtrl tbZUSPodst;
        private System.Windows.Forms.Label lblZUSKodWyg;
        private gnCommonControls.gnTextBoxCtrl tbKodZUS;
        private System.Windows.Forms.Button btnFindNew;
        private gnCommonControls.gnComboBoxCtrl cbTyp;
        private System.Windows.Forms.Label lblTyp;
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fixed list for the type combo: values 0, 1 and 2 in a Byte column, matching the TinyInt
        /// parameters and the Typ column.
        /// </summary>
        DataTable dtTyp = new DataTable();

        /// <summary>
        /// Must run before Load, because Load binds cbTyp to dtTyp and OpenData then binds the
        /// combo's SelectedValue to Typ.
        /// </summary>
        public F_SposobyRozwUmowy_Add(string symbol)
		{
			InitializeComponent();
            _symbol = symbol;

            System.Data.DataColumn dc = new System.Data.DataColumn("Typ", typeof(System.Byte));
            dtTyp.Columns.Add(dc);
            dc = new System.Data.DataColumn("Nazwa", typeof(System.String));
            dtTyp.Columns.Add(dc);

            System.Data.DataRow dr = dtTyp.NewRow();
            dr[0] = 0;
            dr[1] = "rozwiązanie";
            dtTyp.Rows.Add(dr);

            dr = dtTyp.NewRow();
            dr[0] = 1;
            dr[1] = "rozwiązanie - szcz. war.";
            dtTyp.Rows.Add(dr);

            dr = dtTyp.NewRow();
            dr[0] = 2;
            dr[1] = "wygaśnięcie";
            dtTyp.Rows.Add(dr);
        }

        /// <summary>
        /// Reads the Symbol of the current row, so it is valid only after OpenData has set drv.
        /// Symbol is editable, so after a save this can differ from the symbol passed to the
        /// constructor.
        /// </summary>
        public string CurrSymb
        {
            get
            {
                return Convert.ToString(drv["Symbol"]);
            }
        }

        /// <summary>
        /// The order matters: ValidateChildren runs the Validating handlers on enabled children
        /// (symbol required and unique, name required). The user and time stamps are written before
        /// bs.EndEdit, so they are committed with the row. da.Update then runs InsertCommand for an
        /// added row or UpdateCommand for a modified one. Only SqlException is caught; on one the
        /// form stays open and the edit can be retried.
        /// </summary>
        private void SaveData()
        {

            //walidacja formularza
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                if (this.Validate())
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
                    catch (System.Data.SqlClient.SqlException er)
                    {
                        CommonInfo.SQLErrorHandlerMsg(er);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione",
                                "Uwaga",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                                );
            }
        }
        private void OpenData()
        {
            bool success = false;
            try
            {

                System.Data.SqlClient.SqlCommand selcmd = new System.Data.SqlClient.SqlCommand(
                    @"select Symbol, Nazwa, Typ, KodZUS, PodstZUS, Aktualizacja, Uzytkownik from kdsSposobyRozwiazaniaUmowy WHERE Symbol=@Symbol"
                    , CommonInfo.Conn);
                selcmd.Parameters.AddWithValue("@Symbol", _symbol ?? string.Empty);
                da = new System.Data.SqlClient.SqlDataAdapter(selcmd);
                // AddWithKey also loads key and column length information; the MaxLength values
                // read after Fill come from it.
                da.MissingSchemaAction = System.Data.MissingSchemaAction.AddWithKey;

                // Create the commands.
                System.Data.SqlClient.SqlCommand insertCommand = new System.Data.SqlClient.SqlCommand(
                    @"INSERT INTO kdsSposobyRozwiazaniaUmowy
                                                        (Symbol, Nazwa, Typ, KodZUS, PodstZUS, Aktualizacja, Uzytkownik)
                                                        VALUES
                                                        (@Symbol, @Nazwa, @Typ, @KodZUS, @PodstZUS, @Aktualizacja, @Uzytkownik)",
                    da.SelectCommand.Connection);
                // The WHERE clause uses @SymbolOryg while SET writes @Symbol, so an edit can
                // rename a row's symbol.
                System.Data.SqlClient.SqlCommand updCommand = new System.Data.SqlClient.SqlCommand(
                    @"UPDATE kdsSposobyRozwiazaniaUmowy SET
                                                        Symbol=@Symbol, Nazwa=@Nazwa, Typ=@Typ, KodZUS=@KodZUS, PodstZUS=@PodstZUS, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                                        WHERE Symbol=@SymbolOryg",
                    da.SelectCommand.Connection);

                // Create and set the parameters.
                string nazwa = "Symbol";
                // Size 0 on every parameter lets the size come from the value at execution. Each
                // parameter takes the row's Current value of the column with the same name.
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Nazwa";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Typ";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.TinyInt, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "KodZUS";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "PodstZUS";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Aktualizacja";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.DateTime, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Uzytkownik";
                insertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.NVarChar, 0));
                insertCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                insertCommand.Parameters["@" + nazwa].SourceColumn = nazwa;


                nazwa = "SymbolOryg";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                // Bound to the Original version of Symbol, so it carries the symbol as loaded, not
                // the edited one. This is what locates the row to update.
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Original;
                updCommand.Parameters["@" + nazwa].SourceColumn = "Symbol";

                nazwa = "Symbol";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Nazwa";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Typ";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.TinyInt, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "KodZUS";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "PodstZUS";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.VarChar, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Aktualizacja";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.DateTime, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                nazwa = "Uzytkownik";
                updCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@" + nazwa, System.Data.SqlDbType.NVarChar, 0));
                updCommand.Parameters["@" + nazwa].SourceVersion = System.Data.DataRowVersion.Current;
                updCommand.Parameters["@" + nazwa].SourceColumn = nazwa;

                da.InsertCommand = insertCommand;
                da.UpdateCommand = updCommand;

                // Fill runs only after both commands are attached. Any exception here is only
                // shown to the user; success stays false, no bindings are made and drv stays null.
                da.Fill(dt);
                success = true;
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
            if (success)
            {
                //bs binding source
                bs.DataSource = dt;

                // OnPropertyChanged pushes each keystroke into the row. Because of this, text set
                // from code (btnFindNew) reaches the data without a focus change.
                tbSymbol.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbSymbol.MaxLength = dt.Columns["Symbol"].MaxLength;

                tbNazwa.DataBindings.Add("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                cbTyp.DataBindings.Add("SelectedValue", bs, "Typ", true, DataSourceUpdateMode.OnPropertyChanged);

                // The final argument makes a DBNull value display as empty text in the box.
                tbKodZUS.DataBindings.Add("Text", bs, "KodZUS", true, DataSourceUpdateMode.OnPropertyChanged, "");
                tbKodZUS.MaxLength = dt.Columns["KodZUS"].MaxLength;

                tbZUSPodst.DataBindings.Add("Text", bs, "PodstZUS", true, DataSourceUpdateMode.OnPropertyChanged, "");
                tbZUSPodst.MaxLength = dt.Columns["PodstZUS"].MaxLength;

                // These two read-only boxes use the default update mode. SaveData sets their
                // values directly on drv.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                // Add mode: the new row gets a generated symbol, type 0 (the first entry in dtTyp)
                // and the current login and time. This lets the read-only boxes show them before
                // saving.
                if (string.IsNullOrEmpty(_symbol))
                {
                    bs.AddNew();
                    drv = (DataRowView)bs.Current;

                    drv["Symbol"] = this.FindNew();

                    drv["Typ"] = 0;

                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;

                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    // Edit mode: BeginEdit on the loaded row pairs with bs.EndEdit in SaveData.
                    drv = (System.Data.DataRowView)bs.Current;
                    drv.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Proposes the next symbol. It takes the longest existing symbol length dl (at least 2)
        /// and builds a LIKE pattern of dl underscores followed by %. Since no symbol is longer
        /// than dl, the pattern matches only the longest symbols, and ORDER BY DESC picks the
        /// highest. For example, with symbols 01, 02 and A15, dl is 3 and the pattern ___% returns
        /// A15. If the table has no match, retVal is an empty string.
        /// </summary>
        private string FindNew()
        {
            string retVal;

            int dl = Convert.ToInt32(CommonInfo.ReturnSingleValueFromSQL("select MAX(LEN(Symbol)) FROM kdsSposobyRozwiazaniaUmowy"));
            if (dl < 2)
                dl = 2;

            string wzor = new string('_', dl);
            retVal = Convert.ToString(CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT TOP 1 Symbol FROM kdsSposobyRozwiazaniaUmowy WHERE Symbol LIKE '{0}%' ORDER BY Symbol DESC", wzor)));
            // The length passed to GenerateNewNumberInString is capped at 10.
            if (retVal.Length > 10) dl = retVal.Length;
            if (dl > 10) dl = 10;
            string newNr = CommonInfo.GenerateNewNumberInString(retVal, dl);
            // If the generator returns its input unchanged and the length is still below 10, a 0
            // is appended and one more character is allowed, then it tries again.
            if (newNr == retVal && dl < 10)
            {
                dl++;
                newNr = CommonInfo.GenerateNewNumberInString(retVal + "0", dl);
            }
            return newNr;
        }

        /// <summary>
        /// The combo's data source has to be set before OpenData binds SelectedValue to Typ, so the
        /// bound byte value can be matched to a list item.
        /// </summary>
        private void F_SposobyRozwUmowy_Add_Load(object sender, EventArgs e)
        {
            cbTyp.DisplayMember = "Nazwa";
            cbTyp.ValueMember = "Typ";
            cbTyp.DataSource = dtTyp;

            this.OpenData();

        }

        /// <summary>
        /// KeyPreview on the form routes keys here before the focused control. Any key found in
        /// Parametry.accelHash is marked handled; only Exit and Save have an action.
        /// </summary>
        private void F_SposobyRozwUmowy_Add_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey ack = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(ack))
            {
                accel = (Accelerators)Parametry.accelHash[e.KeyData];
                switch (accel)
                {
                    case Accelerators.Exit:
                        Close();
                        break;
                    case Accelerators.Save:
                        this.SaveData();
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

        /// <summary>
        /// The binding on tbSymbol uses OnPropertyChanged, so the generated symbol goes straight
        /// into the row.
        /// </summary>
        private void btnFindNew_Click(object sender, System.EventArgs e)
        {
            tbSymbol.Text = this.FindNew();
        }

        private void tbSymbol_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = tbSymbol.Text.Length == 0;
            if (e.Cancel)
                errorProv.SetError(tbSymbol, "Symbol sposobu rozwiązania umowy jest polem wymaganym");
            else
            {
                using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM kdsSposobyRozwiazaniaUmowy where Symbol=@Symbol AND Symbol<>@SymbolOryg", CommonInfo.Conn))
                {
                    cmd.Parameters.AddWithValue("@Symbol", tbSymbol.Text);
                    cmd.Parameters.AddWithValue("@SymbolOryg", _symbol ?? string.Empty);
                    // The shared connection is opened only if it was closed, and the finally block
                    // returns it to the same state.
                    bool otwarte = cmd.Connection.State == ConnectionState.Open;
                    if (!otwarte)
                        cmd.Connection.Open();
                    try
                    {
                        e.Cancel = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    }
                    finally
                    {
                        if (!otwarte)
                            cmd.Connection.Close();
                    }
                }
                if (e.Cancel)
                    errorProv.SetError(tbSymbol, "Taki symbol już istnieje");
            }
        }

        /// <summary>
        /// Clears the marker left by a previous failed validation.
        /// </summary>
        private void tbSymbol_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbSymbol, "");
        }

        /// <summary>
        /// Only checks for empty text; names are not checked for uniqueness.
        /// </summary>
        private void tbNazwa_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = tbNazwa.Text.Length == 0;
            if (e.Cancel)
                errorProv.SetError(tbNazwa, "Nazwa jest polem wymaganym");
        }

        private void tbNazwa_Validated(object sender, System.EventArgs e)
        {
            errorProv.SetError(tbNazwa, "");
        }

        /// <summary>
        /// Zwolnij wszystkie używane zasoby.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_SposobyRozwUmowy_Add));
            components = new System.ComponentModel.Container();
            lblID = new System.Windows.Forms.Label();
            btnExit = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            lblNazwa = new System.Windows.Forms.Label();
            errorProv = new System.Windows.Forms.ErrorProvider(components);
            lblZUSKodWyg = new System.Windows.Forms.Label();
            gbSprawozdaniaZUS = new System.Windows.Forms.GroupBox();
            lblZUSPodst = new System.Windows.Forms.Label();
            tbZUSPodst = new gnCommonControls.gnTextBoxCtrl();
            tbKodZUS = new gnCommonControls.gnTextBoxCtrl();
            btnFindNew = new System.Windows.Forms.Button();
            lblTyp = new System.Windows.Forms.Label();
            cbTyp = new gnCommonControls.gnComboBoxCtrl();
            tbNazwa = new gnCommonControls.gnTextBoxCtrl();
            tbAktualizacja = new gnCommonControls.gnTextBoxCtrl();
            tbUzytkownik = new gnCommonControls.gnTextBoxCtrl();
            tbSymbol = new gnCommonControls.gnTextBoxCtrl();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(errorProv)).BeginInit();
            gbSprawozdaniaZUS.SuspendLayout();
            SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point(347, 233);
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size(36, 15);
            lblDataWprowadzenia.TabIndex = 13;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point(15, 233);
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size(78, 15);
            lblWprowadzil.TabIndex = 10;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // lblID
            // 
            lblID.AutoSize = true;
            lblID.Location = new System.Drawing.Point(13, 15);
            lblID.Name = "lblID";
            lblID.Size = new System.Drawing.Size(51, 15);
            lblID.TabIndex = 0;
            lblID.Text = "Symbol ";
            // 
            // btnExit
            // 
            btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnExit.CausesValidation = false;
            btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnExit.Location = new System.Drawing.Point(495, 62);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(94, 25);
            btnExit.TabIndex = 16;
            btnExit.Text = "Zakończ";
            btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // btnSave
            // 
            btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnSave.Location = new System.Drawing.Point(495, 31);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(94, 25);
            btnSave.TabIndex = 15;
            btnSave.Text = "Zapisz";
            btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // lblNazwa
            // 
            lblNazwa.AutoSize = true;
            lblNazwa.Location = new System.Drawing.Point(13, 42);
            lblNazwa.Name = "lblNazwa";
            lblNazwa.Size = new System.Drawing.Size(45, 15);
            lblNazwa.TabIndex = 2;
            lblNazwa.Text = "Nazwa";
            // 
            // errorProv
            // 
            errorProv.ContainerControl = this;
            // 
            // lblZUSKodWyg
            // 
            lblZUSKodWyg.AutoSize = true;
            lblZUSKodWyg.Location = new System.Drawing.Point(10, 27);
            lblZUSKodWyg.Name = "lblZUSKodWyg";
            lblZUSKodWyg.Size = new System.Drawing.Size(385, 15);
            lblZUSKodWyg.TabIndex = 0;
            lblZUSKodWyg.Text = "Kod wygaśnięcia / kod trybu rozwiązania stosunku pracy / służbowego";
            // 
            // gbSprawozdaniaZUS
            // 
            gbSprawozdaniaZUS.Controls.Add(lblZUSPodst);
            gbSprawozdaniaZUS.Controls.Add(tbZUSPodst);
            gbSprawozdaniaZUS.Controls.Add(lblZUSKodWyg);
            gbSprawozdaniaZUS.Controls.Add(tbKodZUS);
            gbSprawozdaniaZUS.Location = new System.Drawing.Point(3, 125);
            gbSprawozdaniaZUS.Name = "gbSprawozdaniaZUS";
            gbSprawozdaniaZUS.Size = new System.Drawing.Size(502, 87);
            gbSprawozdaniaZUS.TabIndex = 6;
            gbSprawozdaniaZUS.TabStop = false;
            gbSprawozdaniaZUS.Text = "Parametry wg ZUS";
            // 
            // lblZUSPodst
            // 
            lblZUSPodst.AutoSize = true;
            lblZUSPodst.Location = new System.Drawing.Point(10, 54);
            lblZUSPodst.Name = "lblZUSPodst";
            lblZUSPodst.Size = new System.Drawing.Size(434, 15);
            lblZUSPodst.TabIndex = 2;
            lblZUSPodst.Text = "Kod podstawy prawnej rozwiązania / wygaśnięcia stosunku pracy / służbowego";
            // 
            // tbZUSPodst
            // 
            tbZUSPodst.AllowNegativeSign = false;
            tbZUSPodst.AutoSelectText = false;
            tbZUSPodst.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbZUSPodst.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbZUSPodst.FocusedForeColor = System.Drawing.Color.Black;
            tbZUSPodst.Location = new System.Drawing.Point(444, 51);
            tbZUSPodst.Name = "tbZUSPodst";
            tbZUSPodst.Size = new System.Drawing.Size(54, 21);
            tbZUSPodst.TabIndex = 3;
            // 
            // tbKodZUS
            // 
            tbKodZUS.AllowNegativeSign = false;
            tbKodZUS.AutoSelectText = false;
            tbKodZUS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbKodZUS.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbKodZUS.FocusedForeColor = System.Drawing.Color.Black;
            tbKodZUS.Location = new System.Drawing.Point(444, 24);
            tbKodZUS.Name = "tbKodZUS";
            tbKodZUS.Size = new System.Drawing.Size(54, 21);
            tbKodZUS.TabIndex = 1;
            // 
            // btnFindNew
            // 
            btnFindNew.FlatAppearance.BorderSize = 0;
            btnFindNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFindNew.Image = ((System.Drawing.Image)(resources.GetObject("btnFindNew.Image")));
            btnFindNew.Location = new System.Drawing.Point(66, 11);
            btnFindNew.Name = "btnFindNew";
            btnFindNew.Size = new System.Drawing.Size(27, 23);
            btnFindNew.TabIndex = 0;
            btnFindNew.TabStop = false;
            btnFindNew.UseVisualStyleBackColor = true;
            btnFindNew.Click += new System.EventHandler(btnFindNew_Click);
            // 
            // lblTyp
            // 
            lblTyp.AutoSize = true;
            lblTyp.Location = new System.Drawing.Point(13, 72);
            lblTyp.Name = "lblTyp";
            lblTyp.Size = new System.Drawing.Size(26, 15);
            lblTyp.TabIndex = 4;
            lblTyp.Text = "Typ";
            // 
            // cbTyp
            // 
            cbTyp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cbTyp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cbTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTyp.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            cbTyp.FocusedForeColor = System.Drawing.Color.Black;
            cbTyp.FormattingEnabled = true;
            cbTyp.Location = new System.Drawing.Point(96, 66);
            cbTyp.Name = "cbTyp";
            cbTyp.Size = new System.Drawing.Size(269, 23);
            cbTyp.TabIndex = 5;
            // 
            // tbNazwa
            // 
            tbNazwa.AllowNegativeSign = false;
            tbNazwa.AutoSelectText = false;
            tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            tbNazwa.Location = new System.Drawing.Point(96, 39);
            tbNazwa.Name = "tbNazwa";
            tbNazwa.Size = new System.Drawing.Size(358, 21);
            tbNazwa.TabIndex = 3;
            tbNazwa.Validating += new System.ComponentModel.CancelEventHandler(tbNazwa_Validating);
            tbNazwa.Validated += new System.EventHandler(tbNazwa_Validated);
            // 
            // tbAktualizacja
            // 
            tbAktualizacja.AutoSelectText = false;
            tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            tbAktualizacja.Location = new System.Drawing.Point(389, 230);
            tbAktualizacja.Name = "tbAktualizacja";
            tbAktualizacja.ReadOnly = true;
            tbAktualizacja.Size = new System.Drawing.Size(200, 21);
            tbAktualizacja.TabIndex = 12;
            tbAktualizacja.TabStop = false;
            // 
            // tbUzytkownik
            // 
            tbUzytkownik.AutoSelectText = false;
            tbUzytkownik.BackColor = System.Drawing.SystemColors.Control;
            tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            tbUzytkownik.Location = new System.Drawing.Point(95, 230);
            tbUzytkownik.Name = "tbUzytkownik";
            tbUzytkownik.ReadOnly = true;
            tbUzytkownik.Size = new System.Drawing.Size(242, 21);
            tbUzytkownik.TabIndex = 11;
            tbUzytkownik.TabStop = false;
            // 
            // tbSymbol
            // 
            tbSymbol.AllowNegativeSign = false;
            tbSymbol.AutoSelectText = false;
            tbSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tbSymbol.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            tbSymbol.FocusedForeColor = System.Drawing.Color.Black;
            tbSymbol.Location = new System.Drawing.Point(96, 12);
            tbSymbol.Name = "tbSymbol";
            tbSymbol.Size = new System.Drawing.Size(89, 21);
            tbSymbol.TabIndex = 1;
            tbSymbol.Validating += new System.ComponentModel.CancelEventHandler(tbSymbol_Validating);
            tbSymbol.Validated += new System.EventHandler(tbSymbol_Validated);
            // 
            // F_SposobyRozwUmowy_Add
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            CancelButton = btnExit;
            ClientSize = new System.Drawing.Size(601, 259);
            Controls.Add(cbTyp);
            Controls.Add(lblTyp);
            Controls.Add(btnFindNew);
            Controls.Add(gbSprawozdaniaZUS);
            Controls.Add(tbNazwa);
            Controls.Add(lblNazwa);
            Controls.Add(btnExit);
            Controls.Add(btnSave);
            Controls.Add(tbAktualizacja);
            Controls.Add(lblDataWprowadzenia);
            Controls.Add(tbUzytkownik);
            Controls.Add(lblWprowadzil);
            Controls.Add(tbSymbol);
            Controls.Add(lblID);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "F_SposobyRozwUmowy_Add";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sposoby rozwiązania umowy dodawanie/edycja";
            Load += new System.EventHandler(F_SposobyRozwUmowy_Add_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(F_SposobyRozwUmowy_Add_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(errorProv)).EndInit();
            gbSprawozdaniaZUS.ResumeLayout(false);
            gbSprawozdaniaZUS.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

    }
}
