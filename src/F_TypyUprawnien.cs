/*
 * Shows the kdsTypyUprawnien dictionary (Symbol, Nazwa) in a read-only grid and lets the user add,
 * edit, delete, filter and export rows, or pick one when the form is opened as a dialog. LoadData
 * reads the table into a DataTable exposed through a BindingSource, which the grid and the
 * navigator share. Each reload replaces the adapter, table and binding source, so add, edit and
 * delete all end with a fresh read from the database. Whether MdiParent is set decides the mode:
 * an MDI child keeps its window position, while a dialog shows the choose button and accepts
 * Enter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using gReGNETTools;

namespace TellaTra
{
    public partial class F_TypyUprawnien : Form
    {
        #region Fields
        /// <summary>
        /// Keyed by the form's Name; used only when the form runs as an MDI child.
        /// </summary>
        private FormSettingStore frmSettings;
        /// <summary>
        /// Replaced on every LoadData call, as are dt and da, so no reference to the old instances
        /// should be kept.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private DataTable dt = new DataTable();
        private SqlDataAdapter da;
        #endregion

        // konstruktor
        #region constructor
        public F_TypyUprawnien()
        {
            // Obsługa inicjalizacji formatki
            InitializeComponent();

            // obsługa zachowania ostatniego położenia okna przy zamykaniu
            frmSettings = new FormSettingStore(this.Name);

            // Only a temporary binding: LoadData binds the grid to a new BindingSource when the
            // form loads.
            dgMain.DataSource = bs;
            // Only the two designer columns are shown, bound through DataPropertyName "Symbol" and
            // "Nazwa".
            dgMain.AutoGenerateColumns = false;
            
            // i właczenie tzw. buforowania, aby elementy wyświetlane były bez migotania
            CommonInfo.DataGridDoubleBuffered(dgMain, true);
        }
        #endregion

        #region PROPERTIES

        // komórka "przezroczysta" służąca do przekazywania wybranego symbolu
        public string CurSymbol
        {
            // Read by the caller after the dialog returns OK. A null Symbol, or no current row,
            // gives an empty string.
            get
            {
                // Symbol
                if (bs.Current != null)
                {
                    return ((DataRowView)bs.Current)["Symbol"] as string ?? string.Empty;
                }
                return string.Empty;
            }
        }

        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// symbol is the row to select after reloading; an empty string leaves the first row
        /// selected.
        /// </summary>
        public void LoadData(string symbol)
        {
            // If the query fails, the new bs never gets a DataSource, so the grid shows an empty
            // list instead of the old rows.
            bs = new BindingSource();
            dt = new DataTable();

            try
            {
                // definicja obiektów pobieranych na liście - czyli rekordów z tabeli "kdsTypyUprawnien"
                string strSQL = "select Symbol, Nazwa from kdsTypyUprawnien ORDER By Symbol";
                SqlCommand cmd = new SqlCommand(strSQL, CommonInfo.Conn);

                da = new SqlDataAdapter(cmd);
                // Loads the key and column constraints from the table schema along with the rows.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                #region OBSŁUGA USUWANIA

                // obsługa USUWANIA rekordów
                SqlCommand cmdDel = new SqlCommand("DELETE FROM kdsTypyUprawnien WHERE Symbol=@Symbol", CommonInfo.Conn);
                // ustawienie parametrów (na razie dla jednego pola)
                cmdDel.Parameters.Add(new SqlParameter("@" + "Symbol", SqlDbType.VarChar));
                // When Update runs, each deleted row's Symbol value goes into @Symbol. Symbol is
                // the only column in the WHERE clause.
                cmdDel.Parameters["@" + "Symbol"].SourceVersion = DataRowVersion.Current;
                cmdDel.Parameters["@" + "Symbol"].SourceColumn = "Symbol";
                // i ustawienie w komendzie DEL właściwego parametru dla metody Update
                da.DeleteCommand = cmdDel;
                #endregion OBSŁUGA USUWANIA

                // I WRESZCIE NAPEŁNIENIE TABELI
                da.Fill(dt);

                bs.DataSource = dt;
            }
            catch (SqlException e)
            {
                MessageBox.Show(e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Rebinds the grid and the navigator, because bs is a new object on every call.
            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;

            // no i ustawienie tak, aby kursor był na określonym rekordzie (szukanie po polu "Symbol")
            if (symbol != string.Empty)
            {
                // Find returns -1 when no row matches, for example after the row was deleted by
                // someone else; the position is then left unchanged.
                int nFound = bs.Find("Symbol", symbol);
                if (nFound >= 0)
                {
                    bs.Position = nFound;
                }
            }
        }
        #endregion

        #region AddEdit 
        // true jeżeli dodajemy nowy rekord, false gdy modyfikujemy istniejący
        private void AddEdit(bool addNew)
        {
            // When adding, an empty symbol is passed to the dialog; editing needs a current row
            // and passes its Symbol.
            string symbol = string.Empty;
            DataRowView rv = (DataRowView)bs.Current;
            if (!addNew)
            {
                if (rv == null)
                {
                    return;
                }
                symbol = (string)rv["Symbol"];
            }
            using (F_TypyUprawnien_Add frmDlg = new F_TypyUprawnien_Add(symbol))
            {
                // Reloads only on OK. The dialog's CurrSymb then selects the added or changed row,
                // e.g. a new row "ABC" becomes current after the reload.
                if (frmDlg.ShowDialog() == DialogResult.OK)
                {
                    // aktualizacja danych niezależnie czy dodawanie czy edycja
                    LoadData(frmDlg.CurrSymb);
                }
            }
        }
        #endregion AddEdit

        #region DeleteIt
        /// <summary>
        /// Does nothing when there is no current row, e.g. an empty or fully filtered list.
        /// </summary>
        private void DeleteIt()
        {
            if (bs.Current == null)
            {
                return;
            }
            // zapytać czy usuwać
            var rslt = MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rslt == DialogResult.Yes)
            {
                // Marks the row as deleted in dt, so the adapter's DeleteCommand sends it to the
                // database in SaveData.
                bs.RemoveCurrent();
                SaveData();
            }
        }
        #endregion DeleteIt

        #region FilterIt
        /// <summary>
        /// Both fields are offered as string type ("S"), with Nazwa as the default. The dialog
        /// opens 20 px right of and below this form.
        /// </summary>
        private void FilterIt()
        {
                F_FilterBuilderForm frmDlg = new F_FilterBuilderForm();

                frmDlg.Fields4Filter = new string[] {"Symbol", "Nazwa"};
                frmDlg.FieldsNames = new string[] {"Symbol", "Nazwa"};
                frmDlg.Fields4FilterType = new string[] {"S", "S"};
                frmDlg.DefaultField = "Nazwa";

                frmDlg.Location = new Point(Location.X + 20, Location.Y + 20);
                frmDlg.ShowDialog();
                // The filter is applied whatever button closed the dialog. A reload drops it,
                // because LoadData creates a new BindingSource.
                bs.Filter = frmDlg.GetFiter();
    }
        #endregion FilterIt

        #region ChoseIt
        private void ChooseIt()
        {
            // mamy tryb podrzędności
            if (bs.Current != null)
            {
                // Setting DialogResult closes a modal form; the caller then reads CurSymbol.
                DialogResult = DialogResult.OK;
            }
        }
        #endregion ChoseIt

        #region SaveData
        /// <summary>
        /// Validate fires validation on the controls. EndEdit commits any pending row edit. Update
        /// then sends the changes in dt through the adapter.
        /// </summary>
        private void SaveData()
        {
            try
            {
                // Przed zapisaniem danych do bazy należy m.in sprawdzić Validate
                // which fires the Validating events on all controls on the current page.
                // This allows the program to cancel the page change operation if there are any
                // invalid fields on the current page.
                if (Validate())
                {
                    bs.EndEdit();
                    da.Update(dt);
                }
            }
            catch (SqlException e)
            {
                CommonInfo.SQLErrorHandlerMsg(e);
            }

            // Runs even after an SqlException, so the grid is reread from the database. A row
            // whose delete failed shows again.
            LoadData(string.Empty);
        }
        #endregion SaveData
        #region EVENT HANDLERS
        private void F_TypyUprawnien_Load(object sender, EventArgs e)
        {
            // Załaduj dane
            LoadData(string.Empty);
        }

        private void F_TypyUprawnien_Shown(object sender, EventArgs e)
        {
            // A null MdiParent means the form was opened as a picker dialog.
            if (MdiParent != null)
            {
                btnChoose.Visible = false;
            }
            else
            {
                btnChoose.Visible = true;
            }
            if (MdiParent != null)
            {
                // odzyskanie ostatniego położenia okna przy zamykaniu
                frmSettings.ApplySettings(this);
            }
            else
            {
                // i w nagłówku okna typu Dialog umieszczony był znak "wybierania"
                Text = "Wybierz - " + this.Text;
                // ustawienie, aby okienko było zawsze w dobrym miejscu i o dobrej wielkości
                WindowState = FormWindowState.Normal;
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        #region F_TypyUprawnien_FormClosed
        private void F_TypyUprawnien_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only MDI children save their position, matching ApplySettings in the Shown handler.
            if (MdiParent != null)
            {
                // zapisanie ostatniego położenia okna przy zamykaniu
                frmSettings.SaveSettings(this);
            }
        }
        #endregion

        #region F_TypyUprawnien_KeyDown
        private void F_TypyUprawnien_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            AcceleratorKey ak = new AcceleratorKey(e.KeyData);
            Accelerators accelerator;

            // Any key found in accelHash is marked handled, even one mapped to Unspecified, so the
            // Return check below never sees it.
            if (Parametry.accelHash.ContainsKey(ak))
            {
                accelerator = (Accelerators) Parametry.accelHash[e.KeyData];
                switch (accelerator)
                {
                    case Accelerators.Exit:
                        Close();
                        break;

                    case Accelerators.Insert:
                        AddEdit(true);
                        break;

                    case Accelerators.Edit:
                        AddEdit(false);
                        break;

                    case Accelerators.Filter:
                        FilterIt();
                        break;

                    case Accelerators.Delete:
                        DeleteIt();
                        break;

                    case Accelerators.Unspecified:
                        break;

                    default:
                        break;
                }

                e.Handled = true;
                return;
            }

            // Enter selects a row only in picker mode, where btnChoose is visible.
            if (e.KeyCode == Keys.Return && btnChoose.Visible)
            {
                ChooseIt();
                e.Handled = true;
            }
        }
        #endregion F_TypyUprawnien_KeyDown

        private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An index of -1 means a header cell, so double-clicking a header does not open the
            // editor.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                AddEdit(false);
            }
        }


        #region BUTTON HANDLERS AND METHODS
        // Dodaj
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddEdit(true);
        }
        // Edytuj
        private void btnEdit_Click(object sender, EventArgs e)
        {
            AddEdit(false);
        }

        // Usuń
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteIt();
        }

        // Filtruj
        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterIt();
        }

        // Eksport danych do CSV
        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            // Exports what the grid currently shows, so an active filter limits the exported rows.
            CommonInfo.ExtractDatagridToCSV(this.dgMain);
        }
        #endregion

        // Zamknij
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Wybierz
        private void btnChoose_Click(object sender, EventArgs e)
        {
            ChooseIt();
        }
        #endregion
    }
}
