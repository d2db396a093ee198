/*
 * A dialog that adds or edits one row of the tslGminy table: the symbol, the name, an optional
 * extra division code and who last updated it and when. On Load, OpenData builds a SqlDataAdapter
 * with select, insert and update commands. It fills a DataTable with the row matching the symbol
 * passed to the constructor, binds the text boxes to it through a BindingSource, and either adds a
 * new row or starts editing the loaded one. The division code is checked against
 * tslGminyTerytoria, either typed in or picked from F_GminyTerytoria, and the matching name is
 * shown in a label. SaveData validates the form, stamps user and time, commits the edit and sends
 * it through the same adapter, then closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using gnCommonControls;
using gReGNETTools;

namespace TorsaTec
{
     // <summary>
     // Formularz służący do dodawania lub edytowania słownika gmin.
     // </summary>
    public partial class F_Gminy_Add : Form
    {
        /// <summary>
        /// The row being added or edited. It is set only at the end of a successful OpenData, and
        /// SaveData and CurrSymbol read it, so both need that load to have succeeded first.
        /// </summary>
        private DataRowView            drv;
        /// <summary>
        /// Filled by OpenData with the selected row plus its schema, including the key and column
        /// lengths.
        /// </summary>
        private readonly DataTable     dt               = new DataTable();
        private readonly BindingSource bs               = new BindingSource();
        /// <summary>
        /// An empty string selects add mode; any other value is the symbol of the row to edit.
        /// </summary>
        private readonly string        _IDGminy;
        /// <summary>
        /// Created in OpenData and reused by SaveData, so the insert and update commands built
        /// there are the ones Update runs.
        /// </summary>
        private SqlDataAdapter         da;

        /// <summary>
        /// Only stores the symbol; loading and binding wait for the Load event.
        /// </summary>
        public F_Gminy_Add(string IDGminy)
        {
            InitializeComponent();

            _IDGminy = IDGminy;
        }

        /// <summary>
        /// Symbol wybranej pozycji
        /// </summary>
        public string CurrSymbol => Convert.ToString(drv["Symbol"]);

        /// <summary>
        /// Zapis zmian w DataSet i wysłanie ich do bazy danych
        /// </summary>
        private void SaveData()
        {
            // walidacja danych dla całego formularza
            if(ValidateChildren(ValidationConstraints.Enabled) == false)
            {
                // ValidateChildren runs the Validating handlers below: a symbol is required, and a
                // non-empty division code must exist in the dictionary.
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // walidacja zależności pomiędzy polami
            if(Validate() == false) return;

            try
            {
                // ustaw parametry nowego wiersza
                drv["Uzytkownik"]   = CommonInfo.LoginName;
                // Stamped again at save time, so the stored time is when the user saved, not when
                // the form opened.
                drv["Aktualizacja"] = DateTime.Now;

                // zatwierdz modyfikowany rekord, w przypadku będącym w trakcie edytowania
                bs.EndEdit();

                // The adapter picks the command from the row state: an added row goes through the
                // INSERT, a modified one through the UPDATE.
                da.Update(dt);

                // Setting OK lets the caller know it can read CurrSymbol for the saved row.
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (SqlException e)
            {
                // Only SqlException is caught here; the form stays open with the edits, so the
                // user can correct them and save again.
                CommonInfo.SQLErrorHandlerMsg(e);
            }
        }

        /// <summary>
        /// open the data
        /// </summary>
        private void OpenData()
        {
            // Guards the binding step below; if building or filling throws, nothing is bound and
            // drv stays unset.
            bool result = false;

            try
            {
                // prepare a Command object
                SqlCommand    selectCMD = new SqlCommand
                (
                    @"select Symbol, Nazwa, Podzial, Aktualizacja, Uzytkownik from tslGminy WHERE Symbol=@Symbol",
                    CommonInfo.Conn
                );
                // A null symbol is sent as an empty string; in add mode the query is expected to
                // find no row, so the table gets only its schema.
                selectCMD.Parameters.AddWithValue("@Symbol", _IDGminy ?? string.Empty);

                // AddWithKey loads the primary key and the string column lengths, which later set
                // the text boxes' MaxLength.
                da = new SqlDataAdapter(selectCMD) { MissingSchemaAction = MissingSchemaAction.AddWithKey };

                SqlCommand    insertCMD = new SqlCommand
                (@"INSERT INTO tslGminy
                                    (Symbol, Nazwa,Podzial, Aktualizacja, Uzytkownik)
                                    VALUES
                                    (@Symbol, @Nazwa,@Podzial, @Aktualizacja, @Uzytkownik)",
                                  da.SelectCommand.Connection
                 );

                // The WHERE clause uses the row's original symbol, so the key itself can be
                // changed: editing A1 to A2 sends Symbol=A2 and SymbolOryg=A1.
                SqlCommand    updateCMD = new SqlCommand
                (@"UPDATE tslGminy SET
                                    Symbol=@Symbol, Nazwa=@Nazwa, Podzial=@Podzial, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik
                                    WHERE Symbol=@SymbolOryg",
                                  da.SelectCommand.Connection
                 );

                // add parameters to Command object
                string        columnName        = "Symbol";
                // Each parameter is tied to a column and a row version, so at Update the adapter
                // fills it from the row's current values.
                insertCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.NVarChar));
                insertCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                insertCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Nazwa";
                insertCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.NVarChar));
                insertCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                insertCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Podzial";
                insertCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.VarChar));
                insertCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                insertCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Aktualizacja";
                insertCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.DateTime));
                insertCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                insertCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Uzytkownik";
                insertCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.NVarChar));
                insertCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                insertCMD.Parameters["@" + columnName].SourceColumn  = columnName;
                
                columnName              = "SymbolOryg";
                updateCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.VarChar));
                // Original version: the symbol as loaded from the database, before any edit in
                // this form.
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Original;
                updateCMD.Parameters["@" + columnName].SourceColumn  = "Symbol";

                columnName              = "Symbol";
                updateCMD.Parameters.Add(new SqlParameter("@"+ columnName, SqlDbType.VarChar));
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                updateCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Nazwa";
                updateCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.NVarChar));
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                updateCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Podzial";
                updateCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.VarChar));
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                updateCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Aktualizacja";
                updateCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.DateTime));
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                updateCMD.Parameters["@" + columnName].SourceColumn  = columnName;

                columnName              = "Uzytkownik";
                updateCMD.Parameters.Add(new SqlParameter("@" + columnName, SqlDbType.NVarChar));
                updateCMD.Parameters["@" + columnName].SourceVersion = DataRowVersion.Current;
                updateCMD.Parameters["@" + columnName].SourceColumn  = columnName;
                

                da.InsertCommand = insertCMD;
                da.UpdateCommand = updateCMD;

                // Fill opens the connection if it is closed and closes it again afterwards.
                da.Fill(dt);

                result = true;
            }
            catch(Exception e)
            {
                // Any load failure is only shown; the form stays open with unbound controls.
                MessageBox.Show(e.Message);
            }

            if(result)
            {
                bs.DataSource = dt;

                // OnPropertyChanged writes every keystroke into the row, so validation and saving
                // see the text as typed.
                tbIDGminy.DataBindings.Add("Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                tbIDGminy.MaxLength = dt.Columns["Symbol"].MaxLength;

                tbNazwa.DataBindings.Add  ("Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                tbNazwa.MaxLength = dt.Columns["Nazwa"].MaxLength;

                // The null value makes a DBNull division code show as empty text.
                tbDodPodz.DataBindings.Add("Text", bs, "Podzial", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty);
                tbDodPodz.MaxLength = dt.Columns["Podzial"].MaxLength;
                
                // Read-only display of the last updater and time; these use the default update
                // mode.
                tbUzytkownik.DataBindings.Add("Text", bs, "Uzytkownik");
                tbAktualizacja.DataBindings.Add("Text", bs, "Aktualizacja");

                if (_IDGminy.Length == 0)
                {
                    // AddNew appends a new row to dt and makes it current; it is stamped at once
                    // so the read-only boxes show values before the first save.
                    bs.AddNew();
                    drv = (DataRowView)bs.Current;
                    drv["Uzytkownik"]   = CommonInfo.LoginName;
                    drv["Aktualizacja"] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    drv = (DataRowView)bs.Current;
                    // BeginEdit holds the field changes as a pending edit until bs.EndEdit in
                    // SaveData commits them.
                    drv.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Wybór podziału w edytorze edytowalnego pola
        /// </summary>
        private void Znajdz_Podzial()
        {
            // The picker is modal and is disposed when the using block ends.
            using (var f = new F_GminyTerytoria())
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    tbDodPodz.Text = f.CurrSymbol;
                    // The division binding is the only one on this box; WriteValue pushes the
                    // picked symbol into the row without waiting for validation.
                    tbDodPodz.DataBindings[0].WriteValue();
                }
            }

            // Runs even when the picker is cancelled, so the label matches whatever code is now in
            // the box.
            SprawdzPodzial(tbDodPodz.Text);
        }

        /// <summary>
        /// Sprawdza czy wprowadzony do edytowalnego pola symbol dodatkowego podziału istnieje w słowniku
        /// i aktualizuje informację w odpowiedniej kontrolce
        /// </summary>
        /// <param name="symbol"></param>
        /// <returns>flaga informująca czy odczytano informację o dodatkowym podziale ze słownika</returns>
        private bool SprawdzPodzial(string symbol)
        {
            // The symbol is quoted with its apostrophes doubled, so O'X becomes 'O''X' inside the
            // query.
            string queryString = $"SELECT Nazwa FROM tslGminyTerytoria WHERE Symbol='{(symbol ?? string.Empty).Replace("'", "''")}'";

            // Any result that is not a string, including null, leaves the name empty.
            string name = CommonInfo.ReturnSingleValueFromSQL(queryString) as string;

            if (name == null)
                name = string.Empty;

            lblDodPodzInfo.Text = name;
            
            // True only for a non-empty name, so a dictionary row whose name is empty counts as
            // not found.
            return name != string.Empty;
        }

        private void F_Gminy_Add_Load(object sender, EventArgs e)
        {
            OpenData();
        }

        private void F_Gminy_Add_KeyDown(object sender, KeyEventArgs e)
        {
            // Stays unhandled unless the key maps to an accelerator.
            e.Handled = false;

            AcceleratorKey accelKey         = new AcceleratorKey(e.KeyData);
            Accelerators   pressedAccelItem = Accelerators.Unspecified;

            // Only keys found in the shared accelerator table are acted on and marked handled.
            if (Parametry.accelHash.ContainsKey(accelKey))
            {
                pressedAccelItem = (Accelerators) Parametry.accelHash[e.KeyData];

                switch (pressedAccelItem)
                {
                    case Accelerators.Exit:
                        Close();
                        break;

                    case Accelerators.Save:
                        SaveData();
                        break;

                    case Accelerators.Search:
                        // Search opens the picker only when the division box has focus; elsewhere
                        // the key is still marked handled.
                        if (tbDodPodz.Focused)
                        {
                            Znajdz_Podzial();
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

        private void btnSearchFormaPrawna_Click(object sender, EventArgs e)
        {
            Znajdz_Podzial();
        }

        private void F_Gminy_Add_Shown(object sender, EventArgs e)
        {
            // Edit mode only: controls are bound by now, so the loaded division code can be looked
            // up to fill the label.
            if(_IDGminy != string.Empty)
            {
                SprawdzPodzial(tbDodPodz.Text);
            }
        }

        private void tbIDGminy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The symbol is required; an empty box cancels validation and shows the error icon.
            e.Cancel = (tbIDGminy.Text.Length == 0);

            if (e.Cancel)
            {
                errorProv.SetError(tbIDGminy, "Symbol gminy jest polem wymaganym");
            }
        }

        private void tbIDGminy_Validated(object sender, EventArgs e)
        {
            // Clears the error once the field passes validation.
            errorProv.SetError(tbIDGminy, string.Empty);
        }

        private void tbDodPodz_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty division code is allowed and skips the dictionary check.
            if (tbDodPodz.TextLength == 0)
                return;

            // An unknown code cancels validation. The form's AutoValidate still lets focus move
            // on, but ValidateChildren in SaveData will reject it.
            e.Cancel = (SprawdzPodzial(tbDodPodz.Text) == false);

            if (e.Cancel)
            {
                errorProv.SetError(tbDodPodz, "Nieprawidłowy symbol, wybierz ze słownika");
            }
        }

        private void tbDodPodz_Validated(object sender, EventArgs e)
        {
            // Clears the error once the division field passes validation.
            errorProv.SetError(tbDodPodz, string.Empty);
        }

    }
}
