/*
 * Shows the kdsTypyPodatkow table in a read-only grid with navigation, filtering, CSV export,
 * adding and editing through a separate dialog, and deletion written back through an adapter.
 * LoadData rebuilds the adapter, table and binding source on each call and rebinds the grid and
 * navigator. Every add, edit and delete therefore ends with a reload and a move back to a row
 * found by symbol. As an MDI child the form restores and saves its window settings; otherwise it
 * works as a picker that sets DialogResult to OK and exposes the chosen symbol through CurrSymbol.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using gReGNETTools;

namespace TellaTra
{
	public class F_TypyPodatkow : System.Windows.Forms.Form
	{
        gReGNETTools.FormSettingStore frmSettings;

        /// <summary>
        /// Built anew by each LoadData call, so SaveData depends on LoadData having run first. Only
        /// a delete command is configured on it.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Replaced by LoadData, so the instance created here is only bound until the first load.
        /// </summary>
        private BindingSource bs = new BindingSource();
        private DataTable dt = new DataTable();

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.DataGridView dgMain;
        private System.Windows.Forms.BindingNavigator bindingNavi;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCount;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveFirst;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripButton bindingNaviMovePrevious;
        private System.Windows.Forms.ToolStripTextBox bindingNaviPosition;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripButton bindingNaviMoveNext;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripSeparator sep4;
        private System.Windows.Forms.ToolStripButton btnFilter;
        private System.Windows.Forms.ToolStripButton btnExportToCSV;
        private System.Windows.Forms.ToolStripSeparator sep5;
        private System.Windows.Forms.ToolStripButton btnChoose;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripSeparator sep6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcPodatek;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgcSumowac;

		public F_TypyPodatkow()
		{
			InitializeComponent();

            frmSettings = new FormSettingStore(this.Name);
            
            // The grid is bound before any data exists; LoadData rebinds it to the new source.
            // With auto-generation off, only the four designer columns appear, matched to data
            // columns through their DataPropertyName.
            dgMain.DataSource = bs;
            dgMain.AutoGenerateColumns = false;

            CommonInfo.DataGridDoubleBuffered(dgMain, true);
        }

        /// <summary>
        /// Returns the TypPodatku value of the current row. It returns an empty string when there
        /// is no current row or the value is not a string, for example DBNull.
        /// </summary>
        public string CurrSymbol
        {
            get
            {
                if (bs.Current != null)
                    return ((DataRowView)bs.Current)["TypPodatku"] as string ?? string.Empty;
                else
                    return string.Empty;
            }
        }


        /// <summary>
        /// An empty symbol skips repositioning. If the query fails, the error is shown and the grid
        /// is still bound to the new, empty table. Any filter set on the previous binding source is
        /// lost because a new one replaces it.
        /// </summary>
        public void LoadData(string symbol)
        {
            bs = new BindingSource();
            dt = new DataTable();

            try
            {
                SqlCommand selectCom = new SqlCommand("select TypPodatku, Nazwa, Podatek, Sumowac " +
                                                        "from kdsTypyPodatkow " +
                                                        "ORDER By TypPodatku", CommonInfo.Conn);
                da = new SqlDataAdapter(selectCom);
                // Adds the table's primary key information to dt when it is filled.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                #region *** Misc ***
                // Odpowiedzialność za wykonywanie poszczególnych operacji na danych
                SqlCommand deleteCommand = new SqlCommand("DELETE FROM kdsTypyPodatkow WHERE TypPodatku=@TypPodatku",
                                                                    CommonInfo.Conn);
                string param;
                param = "TypPodatku";
                deleteCommand.Parameters.Add(new SqlParameter("@" + param, SqlDbType.VarChar));
                deleteCommand.Parameters["@" + param].SourceVersion = DataRowVersion.Current;
                // Ties the parameter to the TypPodatku column of each deleted row when the adapter
                // runs its delete.
                deleteCommand.Parameters["@" + param].SourceColumn = param;
                da.DeleteCommand = deleteCommand;
                #endregion

                da.Fill(dt);
                bs.DataSource = dt;
            }
            catch (SqlException exec)
            {
                MessageBox.Show(exec.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dgMain.DataSource = bs;
            bindingNavi.BindingSource = bs;

            if (symbol != string.Empty)
            {
                // Find returns -1 when no row has this symbol, and the position then stays on the
                // first row.
                int currRow = bs.Find("TypPodatku", symbol);
                if (currRow >= 0)
                {
                    bs.Position = currRow;
                }
            }
        }

        
        /// <summary>
        /// With addNew the dialog gets an empty symbol; in edit mode it gets the current row's
        /// symbol, and the method returns early if there is no current row. Only an OK result
        /// triggers a reload, positioned on the symbol the dialog reports.
        /// </summary>
        private void AddEdit(bool addNew)
        {
            string symb = string.Empty;

            DataRowView kdr = (DataRowView)bs.Current;
            if (!addNew)
            {
                if (kdr == null)
                    return;
                else
                    symb = (string)kdr["TypPodatku"];
            }

            using (F_TypyPodatkow_Add ftpAdd = new F_TypyPodatkow_Add(symb))
            {
                if (ftpAdd.ShowDialog() == DialogResult.OK)
                {
                    LoadData(ftpAdd.CurrSymb);
                }
            }
        }

        
        /// <summary>
        /// After confirmation, RemoveCurrent marks the row as deleted in dt, and SaveData sends the
        /// DELETE for it and then reloads.
        /// </summary>
        private void DeleteIt()
        {
            if (bs.Current != null)
            {
                DialogResult dlgRes = MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    bs.RemoveCurrent();
                    SaveData();
                }
            }
        }
        
        
        /// <summary>
        /// The three arrays are index-aligned: display label, column name and type code for each
        /// filterable field. The filter text is applied after the dialog closes, whatever result it
        /// closed with, and lasts only until the next LoadData.
        /// </summary>
        private void FilterIt()
        {
            gReGNETTools.F_FilterBuilderForm FilterForm = new gReGNETTools.F_FilterBuilderForm();
            FilterForm.Fields4Filter = new string[2] { "Symbol (typ podatku)", "Nazwa" };
            FilterForm.FieldsNames = new string[2] { "TypPodatku", "Nazwa" };
            FilterForm.Fields4FilterType = new string[2] { "S", "S" };
            FilterForm.DefaultField = "Nazwa";
            FilterForm.Location = new Point(this.Location.X + 20, this.Location.Y + 20);
            FilterForm.ShowDialog();
            bs.Filter = FilterForm.GetFiter();
        }

        
        /// <summary>
        /// Setting DialogResult on a modally shown form closes it, and the caller can then read
        /// CurrSymbol. Nothing happens when no row is current.
        /// </summary>
        private void ChooseIt()
        {
            if (bs.Current != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        
        /// <summary>
        /// Validate commits the focused control's pending value and EndEdit commits the binding
        /// source's edit; only then does Update send the changed rows. The reload runs even after
        /// an SQL error, which discards uncommitted changes and the filter and moves the position
        /// to the first row.
        /// </summary>
        private void SaveData()
        {
            try
            {
                if (this.Validate())
                {
                    bs.EndEdit();

                    da.Update(dt);
                }
            }
            catch (SqlException exec)
            {
                CommonInfo.SQLErrorHandlerMsg(exec);
            }

            LoadData(string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
     
		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_TypyPodatkow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dgcPodatek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcSumowac = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
            this.bindingNavi.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgMain
            // 
            this.dgMain.AllowUserToAddRows = false;
            this.dgMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcSymbol,
            this.dgcNazwa,
            this.dgcPodatek,
            this.dgcSumowac});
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
            this.dgcSymbol.DataPropertyName = "TypPodatku";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgcSymbol.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgcSymbol.FillWeight = 80F;
            this.dgcSymbol.HeaderText = "Symbol (typ podatku)";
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
            // dgcPodatek
            // 
            this.dgcPodatek.DataPropertyName = "Podatek";
            this.dgcPodatek.HeaderText = "Podatek (algorytm)";
            this.dgcPodatek.Name = "dgcPodatek";
            this.dgcPodatek.ReadOnly = true;
            // 
            // dgcSumowac
            // 
            this.dgcSumowac.DataPropertyName = "Sumowac";
            this.dgcSumowac.FalseValue = "Nie";
            this.dgcSumowac.HeaderText = "Czy sumować";
            this.dgcSumowac.Name = "dgcSumowac";
            this.dgcSumowac.ReadOnly = true;
            this.dgcSumowac.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgcSumowac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgcSumowac.TrueValue = "Tak";
            // 
            // F_TypyPodatkow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 519);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.bindingNavi);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "F_TypyPodatkow";
            this.Text = "Słownik typów podatku";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_TypyPodatkow_FormClosed);
            this.Load += new System.EventHandler(this.F_TypyPodatkow_Load);
            this.Shown += new System.EventHandler(this.F_TypyPodatkow_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_TypyPodatkow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
            this.bindingNavi.ResumeLayout(false);
            this.bindingNavi.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        
        private void F_TypyPodatkow_Load(object sender, System.EventArgs e)
        {
            LoadData(string.Empty);
        }
		
        
        private void F_TypyPodatkow_Shown(object sender, System.EventArgs e)
        {
            // The choose button appears only in picker mode, meaning the form has no MDI parent.
            btnChoose.Visible = (this.MdiParent == null);

            if (this.MdiParent != null)
            {
                frmSettings.ApplySettings(this);
            }
            else
            {
                // In picker mode the title gets a prefix and the form is shown normal and centred
                // over its parent, and no stored settings are applied.
                this.Text = "Wybierz - " + this.Text;
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterParent;
            }
        }

        
        /// <summary>
        /// Settings are saved only in MDI mode, which matches the only case where Shown applies
        /// them.
        /// </summary>
        private void F_TypyPodatkow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.MdiParent != null)
                frmSettings.SaveSettings(this);
        }

        #region Obsługa klawiszy akceleratorów, Enter, klawiszy dodatkowych

        /// <summary>
        /// KeyPreview is on, so keys reach this handler before the grid. Any key found in the
        /// shared accelerator table is marked handled, even when its action has no case in the
        /// switch. Enter chooses a row only in picker mode.
        /// </summary>
        private void F_TypyPodatkow_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;

            AcceleratorKey akey = new AcceleratorKey(e.KeyData);
            Accelerators accel = Accelerators.Unspecified;
            if (Parametry.accelHash.ContainsKey(akey))
            {
                accel = (Accelerators)Parametry.accelHash[e.KeyData];

                switch (accel)
                {
                    case Accelerators.Exit:
                        this.Close();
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
            }
            else
            { 
                if (e.KeyCode == Keys.Enter && btnChoose.Visible)
                {
                    ChooseIt();
                    e.Handled = true;
                }
            }
        }
        #endregion

        private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so clicks on row or column headers do not open the
            // editor.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                AddEdit(false);
            }
        }


        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            AddEdit(true);
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            AddEdit(false);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DeleteIt();
        }

        private void btnFilter_Click(object sender, System.EventArgs e)
        {
            FilterIt();
        }

        private void btnExportToCSV_Click(object sender, System.EventArgs e)
        {
            CommonInfo.ExtractDatagridToCSV(dgMain);
        }

        private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        private void btnChoose_Click(object sender, System.EventArgs e)
        {
            ChooseIt();
        }
	}
}
