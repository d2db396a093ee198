/*
 * Shows the rows of kdsEtaty in a read-only grid. The grid is bound through a BindingSource to a
 * DataTable that a SqlDataAdapter fills. LoadData rebuilds the source, table and adapter on every
 * call, rebinds the grid and navigator, and can move the cursor to a given Symbol. Adding and
 * editing open F_Etaty_Add and reload the list on the returned symbol. Deleting marks the current
 * row removed, and SaveData sends it through the adapter's DeleteCommand and then reloads. Without
 * an MDI parent the form works as a picker: the Choose button or Enter confirms, and CurrSymbol
 * gives the caller the selected Symbol.
 */
using System;
using gReGNETTools;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace TellaTra
{
    /// <summary>
    /// Klasa reprezentujaca formę wyboru etatu z bazy danych
    /// </summary>
    public class F_Etaty : Form
    {
        #region Own variables

        /// <summary>
        /// Stored window settings, keyed by the form Name; they are applied and saved only when the
        /// form is an MDI child.
        /// </summary>
        private FormSettingStore frmSettings;
        /// <summary>
        /// bs, dt and da are replaced on every LoadData call, so these first instances only serve
        /// until the Load event.
        /// </summary>
        BindingSource bs = new BindingSource();
        DataTable dt = new DataTable();
        SqlDataAdapter da;
        #endregion

        #region Form special variables

        private System.ComponentModel.IContainer components;
        private DataGridView dgMain;
        private BindingNavigator bindingNavi;
        private ToolStripButton btnChoose;
        private ToolStripLabel bindingNavigatorCount;
        private ToolStripButton bindingNaviMoveFirst;
        private ToolStripSeparator sep1;
        private ToolStripButton bindingNaviMovePrevious;
        private ToolStripTextBox bindingNaviPosition;
        private ToolStripSeparator sep2;
        private ToolStripButton bindingNaviMoveNext;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator sep3;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripSeparator sep4;
        private ToolStripButton btnFilter;
        private ToolStripButton btnExportToCSV;
        private ToolStripSeparator sep5;
        private ToolStripButton btnExit;
        private ToolStripSeparator sep6;
        private DataGridViewTextBoxColumn dgcSymbol;
        private DataGridViewTextBoxColumn dgcNazwa;
        private DataGridViewTextBoxColumn dgcWymiar;
        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        public F_Etaty()
        {
            InitializeComponent();

            // Name is assigned inside InitializeComponent, so this line must come after it for the
            // store to be keyed by "F_Etaty".
            frmSettings = new FormSettingStore(Name);

            //Powiązania 
            dgMain.DataSource = bs;
            // Only the three designer columns are shown; they find their data through
            // DataPropertyName (Symbol, Nazwa, Wymiar).
            dgMain.AutoGenerateColumns = false;

            //Inicjalizacja 
            CommonInfo.DataGridDoubleBuffered(dgMain, true);
            // The designer centres only the cells of the Wymiar column, so its header is aligned
            // here.
            dgcWymiar.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        #endregion

        #region Public method and properties

        /// <summary>
        /// Symbol aktualnego etatu
        /// </summary>
        public string CurrSymbol
        {
            get
            {
                // Current is null when the list is empty or a filter hides every row; a DBNull
                // Symbol also yields an empty string through as/??.
                if (bs.Current != null)
                    return ((DataRowView)bs.Current)["Symbol"] as string ?? string.Empty;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Odświeża cache i na nowo go wczytuje <br />
        /// Jako parametr przyjmuje wartość symbolu, aby [na nowo] ustawić na niego focus.
        /// </summary>
        /// <param name="symbol">Symbol pozycji, na której ma zostać ustawiony kursor</param>
        public void LoadData(string symbol)
        {
            // A fresh source and table drop the previous filter and position, so a filter set by
            // FilterIt lasts only until the next reload.
            bs = new BindingSource();
            dt = new DataTable();
            try
            {
                // Wymiar is built on the server, e.g. Licznik 1 and Mianownik 2 give "1/2"; each
                // number is cast to VARCHAR(3).
                SqlCommand cmd = new SqlCommand("select Symbol, Nazwa, CAST(Licznik AS VARCHAR(3))+'/'+CAST(Mianownik AS VARCHAR(3)) AS Wymiar from kdsEtaty ORDER By Symbol", CommonInfo.Conn);
                da = new SqlDataAdapter(cmd);
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // Only a delete command is configured, so da.Update in SaveData can send only
                // removed rows; the grid is read-only and records are inserted and edited
                // elsewhere.
                SqlCommand cmdDel = new SqlCommand("DELETE FROM kdsEtaty WHERE Symbol=@Symbol", CommonInfo.Conn);
                string param = "Symbol";
                cmdDel.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                cmdDel.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                cmdDel.Parameters["@" + param].SourceColumn = param;
                da.DeleteCommand = cmdDel;

                // If the query fails, dt stays empty and the grid below is still bound to it, so
                // it shows no rows.
                da.Fill(dt);

                bs.DataSource = dt;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The grid and navigator must be pointed at the new BindingSource, because the old one
            // is no longer filled.
            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;

            // For example, LoadData("ABC") moves the cursor to row ABC when Find returns its
            // index; if it is not found the cursor stays on the first row.
            if (symbol != string.Empty)
            {
                int pos = bs.Find("Symbol", symbol);
                if (pos >= 0)
                    bs.Position = pos;
            }
        }
        #endregion

        #region General functions

        /// <summary>
        /// Dodawanie nowej pozycji do listy słownika
        /// </summary>
        /// <param name="addNew">Parametr dodawania, true - nowa pozycja, false - edycja</param>
        private void AddEdit(bool addNew)
        {
            string currID = string.Empty;

            // Current is null when no row is visible; that matters only for editing, which then
            // does nothing.
            DataRowView drv = (DataRowView)bs.Current;

            if (!addNew)
            {
                if (drv == null)
                    return;
                // For an edit the current Symbol is passed to F_Etaty_Add; for a new record an
                // empty string is passed.
                currID = (string)drv["Symbol"];
            }

            using (F_Etaty_Add form = new F_Etaty_Add(currID))
            {
                // The list is reloaded only when the dialog ends with OK, and the cursor is placed
                // on the symbol the dialog reports.
                if (form.ShowDialog() == DialogResult.OK)
                    LoadData(form.CurrSymb);
            }
        }

        /// <summary>
        /// Usunięcie pozycji z tabeli słownika
        /// </summary>
        private void DeleteIt()
        {
            if (bs.Current == null)
                return;
            if (MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // RemoveCurrent only marks the row Deleted in dt; the database row is removed by
                // SaveData.
                bs.RemoveCurrent();
                SaveData();
            }
        }

        /// <summary>
        /// Filtrowanie wyświetlanej tabeli 
        /// </summary>
        private void FilterIt()
        {
            F_FilterBuilderForm FrmF = new F_FilterBuilderForm();
            FrmF.Fields4Filter = new[] {"Symbol", "Nazwa", "Wymiar" };
            FrmF.FieldsNames = new[] { "Symbol", "Nazwa", "Wymiar" };
            FrmF.Fields4FilterType = new[] { "S", "S", "S" };
            FrmF.DefaultField = "Nazwa";
            FrmF.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
            FrmF.ShowDialog();
            // The filter string returned by the dialog replaces any earlier filter, however the
            // dialog was closed.
            bs.Filter = FrmF.GetFiter();
        }

        /// <summary>
        /// Wybór bieżącej pozycji i zamknięcie okna
        /// </summary>
        private void ChooseIt()
        {
            // When the form is shown modally, setting DialogResult closes it, and the caller then
            // reads CurrSymbol.
            if (bs.Current != null)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Zapisuje zmiany wprowadzone w danych i ponownie odczytuje je z bazy danych
        /// </summary>
        private void SaveData()
        {
            try
            {
                // When validation fails nothing is sent, yet LoadData still runs, so a removed row
                // reappears.
                if (Validate())
                {
                    bs.EndEdit();
                    da.Update(dt);
                }
            }
            catch (SqlException ex)
            {
                // After an SQL error the reload below discards the local deletion, and the row is
                // shown again.
                CommonInfo.SQLErrorHandlerMsg(ex);
            }
            LoadData(String.Empty);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Obsługa zdarzenia Load formy <br/>
        /// Powoduje załadowanie danych słownika.
        /// </summary>
        private void F_Etaty_Load(object sender, EventArgs e)
        {
            LoadData(String.Empty);
        }

        /// <summary>
        /// Obsługa zdarzenia Shown
        /// </summary>
        private void F_Etaty_Shown(object sender, EventArgs e)
        {
            // With no MDI parent the form is a picker, so the Choose button and the Enter key are
            // enabled only in that case.
            btnChoose.Visible = (MdiParent == null);

            if (MdiParent != null)
                frmSettings.ApplySettings(this);
            else
            {
                Text = "Wybierz - " + Text;
                WindowState = FormWindowState.Normal;
                StartPosition = FormStartPosition.CenterParent;
            }
        }

        /// <summary>
        /// Obsługa zdarzenia FormClosed
        /// </summary>
        private void F_Etaty_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiParent != null)
                frmSettings.SaveSettings(this);
        }

        /// <summary>
        /// Obsługuje rejestrowanie naciśnięcia klawiszy  <br/>
        /// Wykonuje akcje przypisane skrótom klawiszowym, Enter wybiera pozycję
        /// </summary>
        private void F_Etaty_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so these keys reach the form before the grid.
            e.Handled = false;
            Accelerators accel = Accelerators.Unspecified;
            AcceleratorKey key = new AcceleratorKey(e.KeyData);
            // Any key found in the accelerator table is marked handled, even when its action has
            // no case in the switch, and the Enter check below is skipped for it.
            if (Parametry.accelHash.ContainsKey(key))
            {
                accel = (Accelerators) Parametry.accelHash[e.KeyData];

                switch (accel)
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
                }
                e.Handled = true;
                return;
            }

            // Enter chooses a row only in picker mode; otherwise the key stays unhandled.
            if (e.KeyCode == Keys.Return && btnChoose.Visible)
            {
                ChooseIt();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Obsługuje podwójnego kliknięcia na datagridzie
        /// </summary>
        private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 as the row or column index, so only clicks on real cells
            // open the editor.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
                AddEdit(false);
        }
        #endregion

        #region ToolStrip event handlers

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddEdit(true);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            AddEdit(false);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteIt();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            FilterIt();
        }

        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            // Exports the grid, so only the visible columns and the rows left after filtering are
            // written.
            CommonInfo.ExtractDatagridToCSV(dgMain);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            ChooseIt();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the navigator created with this container, so disposing it also
            // disposes the navigator.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Etaty));
            this.dgMain = new System.Windows.Forms.DataGridView();
            this.bindingNavi = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorCount = new System.Windows.Forms.ToolStripLabel();
            this.bindingNaviMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.bindingNaviPosition = new System.Windows.Forms.ToolStripTextBox();
            this.sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNaviMoveNext = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.sep4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFilter = new System.Windows.Forms.ToolStripButton();
            this.btnExportToCSV = new System.Windows.Forms.ToolStripButton();
            this.sep5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnChoose = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.sep6 = new System.Windows.Forms.ToolStripSeparator();
            this.dgcSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcWymiar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcSymbol,
            this.dgcNazwa,
            this.dgcWymiar});
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Location = new System.Drawing.Point(0, 25);
            this.dgMain.Name = "dgMain";
            this.dgMain.ReadOnly = true;
            this.dgMain.Size = new System.Drawing.Size(933, 494);
            this.dgMain.TabIndex = 14;
            this.dgMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMain_CellDoubleClick);
            // 
            // bindingNavi
            // 
            this.bindingNavi.AddNewItem = null;
            this.bindingNavi.CountItem = this.bindingNavigatorCount;
            this.bindingNavi.CountItemFormat = "z {0}";
            this.bindingNavi.DeleteItem = null;
            this.bindingNavi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNaviMoveFirst,
            this.sep1,
            this.bindingNaviMovePrevious,
            this.bindingNaviPosition,
            this.bindingNavigatorCount,
            this.sep2,
            this.bindingNaviMoveNext,
            this.bindingNavigatorMoveLastItem,
            this.sep3,
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.sep4,
            this.btnFilter,
            this.btnExportToCSV,
            this.sep5,
            this.btnChoose,
            this.btnExit,
            this.sep6});
            this.bindingNavi.Location = new System.Drawing.Point(0, 0);
            this.bindingNavi.MoveFirstItem = this.bindingNaviMoveFirst;
            this.bindingNavi.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavi.MoveNextItem = this.bindingNaviMoveNext;
            this.bindingNavi.MovePreviousItem = this.bindingNaviMovePrevious;
            this.bindingNavi.Name = "bindingNavi";
            this.bindingNavi.PositionItem = this.bindingNaviPosition;
            this.bindingNavi.Size = new System.Drawing.Size(933, 25);
            this.bindingNavi.TabIndex = 13;
            this.bindingNavi.Text = "Nawigacja";
            // 
            // bindingNavigatorCount
            // 
            this.bindingNavigatorCount.Name = "bindingNavigatorCount";
            this.bindingNavigatorCount.Size = new System.Drawing.Size(29, 22);
            this.bindingNavigatorCount.Text = "z {0}";
            this.bindingNavigatorCount.ToolTipText = "Całkowita liczba rekordów";
            // 
            // bindingNaviMoveFirst
            // 
            this.bindingNaviMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveFirst.Image")));
            this.bindingNaviMoveFirst.Name = "bindingNaviMoveFirst";
            this.bindingNaviMoveFirst.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveFirst.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveFirst.Text = "Pierwszy rekord";
            // 
            // sep1
            // 
            this.sep1.Name = "sep1";
            this.sep1.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMovePrevious
            // 
            this.bindingNaviMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMovePrevious.Image")));
            this.bindingNaviMovePrevious.Name = "bindingNaviMovePrevious";
            this.bindingNaviMovePrevious.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMovePrevious.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMovePrevious.Text = "Poprzedni rekord";
            // 
            // bindingNaviPosition
            // 
            this.bindingNaviPosition.AccessibleName = "Position";
            this.bindingNaviPosition.AutoSize = false;
            this.bindingNaviPosition.Name = "bindingNaviPosition";
            this.bindingNaviPosition.Size = new System.Drawing.Size(89, 23);
            this.bindingNaviPosition.Text = "0";
            this.bindingNaviPosition.ToolTipText = "Bieżąca pozycja";
            // 
            // sep2
            // 
            this.sep2.Name = "sep2";
            this.sep2.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNaviMoveNext
            // 
            this.bindingNaviMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNaviMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("bindingNaviMoveNext.Image")));
            this.bindingNaviMoveNext.Name = "bindingNaviMoveNext";
            this.bindingNaviMoveNext.RightToLeftAutoMirrorImage = true;
            this.bindingNaviMoveNext.Size = new System.Drawing.Size(23, 22);
            this.bindingNaviMoveNext.Text = "Następny rekord";
            this.bindingNaviMoveNext.ToolTipText = "Następny rekord";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem.Text = "Ostatni rekord";
            // 
            // sep3
            // 
            this.sep3.Name = "sep3";
            this.sep3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size(23, 22);
            this.btnAdd.Text = "Dodaj nowy";
            this.btnAdd.ToolTipText = "Dodaj nowy";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 22);
            this.btnEdit.Text = "Edycja pozycji";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size(23, 22);
            this.btnDelete.Text = "Usuń";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // sep4
            // 
            this.sep4.Name = "sep4";
            this.sep4.Size = new System.Drawing.Size(6, 25);
            // 
            // btnFilter
            // 
            this.btnFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(23, 22);
            this.btnFilter.Text = "Filtruj dane";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btnExportToCSV
            // 
            this.btnExportToCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExportToCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToCSV.Image")));
            this.btnExportToCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.Size = new System.Drawing.Size(23, 22);
            this.btnExportToCSV.Text = "Eksportuj dane do CSV";
            this.btnExportToCSV.Click += new System.EventHandler(this.btnExportToCSV_Click);
            // 
            // sep5
            // 
            this.sep5.Name = "sep5";
            this.sep5.Size = new System.Drawing.Size(6, 25);
            // 
            // btnChoose
            // 
            this.btnChoose.Image = ((System.Drawing.Image)(resources.GetObject("btnChoose.Image")));
            this.btnChoose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(69, 22);
            this.btnChoose.Text = "Wybierz";
            this.btnChoose.ToolTipText = "Klawisz, Enter lub podwójne kliknięcie wybiera magazyn";
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(23, 22);
            this.btnExit.Text = "Zamknij okno";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // sep6
            // 
            this.sep6.Name = "sep6";
            this.sep6.Size = new System.Drawing.Size(6, 25);
            // 
            // dgcSymbol
            // 
            this.dgcSymbol.DataPropertyName = "Symbol";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcSymbol.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgcSymbol.FillWeight = 80F;
            this.dgcSymbol.HeaderText = "Symbol (kod)";
            this.dgcSymbol.Name = "dgcSymbol";
            this.dgcSymbol.ReadOnly = true;
            this.dgcSymbol.Width = 80;
            // 
            // dgcNazwa
            // 
            this.dgcNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcNazwa.DataPropertyName = "Nazwa";
            this.dgcNazwa.HeaderText = "Nazwa";
            this.dgcNazwa.Name = "dgcNazwa";
            this.dgcNazwa.ReadOnly = true;
            // 
            // dgcWymiar
            // 
            this.dgcWymiar.DataPropertyName = "Wymiar";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcWymiar.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgcWymiar.HeaderText = "Wymiar";
            this.dgcWymiar.MinimumWidth = 80;
            this.dgcWymiar.Name = "dgcWymiar";
            this.dgcWymiar.ReadOnly = true;
            this.dgcWymiar.Width = 80;
            // 
            // F_Etaty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 519);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.bindingNavi);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "F_Etaty";
            this.Text = "Słownik etatów";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Etaty_FormClosed);
            this.Load += new System.EventHandler(this.F_Etaty_Load);
            this.Shown += new System.EventHandler(this.F_Etaty_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Etaty_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
            this.bindingNavi.ResumeLayout(false);
            this.bindingNavi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
