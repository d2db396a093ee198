/*
 * A Windows Forms dictionary window that lists the rows of kdsKomorkiKosztow for one JK value,
 * sorted by Symbol, in a read-only grid with a binding navigator. LoadData rebuilds the table,
 * adapter and binding source on every call, and each change ends by calling it again. Adding and
 * editing go through the F_Komorki_Add dialog; after that dialog the list reloads on the symbol it
 * returns. Deleting removes the current row and pushes it through SaveData. Without an MDI parent
 * the window acts as a picker: a caller reads CurrSymbol after DialogResult becomes OK.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using gReGNETTools;

#endregion

namespace TellaTra
{
	public class F_Komorki : System.Windows.Forms.Form
	{
		#region Variables Declaration

		private BindingSource bs = new BindingSource();
		private FormSettingStore frmSettings;
		private DataTable dt = new DataTable();
		private SqlDataAdapter da;
		/// <summary>
		/// Holds -1 only until the constructor has run; after that it is the JK that every query
		/// and the add dialog use.
		/// </summary>
		private short _JK = -1;

		#endregion
		public F_Komorki(short JK)
		{
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();

			frmSettings = new FormSettingStore(this.Name);

			dgMain.DataSource = bs;
			dgMain.AutoGenerateColumns = false;

			CommonInfo.DataGridDoubleBuffered(dgMain, true);

			// Passing -1 means the current context id from CommonInfo is used; Convert.ToInt16
			// throws if that value does not fit in a short.
			if (JK == -1)
				_JK = Convert.ToInt16(CommonInfo.CurrentIDContext);
			else
				_JK = JK;
		}


		#region Load settings and data

		public void LoadData(string symbol)
		{
			// Fresh objects on each load, so the grid and the navigator are rebound below, and any
			// filter set on the old binding source is gone.
			bs = new BindingSource();
			dt = new DataTable();

			try
			{
				SqlCommand selectCommand = new SqlCommand(String.Format("select * from kdsKomorkiKosztow WHERE JK={0} ORDER By Symbol", _JK), CommonInfo.Conn);
				da = new SqlDataAdapter(selectCommand);
				// AddWithKey brings the table's primary key into dt along with the rows.
				da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

				SqlCommand delCommand = new SqlCommand(String.Format("DELETE FROM kdsKomorkiKosztow WHERE JK={0} AND Symbol=@Symbol", _JK), CommonInfo.Conn);
				string parSymbol = "Symbol";
				// For each row the adapter deletes, @Symbol is filled from that row's Symbol
				// column; JK is already fixed in the command text.
				delCommand.Parameters.Add(new SqlParameter("@" + parSymbol, System.Data.SqlDbType.VarChar));
				delCommand.Parameters["@" + parSymbol].SourceVersion = DataRowVersion.Current;
				delCommand.Parameters["@" + parSymbol].SourceColumn = parSymbol;
				da.DeleteCommand = delCommand;

				da.Fill(dt);

				// Bind data
				bs.DataSource = dt;
			}
			catch (SqlException err)
			{
				// After a failed fill the grid is still bound below, to an empty table.
				MessageBox.Show(err.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Bind datagrid
			dgMain.DataSource = bs;
			bindingNavi.BindingSource = bs;

			// An empty symbol keeps the first row; a symbol that is not found leaves the position
			// unchanged.
			if (symbol != String.Empty)
			{
				int position = bs.Find("Symbol", symbol);
				if (position >= 0)
				{
					bs.Position = position;
				}
			}
		}

		#endregion

		#region Funkcje pomocnicze

		public string CurrSymbol
		{
			get
			{
				// The 'as string' cast turns a DBNull Symbol into null, so callers get an empty
				// string rather than an exception.
				if (bs.Current != null)
					return ((DataRowView)bs.Current)["Symbol"] as string ?? String.Empty;
				return String.Empty;
			}
		}

		private void AddEdit(bool addNew)
		{
			// In add mode the dialog gets an empty symbol; in edit mode it returns early when no
			// row is current.
			string symbol = String.Empty;
			DataRowView drv = (DataRowView)bs.Current;
			if (!addNew)
			{
				if (drv == null)
					return;
				else
					symbol = (string)drv["Symbol"];
			}
			using (F_Komorki_Add f = new F_Komorki_Add(_JK, symbol))
			{
				if (f.ShowDialog() == DialogResult.OK)
					LoadData(f.CurrSymb);
			}
		}

		private void DeleteIt()
		{
			if (bs.Current == null)
				return;

			if (MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// RemoveCurrent only marks the row as deleted in dt; SaveData sends the DELETE and
				// then reloads.
				bs.RemoveCurrent();
				SaveData();
			}
		}

		private void FilterIt()
		{
			F_FilterBuilderForm filterForm = new F_FilterBuilderForm();

			// Define fields for filter
			filterForm.Fields4Filter = new string[] { "Symbol", "Nazwa" };

			// Define the filds that shows to user
			filterForm.FieldsNames = new string[] { "Symbol", "Nazwa" };

			// Define the filter type : Date / String / Number
			filterForm.Fields4FilterType = new string[] { "S", "S" };

			// Define initial selected field in combobox
			filterForm.DefaultField = "Nazwa";

			// Position of form on screen
			filterForm.Location = new Point(this.Location.X + 20, this.Location.Y + 20);

			filterForm.ShowDialog();
			// The filter stays only until the next LoadData, for example after any add, edit or
			// delete.
			bs.Filter = filterForm.GetFiter();
		}

		private void ChooseIt()
		{
			if (bs.Current != null)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void SaveData()
		{
			// Checking data
			try
			{
				// When validation fails nothing is written, but the reload below still runs and
				// drops the pending change.
				if (this.Validate() == true)
				{
					bs.EndEdit();
					da.Update(dt);
				}
			}
			catch (SqlException errSql)
			{
				CommonInfo.SQLErrorHandlerMsg(errSql);
			}

			// Reload data
			this.LoadData(String.Empty);
		}
		#endregion

		#region Event Handlers

		private void F_Komorki_Load(object sender, System.EventArgs e)
		{
			LoadData(String.Empty);
		}

		private void F_Komorki_Shown(object sender, EventArgs e)
		{
			// No MDI parent means picker mode: the Choose button shows and stored window settings
			// are not applied.
			btnChoose.Visible = MdiParent == null;
			if (MdiParent != null)
				frmSettings.ApplySettings(this);
			else
			{
				Text = "Wybierz - " + Text;
				WindowState = FormWindowState.Normal;
				StartPosition = FormStartPosition.CenterParent;
			}
		}

		private void F_Komorki_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Settings are saved only in MDI mode, matching the only case in which Shown applies
			// them.
			if (MdiParent != null)
				frmSettings.SaveSettings(this);
		}

		private void F_Komorki_KeyDown(object sender, KeyEventArgs e)
		{
			e.Handled = false;

			AcceleratorKey key = new AcceleratorKey(e.KeyData);

			// Valid form accelerator from the form
			Accelerators accel = Accelerators.Unspecified;

			// Check if key if it's a form accelerator
			if (Parametry.accelHash.ContainsKey(key))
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

				// Any key found in the accelerator table is marked handled, even one that has no
				// case in the switch.
				e.Handled = true;
			}
			else
			{
				// Enter chooses a row only in picker mode; otherwise the key passes on to the
				// grid.
				if (e.KeyCode == Keys.Enter && btnChoose.Visible)
				{
					ChooseIt();
					e.Handled = true;
				}
			}
		}

		private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report index -1, so a double-click on a header does not open the edit
			// dialog.
			if ((e.RowIndex > -1) && (e.ColumnIndex > -1))
			{
				AddEdit(false);
			}
		}
		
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
			CommonInfo.ExtractDatagridToCSV(dgMain);
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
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
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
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
		/// <summary>
		/// The constructor turns AutoGenerateColumns off, so only these three columns appear, bound
		/// by name to Symbol, Nazwa and Osoba.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcSymbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcNazwa;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgcOsoba;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Komorki));
			this.dgMain = new System.Windows.Forms.DataGridView();
			this.dgcSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgcOsoba = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dgcOsoba});
			this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgMain.Location = new System.Drawing.Point(0, 25);
			this.dgMain.Name = "dgMain";
			this.dgMain.ReadOnly = true;
			this.dgMain.Size = new System.Drawing.Size(933, 494);
			this.dgMain.TabIndex = 14;
			this.dgMain.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMain_CellDoubleClick);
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
			this.dgcNazwa.FillWeight = 150F;
			this.dgcNazwa.HeaderText = "Nazwa";
			this.dgcNazwa.MinimumWidth = 150;
			this.dgcNazwa.Name = "dgcNazwa";
			this.dgcNazwa.ReadOnly = true;
			// 
			// dgcOsoba
			// 
			this.dgcOsoba.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgcOsoba.DataPropertyName = "Osoba";
			this.dgcOsoba.HeaderText = "Zarządzana przez";
			this.dgcOsoba.MinimumWidth = 120;
			this.dgcOsoba.Name = "dgcOsoba";
			this.dgcOsoba.ReadOnly = true;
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
			// F_Komorki
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(933, 519);
			this.Controls.Add(this.dgMain);
			this.Controls.Add(this.bindingNavi);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "F_Komorki";
			this.Text = "Słownik komórek kosztów";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Komorki_FormClosed);
			this.Load += new System.EventHandler(this.F_Komorki_Load);
			this.Shown += new System.EventHandler(this.F_Komorki_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Komorki_KeyDown);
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
