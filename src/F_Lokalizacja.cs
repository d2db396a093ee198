/*
 * Shows a Windows Forms grid of rows from the kdsLokalizacja table for one JK value, where rows
 * can be added, edited, deleted, filtered, exported to CSV or picked. LoadData queries the table
 * into a fresh DataTable and BindingSource and binds both the grid and the navigator to them.
 * Every change path ends in LoadData: AddEdit reloads after the edit dialog returns OK, and
 * DeleteIt goes through SaveData, which pushes the deletion and then reloads. As an MDI child the
 * form restores and saves its layout settings; otherwise it acts as a picker that closes with OK,
 * and the caller reads CurrSymbol.
 */
namespace TellaTra
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Drawing;
  using System.Windows.Forms;
  using System.ComponentModel;
  using gReGNETTools;

  public class F_Lokalizacja : Form
  {
    private BindingSource bs = new BindingSource();
    private DataTable dt = new DataTable();
    private FormSettingStore frmSettings;
    /// <summary>
    /// The JK value used in every query. It is fixed once in the constructor.
    /// </summary>
    private short _JK = -1;
    /// <summary>
    /// Created anew on each LoadData call, so SaveData can only run after a load; the Load handler
    /// makes sure one has happened.
    /// </summary>
    private System.Data.SqlClient.SqlDataAdapter da;

    #region Windows Generated Code

    private System.ComponentModel.IContainer components;

    private DataGridView dgMain;
    private BindingNavigator bindingNavi;
    private ToolStripLabel bindingNavigatorCount;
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
    private DataGridViewTextBoxColumn dgcSymbol;
    private DataGridViewTextBoxColumn dgcNazwa;
    private DataGridViewTextBoxColumn dgcAdres;

    public F_Lokalizacja(Int16 JK)
    {
      //
      // Required for Windows Form Designer support
      //
      this.InitializeComponent();

      frmSettings = new FormSettingStore(this.Name);
      this.dgMain.DataSource = this.bs;
      this.dgMain.AutoGenerateColumns = false;
      CommonInfo.DataGridDoubleBuffered(dgMain, true);

      // A JK of -1 means "use the current context". For example, calling new F_Lokalizacja(-1)
      // takes CommonInfo.CurrentIDContext converted to Int16.
      if (JK == -1)
      {
        this._JK = Convert.ToInt16(CommonInfo.CurrentIDContext);
      }
      else
      {
        this._JK = JK;
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Lokalizacja));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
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
      this.dgcAdres = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
      this.bindingNavi.SuspendLayout();
      this.SuspendLayout();
      // 
      // dgMain
      // 
      this.dgMain.AllowUserToAddRows = false;
      this.dgMain.AllowUserToDeleteRows = false;
      dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
      this.dgMain.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
      this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcSymbol,
            this.dgcNazwa,
            this.dgcAdres});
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
      this.btnChoose.ToolTipText = "Klawisz, Enter lub podwójne kliknięcie wybiera lokalizację";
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
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.dgcSymbol.DefaultCellStyle = dataGridViewCellStyle9;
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
      // dgcAdres
      // 
      this.dgcAdres.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgcAdres.DataPropertyName = "Adres";
      this.dgcAdres.HeaderText = "Adres";
      this.dgcAdres.MinimumWidth = 120;
      this.dgcAdres.Name = "dgcAdres";
      this.dgcAdres.ReadOnly = true;
      // 
      // F_Lokalizacja
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(933, 519);
      this.Controls.Add(this.dgMain);
      this.Controls.Add(this.bindingNavi);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "F_Lokalizacja";
      this.Text = "Słownik lokalizacji";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Lokalizacja_FormClosed);
      this.Load += new System.EventHandler(this.F_Lokalizacja_Load);
      this.Shown += new System.EventHandler(this.F_Lokalizacja_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Lokalizacja_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
      this.bindingNavi.ResumeLayout(false);
      this.bindingNavi.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Each call replaces bs and dt rather than clearing them, so rows, filter and position from
    /// the previous load are discarded. If symbol is non-empty and found, that row becomes current;
    /// otherwise the position stays at the first row.
    /// </summary>
    public void LoadData(string symbol)
    {
      this.bs = new BindingSource();
      this.dt = new DataTable();
      try
      {
        SqlCommand cmd = new SqlCommand(
          string.Format("select * from kdsLokalizacja  WHERE JK={0} ORDER By Symbol", this._JK),
          CommonInfo.Conn);
        this.da = new SqlDataAdapter(cmd);
        // AddWithKey also loads the table's key information into dt along with the rows.
        this.da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        SqlCommand delCmd = new SqlCommand(
          string.Format("DELETE FROM kdsLokalizacja WHERE JK={0} AND Symbol=@Symbol", this._JK),
          CommonInfo.Conn);
        string parameterName = "Symbol";
        // The Symbol value of each deleted row is bound to @Symbol, and JK is fixed in the command
        // text, so one deleted row yields one DELETE for that JK and Symbol.
        delCmd.Parameters.Add(new SqlParameter("@" + parameterName, SqlDbType.VarChar));
        delCmd.Parameters["@" + parameterName].SourceVersion = DataRowVersion.Current;
        delCmd.Parameters["@" + parameterName].SourceColumn = parameterName;
        this.da.DeleteCommand = delCmd;
        this.da.Fill(this.dt);
        this.bs.DataSource = this.dt;
      }
      catch (SqlException ex)
      {
        MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // Rebinding happens even after an SqlException, so a failed load leaves an empty grid
      // instead of the old rows.
      this.dgMain.DataSource = this.bs;
      this.bindingNavi.BindingSource = this.bs;
      if (symbol != string.Empty)
      {
        var pos = this.bs.Find("Symbol", symbol);
        if (pos >= 0)
        {
          this.bs.Position = pos;
        }
      }
    }

    /// <summary>
    /// Returns an empty string when there is no current row or its Symbol is not a string, such as
    /// a DBNull value.
    /// </summary>
    public string CurrSymbol
    {
      get
      {
        if (this.bs.Current != null)
        {
          return ((DataRowView)this.bs.Current)["Symbol"] as string ?? string.Empty;
        }
        return string.Empty;
      }
    }
    #region Private Function

    /// <summary>
    /// Adding passes an empty symbol to the edit dialog. Editing needs a current row and passes its
    /// Symbol. After OK, the reload selects the row whose symbol the dialog reports.
    /// </summary>
    private void AddEdit(bool addNew)
    {
      string symb = string.Empty;
      DataRowView drv = (DataRowView)this.bs.Current;
      if (addNew == false)
      {
        if (drv == null)
        {
          return;
        }
        symb = (string)drv["Symbol"];
      }
      using (var f = new F_Lokalizacja_Add(this._JK, symb))
      {
        var res = f.ShowDialog();
        if (res == DialogResult.OK)
        {
          this.LoadData(f.CurrSymb);
        }
      }
    }

    private void DeleteIt()
    {
      if (this.bs.Current == null)
      {
        return;
      }
      DialogResult res = MessageBox.Show("Czy na pewno chcesz usunąć tą pozycję?", "Uwaga!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (res == DialogResult.Yes)
      {
        // RemoveCurrent only marks the row as deleted in dt; the database row is removed by
        // SaveData through the adapter's DeleteCommand.
        this.bs.RemoveCurrent();
        this.SaveData();
      }
    }

    private void FilterIt()
    {
      var CurrForm = new F_FilterBuilderForm();
      CurrForm.Fields4Filter = new string[] { "Symbol", "Nazwa" };
      CurrForm.FieldsNames = new string[] { "Symbol", "Nazwa" };
      CurrForm.Fields4FilterType = new string[] { "S", "S" };
      CurrForm.DefaultField = "Nazwa";
      CurrForm.Location = new System.Drawing.Point(this.Location.X + 20, this.Location.Y + 20);
      CurrForm.ShowDialog();
      // The dialog's filter string is applied however the dialog was closed.
      this.bs.Filter = CurrForm.GetFiter();

    }

    private void ChooseIt()
    {
      if (this.bs.Current != null)
      {
        // Setting DialogResult closes a form shown modally; the caller then reads CurrSymbol.
        this.DialogResult = DialogResult.OK;
      }
    }

    private void SaveData()
    {
      try
      {
        // Validate runs any pending control validation first; if it fails, nothing is written, but
        // the reload below still runs.
        if (this.Validate())
        {
          this.bs.EndEdit();
          this.da.Update(this.dt);
        }
      }
      catch (SqlException ex)
      {
        CommonInfo.SQLErrorHandlerMsg(ex);
      }
      // The reload runs whether the update succeeded or failed, so the grid always shows the
      // database state and returns to the first row.
      this.LoadData(string.Empty);
    }

    #endregion

    private void F_Lokalizacja_Load(object sender, System.EventArgs e)
    {
      this.LoadData(string.Empty);
    }

    private void F_Lokalizacja_Shown(object sender, System.EventArgs e)
    {
      // Choose is offered only when the form is not an MDI child, which is picker mode.
      btnChoose.Visible = (this.MdiParent == null);
      if (this.MdiParent != null)
      {
        frmSettings.ApplySettings(this);
      }
      else
      {
        this.Text = "Wybierz - " + this.Text;
        this.WindowState = FormWindowState.Normal;
        this.StartPosition = FormStartPosition.CenterParent;
      }
    }

    private void F_Lokalizacja_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (this.MdiParent != null)
      {
        frmSettings.SaveSettings(this);
      }
    }

    private void F_Lokalizacja_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set, so the form sees keys before the grid does. Any key found in accelHash
      // is marked handled, even when its action is not one of those in the switch.
      e.Handled = false;
      AcceleratorKey key = new AcceleratorKey(e.KeyData);
      Accelerators accel = Accelerators.Unspecified;
      if (Parametry.accelHash.ContainsKey(key))
      {
        accel = (Accelerators)Parametry.accelHash[e.KeyData];
        switch (accel)
        {
          case Accelerators.Exit: this.Close(); break;
          case Accelerators.Insert: this.AddEdit(true); break;
          case Accelerators.Edit: this.AddEdit(false); break;
          case Accelerators.Filter: this.FilterIt(); break;
          case Accelerators.Delete: this.DeleteIt(); break;
        }
        e.Handled = true; return;
      }
      // Enter chooses a row only in picker mode; otherwise the key is left to the focused control.
      if (e.KeyCode == Keys.Return && this.btnChoose.Visible)
      {
        this.ChooseIt();
        e.Handled = true;
        return;
      }
    }
    private void dgMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // A row or column index of -1 means a header was clicked, and that is ignored.
      if (e.RowIndex > -1 && e.ColumnIndex > -1)
      {
        this.AddEdit(false);
      }
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      this.AddEdit(true);
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      this.AddEdit(false);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
      this.DeleteIt();
    }

    private void btnFilter_Click(object sender, EventArgs e)
    {
      this.FilterIt();
    }

    private void btnExportToCSV_Click(object sender, EventArgs e)
    {
      CommonInfo.ExtractDatagridToCSV(this.dgMain);
    }

    private void btnExit_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void btnChoose_Click(object sender, EventArgs e)
    {
      this.ChooseIt();
    }


  }
}
