/*
 * Loads or creates one kdsOgrDostep row that limits which employees a login may reach, by unit
 * mask, cost-cell mask or payroll list number, and saves it back. The constructor only stores JK
 * and ID; the Load event calls OpenData, which builds the adapter and its insert and update
 * commands, fills dt, binds the text boxes through bs and sets drv to either a new row (ID -1) or
 * the fetched one. SaveData, reached from the Save button or the Save accelerator, validates the
 * form, turns the masks into LIKE patterns, writes audit fields into drv and sends the row through
 * da.Update. The two lookup methods open a search dialog filtered by JK and copy the chosen Symbol
 * into a mask box. SaveData and CurrID rely on drv, which exists only after OpenData has loaded
 * data.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using gReGNETTools;

#endregion

namespace TellaTra
{
    public partial class F_OgrPrac_Add : Form
    {
        #region Get/set properties
        /// <summary>
        /// Key of the row to edit; -1 makes OpenData add a new row instead of editing the fetched
        /// one.
        /// </summary>
        private long _ID;
        /// <summary>
        /// Written into JK of a new row and used as the JK filter in both lookup queries.
        /// </summary>
        private short _JK;

        /// <summary>
        /// Reads ID from drv, so it needs OpenData to have set drv; the cast throws if ID holds
        /// DBNull.
        /// </summary>
        public long CurrID
        {
            get {   return (long) drv["ID"];   }
        }
        #endregion

        #region Data provider

        /// <summary>
        /// The row being edited, set in OpenData; SaveData writes the derived columns into it.
        /// </summary>
        private DataRowView drv;
        /// <summary>
        /// Holds the result of the select by ID, at most the matching row, plus a new row when
        /// adding.
        /// </summary>
        private DataTable dt = new DataTable();
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Created in OpenData with its select, insert and update commands; no delete command is
        /// set.
        /// </summary>
        private SqlDataAdapter da;

        #endregion

        #region SaveData()
        private void SaveData()
        {
            // Raises Validating on each enabled child; tbUz cancels it when empty, which makes
            // this false and shows the warning in the else branch.
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                if (this.Validate())
                {
                    try
                    {
                        // An empty mask becomes "%", which matches every value in a LIKE
                        // comparison. Otherwise wildcards are translated: "10*" becomes "10%",
                        // "A?B" becomes "A_B".
                        string tmp = "%";
                        if (tbJedn.Text.Length > 0)
                        {
                            tmp = tbJedn.Text.Trim();
                            tmp = tmp.Replace("*", "%").Replace("?", "_");
                        }
                        // J1 gets the pattern while Jedn keeps the text as typed, so the user's
                        // mask is shown again on the next edit.
                        drv["J1"] = tmp;

                        tmp = "%";
                        if (tbKomorka.Text.Length > 0)
                        {
                            tmp = tbKomorka.Text.Trim();
                            tmp = tmp.Replace("*", "%").Replace("?", "_");
                        }
                        drv["K1"] = tmp;

                        // An empty box stores NULL. Convert.ToInt16 accepts up to 32767; tbLista
                        // allows ten digits, so "40000" throws OverflowException, caught below,
                        // and nothing is saved.
                        if (tbLista.Text.Length == 0)
                            drv["L1"] = DBNull.Value;
                        else
                            drv["L1"] = Convert.ToInt16(tbLista.Text);

                        // Audit fields are overwritten with the current login and time on every
                        // save, for new and edited rows alike.
                        drv["Uzytkownik"] = CommonInfo.LoginName;
                        drv["Aktualizacja"] = DateTime.Now;

                        // ResetCurrentItem refreshes the bound controls with the values just
                        // written; EndEdit then commits the pending edit into dt so Update sees
                        // the row as added or modified.
                        bs.ResetCurrentItem();
                        bs.EndEdit();
                        // Added rows go through InsertCommand, modified ones through
                        // UpdateCommand. On success the dialog returns OK; on an exception below,
                        // the form stays open and the row keeps its values.
                        da.Update(dt);
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException SQLerr)
                    {
                        // SQL errors from Update are passed to the shared handler instead of
                        // closing the form.
                        CommonInfo.SQLErrorHandlerMsg(SQLerr);
                    }
                    catch (FormatException err)
                    {
                        MessageBox.Show(err.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (OverflowException err)
                    {
                        MessageBox.Show(err.Message, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region OpenData()
        private void OpenData()
        {
            bool isDane = false;
            try
            {
                //1 tabela, pobieranie danych
                SqlCommand cmdSelect = new SqlCommand(string.Format("select * from kdsOgrDostep WHERE ID={0} ", _ID), CommonInfo.Conn);

                da = new SqlDataAdapter(cmdSelect);
                // Also loads the primary key and column lengths; MaxLength values below come from
                // this schema.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                // ID is left to the database. The trailing SELECT returns the inserted row by
                // SCOPE_IDENTITY so the adapter can copy it, including its new ID, back into the
                // DataRow.
                SqlCommand InsertCommand = new SqlCommand("INSERT INTO kdsOgrDostep (JK, Uz, Jedn, Komorka, Lista, J1, K1, L1, Aktualizacja, Uzytkownik)\r\n" +
                                                            "                                                        VALUES (@JK, @Uz, @Jedn, @Komorka, @Lista, @J1, @K1, @L1, @Aktualizacja, @Uzytkownik)\r\n" +
                                                            "                                                        SELECT * FROM  kdsOgrDostep where ID=SCOPE_IDENTITY()", da.SelectCommand.Connection);
                // JK is not in the SET list, so an edit never moves the row to another JK; the row
                // is found by its ID.
                SqlCommand UpdateCommand = new SqlCommand("UPDATE kdsOgrDostep SET Uz=@Uz, Jedn=@Jedn, Komorka=@Komorka, Lista=@Lista, \r\n" +
                                                            "                                                        J1=@J1, K1=@K1, L1=@L1,\r\n" +
                                                            "                                                        Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik\r\n" +
                                                            "                                                        WHERE ID=@ID", da.SelectCommand.Connection);

                // Each parameter takes the Current value of the column with its own name, so the
                // values written into drv in SaveData are what get sent.
                string Par_Name = "JK";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.SmallInt));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Uz";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Jedn";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Komorka";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Lista";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "J1";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "K1";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "L1";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.SmallInt));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Aktualizacja";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.DateTime));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Uzytkownik";
                InsertCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.NVarChar));
                InsertCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                InsertCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "ID";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.BigInt));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Uz";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Jedn";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Komorka";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Lista";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "J1";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "K1";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.VarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "L1";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.SmallInt));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Aktualizacja";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.DateTime));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                Par_Name = "Uzytkownik";
                UpdateCommand.Parameters.Add(new SqlParameter("@" + Par_Name, SqlDbType.NVarChar));
                UpdateCommand.Parameters["@" + Par_Name].SourceVersion = DataRowVersion.Current;
                UpdateCommand.Parameters["@" + Par_Name].SourceColumn = Par_Name;

                da.InsertCommand = InsertCommand;
                da.UpdateCommand = UpdateCommand;

                // isDane becomes true only if command setup and Fill all succeed; on any exception
                // a message is shown, no bindings are made and drv stays null.
                da.Fill(dt);
                isDane = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            if (isDane)
            {
                bs.DataSource = dt;

                // OnPropertyChanged pushes every change of Text into the row at once, which is
                // also how text set by the lookup dialogs reaches the row.
                tbUz.DataBindings.Add("Text", bs, "Uz", true, DataSourceUpdateMode.OnPropertyChanged);
                tbUz.MaxLength = dt.Columns["Uz"].MaxLength;

                tbJedn.DataBindings.Add("Text", bs, "Jedn", true, DataSourceUpdateMode.OnPropertyChanged);
                tbJedn.MaxLength = dt.Columns["Jedn"].MaxLength;

                // The extra argument sets what the box shows when the column is DBNull: empty text
                // here, null for tbLista below.
                tbKomorka.DataBindings.Add("Text", bs, "Komorka", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty); 
                tbKomorka.MaxLength = dt.Columns["Komorka"].MaxLength;

                tbLista.DataBindings.Add("Text", bs, "Lista", true, DataSourceUpdateMode.OnPropertyChanged, null);

                // Plain bindings for the read-only audit boxes; they are refreshed by
                // ResetCurrentItem in SaveData.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (_ID == -1)
                {
                    // AddNew appends a row to dt and makes it current; JK and the audit fields are
                    // filled before the user types anything.
                    bs.AddNew();
                    drv = (DataRowView) bs.Current;
                    drv["JK"] = _JK;
                    drv["Uzytkownik"] = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    // Current is the fetched row; BeginEdit opens the edit that bs.EndEdit in
                    // SaveData commits. If no row matched a nonzero ID, Current is null and drv
                    // stays null.
                    drv = (DataRowView) bs.Current;
                    drv.BeginEdit();
                }
            }
        }
        #endregion

        #region Constructors & initialisation
        /// <summary>
        /// Data is not read here; OpenData runs from the Load event, after the form's controls
        /// exist.
        /// </summary>
        public F_OgrPrac_Add(short JK, long ID)
        {
            InitializeComponent();
            this._JK = JK;
            this._ID = ID;
        }

        private void F_OgrPrac_Add_Load(object sender, EventArgs e)
        {
            OpenData();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Only keys found in
        /// the shared accelerator table are marked handled; all others pass on to the controls.
        /// </summary>
        private void F_OgrPrac_Add_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            Accelerators accKey = Accelerators.Unspecified;
            if (gReGNETTools.Parametry.accelHash.ContainsKey(key))
            {
                accKey = (Accelerators)gReGNETTools.Parametry.accelHash[e.KeyData];
                switch (accKey)
                {
                    case Accelerators.Save:
                        SaveData();
                        break;

                    case Accelerators.Exit:
                        Close();
                        break;

                    // Search opens the lookup for whichever mask box or its button has focus; with
                    // focus elsewhere the key does nothing but is still marked handled.
                    case Accelerators.Search:
                        if (tbJedn.Focused || btnJedn.Focused)
                            WyszukajJedn(string.Empty);
                        else if (tbKomorka.Focused || btnKomorka.Focused) 
                            WyszukajKom(string.Empty);
                        break;
                }
                e.Handled = true;
            }
        }
        #endregion

        #region Events
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears the error icon once tbUz passes validation.
        /// </summary>
        private void tbUz_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(tbUz, string.Empty);
        }

        /// <summary>
        /// An empty login cancels validation and shows the error icon; AutoValidate
        /// EnableAllowFocusChange still lets focus leave the box.
        /// </summary>
        private void tbUz_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = (tbUz.Text.Length == 0);
            if (e.Cancel)
                errorProv.SetError(tbUz, "Login użytkownika jest polem wymaganym");
        }
        #endregion

        #region Add data

        private void btnJedn_Click(object sender, EventArgs e)
        {
            WyszukajJedn(string.Empty);
        }

        private void btnKomorka_Click(object sender, EventArgs e)
        {
            WyszukajKom(string.Empty);
        }

        /// <summary>
        /// Opens a search over kdsJednostki limited to the form's JK; the &lt;DisplayFields&gt; and
        /// &lt;SearchFields&gt; placeholders are left for the search form to fill. A non-empty
        /// PoczJedn starts a StartsWith search at once; the callers here pass empty text.
        /// </summary>
        private void WyszukajJedn(string PoczJedn)
        {
            string res = string.Empty;

            var f_Search = new gReGNETTools.F_SearchForm();
            f_Search.SearchQuery = string.Format("SELECT <DisplayFields> FROM  kdsJednostki  WHERE (JK={0}) AND <SearchFields> ORDER BY Symbol", this._JK);
            f_Search.KeyField = "Symbol";
            f_Search.KeyFieldVisble = true;

            f_Search.Fields4Filter = new string[] { "Symbol", "Nazwa" };
            f_Search.Fields4FilterType = new string[] { "S", "S" };
            f_Search.FieldsNames = new string[] { "Symbol", "Nazwa" };
            f_Search.DefaultField = "Symbol";

            f_Search.DefaultValues = new string[] { PoczJedn, "" };
            if (PoczJedn != string.Empty)
            {
                f_Search.DefaultFieldOperand = gReGNETTools.F_SearchForm.Operands.StartsWith;
                f_Search.AutoSearch = true;
            }

            f_Search.ConnectionString = CommonInfo.ConnectionString;
            DialogResult f_res = f_Search.ShowDialog();
            // The box changes only on OK with a non-empty Symbol; its binding then writes the
            // value into Jedn.
            if ((f_res == DialogResult.OK) && (f_Search.KeyValue != null))
            {
                res = (string)f_Search.KeyValue;
                if (res != string.Empty)
                    tbJedn.Text = res;
            }
        }

        /// <summary>
        /// Same lookup as WyszukajJedn but over kdsKomorkiKosztow, writing the chosen Symbol into
        /// tbKomorka; PoczJedn serves as the starting cell symbol.
        /// </summary>
        private void WyszukajKom(string PoczJedn)
        {
            string res = string.Empty;

            var f_Search = new gReGNETTools.F_SearchForm();
            f_Search.SearchQuery = string.Format("SELECT <DisplayFields> FROM  kdsKomorkiKosztow  WHERE (JK={0}) AND <SearchFields> ORDER BY Symbol", this._JK);
            f_Search.KeyField = "Symbol";
            f_Search.KeyFieldVisble = true;

            f_Search.Fields4Filter = new string[] { "Symbol", "Nazwa" };
            f_Search.Fields4FilterType = new string[] { "S", "S" };
            f_Search.FieldsNames = new string[] { "Symbol", "Nazwa" };
            f_Search.DefaultField = "Symbol";

            f_Search.DefaultValues = new string[] { PoczJedn, "" };
            if (PoczJedn != string.Empty)
            {
                f_Search.DefaultFieldOperand = gReGNETTools.F_SearchForm.Operands.StartsWith;
                f_Search.AutoSearch = true;
            }

            f_Search.ConnectionString = CommonInfo.ConnectionString;
            DialogResult f_res = f_Search.ShowDialog();
            // Cancel or an empty key leaves tbKomorka unchanged.
            if ((f_res == DialogResult.OK) && (f_Search.KeyValue != null))
            {
                res = (string)f_Search.KeyValue;
                if (res != string.Empty)
                    tbKomorka.Text = res;
            }
        }

        #endregion

    }
}
