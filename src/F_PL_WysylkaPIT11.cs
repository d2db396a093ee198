/*
 * Lists employees with an e-mail address of type 1 in the current JK context and keeps only those
 * for whom a PIT-11 or PIT-11Z declaration of the chosen year is stored, so that their individual
 * declarations can be passed to the report form. LoadData picks the schema version from the year,
 * queries employees into a fresh table and binding source, then calls CheckPIT. CheckPIT parses
 * each stored declaration XML, copies the matching content onto the employee row and drops rows
 * left unmatched. PrintIt gathers the selected grid rows into a list for the report form after a
 * licence check. The year box and the consent checkbox both lead back to LoadData, and wersja, dt
 * and bs are the state these methods share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.IO;
using gReGNETTools;
using gnCommonControls;
using gnMsgBox;

namespace TellaTra
{
  public class F_PL_WysylkaPIT11 : System.Windows.Forms.Form
  {
    /// <summary>
    /// Holds the form's persisted settings keyed by the form name; read in the constructor, applied
    /// on Shown and saved on FormClosed.
    /// </summary>
    private readonly gReGNETTools.FormSettingStore frmSetting;
    /// <summary>
    /// Replaced by a new table on every LoadData; the five declaration columns are added after the
    /// fill, so they exist only in tables built there.
    /// </summary>
    private System.Data.DataTable dt = new DataTable();
    /// <summary>
    /// Also replaced on every LoadData and rebound to both the grid and the navigator; CheckPIT
    /// writes into it and removes rows through it.
    /// </summary>
    private System.Windows.Forms.BindingSource bs;
    private System.Data.SqlClient.SqlDataAdapter da;
    /// <summary>
    /// Declaration schema version, 27 or 29. It picks the PIT1127 or PIT1129 classes in CheckPIT,
    /// filters the Wersja column of the declaration query and chooses the report file in PrintIt.
    /// LoadData overwrites the initial 27 before any of these runs.
    /// </summary>
    byte wersja = 27;

    #region Konstruktor, destruktor
    public F_PL_WysylkaPIT11()
    {
      InitializeComponent();
      // Columns come from the designer by DataPropertyName, so with auto generation off, fields
      // such as Zawartosc and IDDeklaracji are not shown.
      this.dgMain.AutoGenerateColumns = false;
      gReGNETTools.CommonInfo.DataGridDoubleBuffered(this.dgMain, true);
      // Defaults to the previous year, e.g. 2023 when run in 2024; this year decides wersja in
      // LoadData.
      tbRok.Text = (DateTime.Now.Year - 1).ToString();
      // Tag keeps the last loaded year as an int so tbRok_Leave reloads only on a real change.
      tbRok.Tag = tbRok.TextAsInt();
      //--- odczytanie ustawień formularza z pliku ini
      frmSetting = new FormSettingStore( this.Name );
      // chbWysylka starts unchecked from the designer, so when the stored value is T (also the
      // default) this assignment raises CheckedChanged, which saves the setting and runs LoadData
      // before the Load event runs it again.
      chbWysylka.Checked = (frmSetting.GetSettingValue("TylkoEPaski", "T") == "T");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Funkcje pomocnicze
    /// <summary>
    /// The filter applies to the current bs only; LoadData creates a new binding source, so a
    /// reload drops it.
    /// </summary>
    private void FilterIt()
    {
      F_FilterBuilderForm form = new gReGNETTools.F_FilterBuilderForm();
      form.Fields4Filter = new string[] { "Nazwisko i imię", "e-Mail" };
      form.FieldsNames = new string[] { "Osoba", "E_MAIL" };
      form.Fields4FilterType = new string[] { "S", "S" };
      form.DefaultField = "Osoba";
      form.Location = new Point(this.bindingNavi.PointToScreen(Point.Empty).X, 
                                this.bindingNavi.PointToScreen(Point.Empty).Y + this.bindingNavi.Height);
      form.ShowDialog();
      this.bs.Filter = form.GetFiter();
    }

    /// <summary>
    /// If the PITMassMail licence is not valid the activation dialog is shown, and only Cancel
    /// there stops the print; any other result continues.
    /// </summary>
    private void PrintIt()
    { string modulFun = "PITMassMail";
      gReGNETTools.LicForFunctions lic = new gReGNETTools.LicForFunctions(CommonInfo.ModuleName, CommonInfo.LicenceNo,
                                                                            CommonInfo.LicenceDateExp, modulFun);
      if (!lic.LicIsValid(lic.GetCurrentActivationNumber(CommonInfo.ConnectionString)))
      { using (F_LicFunctionActivator act = new F_LicFunctionActivator(modulFun))
        { if (act.ShowDialog() == DialogResult.Cancel) return; }
      }


      // Nothing is printed when the binding source has no current row, e.g. after a filter leaves
      // it empty.
      if (this.bs.Current == null) return;
      DataTable itemList = new DataTable();
      // Only selected rows are used; with none selected itemList stays empty and the message below
      // is shown.
      if (this.dgMain.SelectedRows.Count > 0) {
        if (this.dgMain.SelectedRows.Count > 1 && gnMsgBox.MsgBox.Show("Zaznaczono wiele osób do wydruku, czy kontynuować?", 
                                            "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No)
        { return; }
        itemList.Columns.Add("UID", typeof(System.Guid));
        itemList.Columns.Add("Osoba", typeof(System.String));
        itemList.Columns.Add("EMAIL", typeof(System.String));
        itemList.Columns.Add("PESEL", typeof(String));
        itemList.Columns.Add("RefID", typeof(System.String));
        itemList.Columns.Add("Wersja", typeof(System.String));
        itemList.Columns.Add("Zawartosc", typeof(System.String));
        for (int i = 0; i < this.dgMain.SelectedRows.Count; i++)
        { DataRow row = itemList.NewRow();
          row["UID"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["UID"];
          row["Osoba"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["Osoba"];
          row["EMAIL"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["E_MAIL"];
          row["PESEL"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["PESEL"];
          row["RefID"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["RefID"];
          row["Wersja"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["Wersja"];
          // ZAWARTOSC resolves to the Zawartosc column because DataTable column lookup falls back
          // to a case-insensitive match; a DBNull content becomes an empty string.
          row["ZAWARTOSC"] = ((DataRowView)this.dgMain.SelectedRows[i].DataBoundItem)["ZAWARTOSC"] as string ?? string.Empty; 

          itemList.Rows.Add(row);
        }
      }

      // An open F_PrintFR found by name is closed before a new one is created under the same MDI
      // parent.
      FRPrintingForm.F_PrintFR form=(FRPrintingForm.F_PrintFR)CommonInfo.FindFormOpen("F_PrintFR");
      if (form != null) form.Close();
      form = new FRPrintingForm.F_PrintFR(FRPrintingForm.F_PrintFR.zest.Deklaracja);
      form.MdiParent = this.MdiParent;
      if (itemList.Rows.Count > 0)
      { form.ListaPozycji = itemList;
      }
      else { gnMsgBox.MsgBox.Show("Nie zaznaczono żadnej pozycji do wydruku"); return; }
      form.ReportFriendlyName = "PIT-11";      
      // LoadData only ever sets 27 or 29, so one of these two report files is always chosen.
      switch (wersja)
      { case 27: 
          form.ReportFileName = "Dekl_PIT_11_v27";          
          break;
        case 29:
          form.ReportFileName = "Dekl_PIT_11_v29";          
          break;
      }      
      form.Show();
    }

    public void LoadData()
    { switch (tbRok.TextAsInt())
      { case 2021:
          wersja = 27;
          break;
        case 2022:
        default:
          wersja = 29;
          break;
      }
      // uid stays Guid.Empty on the first load, when bs is still null, so no position restore
      // happens then.
      Guid uid = Guid.Empty;
      try
      { if (bs != null && bs.Current != null)
        { uid = (Guid)((DataRowView)bs.Current)["UID"];
        }
        // A new table and binding source are created rather than cleared, so rows and columns set
        // by an earlier CheckPIT never carry over.
        dt = new System.Data.DataTable();
        bs = new System.Windows.Forms.BindingSource();
        // Osoba joins surname and first name with a space; the filter dialog and PrintIt read this
        // alias.
        string sql = "SELECT a.UID_tblPracownicy AS UID, a.E_MAIL, p.Nazwisko + ' '+p.Imie as Osoba, p.NrEto, p.Jedn, p.Komorka, p.NIP, p.PESEL, p.NrPaszportu, a.Wysylka FROM kdtAdresy a INNER JOIN tblPracownicy p ON a.UID_tblPracownicy=p.UID\r\n" +
                     "WHERE (a.Typ=1) AND (p.JK={0}) AND E_MAIL IS NOT NULL ";
        // With the consent box checked only addresses whose Wysylka is 1 remain.
        if (chbWysylka.Checked) sql += " AND (a.Wysylka=1) ";
        SqlCommand cmd=new SqlCommand(string.Format(sql, (short)CommonInfo.CurrentIDContext,chbWysylka.Checked?1:0),CommonInfo.Conn);
        da = new System.Data.SqlClient.SqlDataAdapter( cmd );
        da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
        da.Fill(dt);
        // Every filled row starts at -1; CheckPIT overwrites it with the declaration ID on a match
        // and removes the rows still at -1.
        System.Data.DataColumn col = new DataColumn("IDDeklaracji", typeof(int));
        col.DefaultValue = -1;
        dt.Columns.Add(col);
        // TypDekl, Zawartosc, Wersja and RefID stay null until CheckPIT copies a matching
        // declaration into them.
        col = new System.Data.DataColumn("TypDekl", typeof(string));
        dt.Columns.Add(col);
        col = new System.Data.DataColumn("Zawartosc", typeof(string));
        dt.Columns.Add(col);
        col = new System.Data.DataColumn("Wersja", typeof(string));
        dt.Columns.Add(col);
        col = new System.Data.DataColumn("RefID", typeof(string));
        dt.Columns.Add(col);
        bs.DataSource = dt;
      }
      catch (System.Data.SqlClient.SqlException ex)
      { gnMsgBox.MsgBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      dgMain.DataSource = bs;
      bindingNavi.BindingSource = bs;
      dgMain.Focus();
      // bs.Find returns -1 when the employee is no longer listed, and the position is then left
      // where binding put it.
      if (uid != Guid.Empty)
      { int idx = bs.Find("UID", uid);
        if (idx >= 0) bs.Position = idx;
      }
      // CheckPIT runs after the position restore and removes unmatched rows, so the current row
      // can shift.
      CheckPIT();
    }

    /// <summary>
    /// The form is disabled while this runs and re-enabled in finally, and the progress window is
    /// closed there as well.
    /// </summary>
    public void CheckPIT()
    { this.Enabled = false;
      string type;
      F_ProgressForm status = new F_ProgressForm();
      status.InfoMsg = string.Format("Przeglądanie listy dokumentów XML z PIT-11/PIT-11Z w wersji {0} za rok {1}", wersja, tbRok.TextAsInt());
      string pesel;
      XmlSerializer ser;
      DataRowView rw;
      bool saved;
      bool errShown = false;
      try
      { DataTable dtDekl = new DataTable();
        if (bs.Count > 0)
        { status.StepMsg = "Wyszukiwanie plików XML..";
          status.Show();
          // Declarations are read once for the whole list. The PIT-11% prefix also covers PIT-11Z,
          // and Status 200 is required only when chbTylkoStatus200 is checked. DataW DESC puts the
          // newest first.
          CommonInfo.OpenSQLDataTable(string.Format("select ID, Zawartosc, RefID, Typ from tblDeklaracje where Modul='RENRONEX-ZALROLIO' AND JK={0} {1} AND Typ LIKE 'PIT-11%' AND Okres={2} AND Wersja={3} ORDER BY DataW DESC",
                                                      CommonInfo.CurrentIDContext, (chbTylkoStatus200.Checked ? " and Status=200 " : string.Empty) ,tbRok.TextAsInt(), wersja), out dtDekl);
          status.StepMsg = string.Format("Znaleziono {0} plików XML w bazie", this.bs.Count);
          for (int i = 0; i < this.bs.Count; i++)
          { saved = false;
            rw = (DataRowView)this.bs[i];
            // The identifier is the first non-empty of PESEL, NIP and NrPaszportu; a person with
            // an empty PESEL but a NIP is looked up by that NIP.
            if (((rw["PESEL"] as string) ?? string.Empty) != string.Empty)
              pesel = (string)rw["PESEL"];
            else if (((rw["NIP"] as string) ?? string.Empty) != string.Empty)
              pesel = (string)rw["NIP"];
            else if (((rw["NrPaszportu"] as string) ?? string.Empty) != string.Empty)
              pesel = (string)rw["NrPaszportu"];
            else
              pesel = string.Empty;
            // People with none of the three identifiers are skipped and keep IDDeklaracji -1, so
            // they are removed at the end.
            if (pesel != string.Empty)
            { status.StepMsg = "Wyszukiwanie PIT osoby o identyfikatorze " + pesel;
              for (int dx = 0; dx < dtDekl.Rows.Count; dx++)
              { try
                {  type = dtDekl.Rows[dx]["Typ"] as string ?? string.Empty;
                  // A null Zawartosc is read as an empty string; deserializing it then throws and
                  // lands in the catch below.
                  System.IO.StringReader sr = new System.IO.StringReader( (dtDekl.Rows[dx]["Zawartosc"] as string) ?? string.Empty );
                  if (type.Equals("PIT-11"))
                  { switch (wersja)
                    { case 27:
                        ser = new System.Xml.Serialization.XmlSerializer(typeof(PIT1127.Deklaracja));
                        PIT1127.Deklaracja decl = (PIT1127.Deklaracja)ser.Deserialize(sr);
                        // The person's identifier is compared with each of the declaration's
                        // Podmiot2 PESEL, NIP and NrId value, so a NIP held by the person also
                        // matches a NrId in the XML.
                        if ((!string.IsNullOrEmpty(decl.Podmiot2.OsobaFizyczna.PESEL) && decl.Podmiot2.OsobaFizyczna.PESEL.Equals(pesel)
                                || (!string.IsNullOrEmpty(decl.Podmiot2.OsobaFizyczna.NIP) && decl.Podmiot2.OsobaFizyczna.NIP.Equals(pesel)
                                      || ((decl.Podmiot2.OsobaFizyczna.NrId != null && !string.IsNullOrEmpty(decl.Podmiot2.OsobaFizyczna.NrId.Value)
                                          && decl.Podmiot2.OsobaFizyczna.NrId.Value.Equals(pesel))))))
                        { rw.BeginEdit();
                          rw["TypDekl"] = type;
                          rw["Zawartosc"] = dtDekl.Rows[dx]["Zawartosc"];
                          rw["RefID"] = dtDekl.Rows[dx]["RefID"];
                          rw["Wersja"] = wersja;
                          rw["IDDeklaracji"] = dtDekl.Rows[dx]["ID"];
                          bs.EndEdit();
                          saved = true;
                        }
                        break;
                      case 29:
                        ser = new XmlSerializer(typeof(PIT1129.Deklaracja));
                        PIT1129.Deklaracja decl29 = (PIT1129.Deklaracja)ser.Deserialize(sr);
                        if ((!string.IsNullOrEmpty(decl29.Podmiot2.OsobaFizyczna.PESEL) && decl29.Podmiot2.OsobaFizyczna.PESEL.Equals(pesel)
                                || (!string.IsNullOrEmpty(decl29.Podmiot2.OsobaFizyczna.NIP) && decl29.Podmiot2.OsobaFizyczna.NIP.Equals(pesel)
                                      || ((decl29.Podmiot2.OsobaFizyczna.NrId != null && !string.IsNullOrEmpty(decl29.Podmiot2.OsobaFizyczna.NrId.Value)
                                          && decl29.Podmiot2.OsobaFizyczna.NrId.Value.Equals(pesel))))))
                        { rw.BeginEdit();
                          rw["TypDekl"] = type;
                          rw["Zawartosc"] = dtDekl.Rows[dx]["Zawartosc"];
                          rw["RefID"] = dtDekl.Rows[dx]["RefID"];
                          rw["Wersja"] = wersja;
                          rw["IDDeklaracji"] = dtDekl.Rows[dx]["ID"];
                          bs.EndEdit();
                          saved = true;
                        }
                        break;
                    }
                  }
                  else if (type.Equals("PIT-11Z"))
                  { switch (wersja)
                    { case 27:
                        ser = new XmlSerializer(typeof(PIT1127.DeklaracjaZ));
                        PIT1127.DeklaracjaZ declz = (PIT1127.DeklaracjaZ)ser.Deserialize(sr);
                        // A PIT-11Z holds many Pozycja entries; only the first one matching the
                        // person is used.
                        for (int p = 0; p < declz.Pozycja.Count; p++)
                        { if ((!string.IsNullOrEmpty(declz.Pozycja[p].Podmiot2.OsobaFizyczna.PESEL) && declz.Pozycja[p].Podmiot2.OsobaFizyczna.PESEL.Equals(pesel))
                              || (!string.IsNullOrEmpty(declz.Pozycja[p].Podmiot2.OsobaFizyczna.NIP) && declz.Pozycja[p].Podmiot2.OsobaFizyczna.NIP.Equals(pesel))
                              || (declz.Pozycja[p].Podmiot2.OsobaFizyczna.NrId != null && !string.IsNullOrEmpty(declz.Pozycja[p].Podmiot2.OsobaFizyczna.NrId.Value) 
                                                                                       && declz.Pozycja[p].Podmiot2.OsobaFizyczna.NrId.Value.Equals(pesel)))
                          { PIT1127.Deklaracja decl = new PIT1127.Deklaracja();
                            decl.Naglowek = new PIT1127.TNaglowek();
                            decl.Naglowek.KodUrzedu = declz.Pozycja[p].KodUrzeduP;
                            decl.Naglowek.CelZlozenia = declz.Naglowek.CelZlozenia;
                            decl.Naglowek.Rok = declz.Naglowek.Rok;
                            decl.Podmiot1 = declz.Podmiot1;
                            decl.Podmiot2 = declz.Pozycja[p].Podmiot2;
                            decl.PozycjeSzczegolowe = declz.Pozycja[p].PozycjeSzczegolowe;
                            ser = new System.Xml.Serialization.XmlSerializer(typeof(PIT1127.Deklaracja));
                            using (StringWriter textWriter = new StringWriter())
                            { ser.Serialize(textWriter, decl);
                              rw.BeginEdit();
                              rw["TypDekl"] = type;
                              rw["Zawartosc"] = textWriter.ToString();
                              rw["RefID"] = dtDekl.Rows[dx]["RefID"];
                              rw["Wersja"] = wersja;
                              rw["IDDeklaracji"] = dtDekl.Rows[dx]["ID"];
                              bs.EndEdit();
                              saved = true;
                              // Leaves the Pozycja loop from inside using, which still disposes
                              // the writer.
                              break;
                            }
                          }
                        }
                        break;
                      case 29:
                        ser = new XmlSerializer(typeof(PIT1129.DeklaracjaZ));
                        PIT1129.DeklaracjaZ declz29 = (PIT1129.DeklaracjaZ)ser.Deserialize(sr);
                        for (int p = 0; p < declz29.Pozycja.Count; p++)
                        { if ((!string.IsNullOrEmpty(declz29.Pozycja[p].Podmiot2.OsobaFizyczna.PESEL) && declz29.Pozycja[p].Podmiot2.OsobaFizyczna.PESEL.Equals(pesel))
                              || (!string.IsNullOrEmpty(declz29.Pozycja[p].Podmiot2.OsobaFizyczna.NIP) && declz29.Pozycja[p].Podmiot2.OsobaFizyczna.NIP.Equals(pesel))
                              || (declz29.Pozycja[p].Podmiot2.OsobaFizyczna.NrId != null && !string.IsNullOrEmpty(declz29.Pozycja[p].Podmiot2.OsobaFizyczna.NrId.Value)
                                                                                       && declz29.Pozycja[p].Podmiot2.OsobaFizyczna.NrId.Value.Equals(pesel)))
                          { PIT1129.Deklaracja decl29 = new PIT1129.Deklaracja();
                            decl29.Naglowek = new PIT1129.TNaglowek();
                            decl29.Naglowek.KodUrzedu = declz29.Pozycja[p].KodUrzeduP;
                            decl29.Naglowek.CelZlozenia = declz29.Naglowek.CelZlozenia;
                            decl29.Naglowek.Rok = declz29.Naglowek.Rok;
                            decl29.Podmiot1 = declz29.Podmiot1;
                            decl29.Podmiot2 = declz29.Pozycja[p].Podmiot2;
                            decl29.PozycjeSzczegolowe = declz29.Pozycja[p].PozycjeSzczegolowe;
                            ser = new System.Xml.Serialization.XmlSerializer(typeof(PIT1129.Deklaracja));
                            using (StringWriter textWriter = new StringWriter())
                            { ser.Serialize(textWriter, decl29);
                              rw.BeginEdit();
                              rw["TypDekl"] = type;
                              rw["Zawartosc"] = textWriter.ToString();
                              rw["RefID"] = dtDekl.Rows[dx]["RefID"];
                              rw["Wersja"] = wersja;
                              rw["IDDeklaracji"] = dtDekl.Rows[dx]["ID"];
                              bs.EndEdit();
                              saved = true;
                              break;
                            }
                          }
                        }
                        break;
                    }
                  }
                  // Stops at the first declaration that matched, which under the DataW ordering is
                  // the newest.
                  if (saved) break;
                }
                catch (Exception ex)
                { if (!errShown) gnMsgBox.MsgBox.Show("Błąd: "+ex.Message + (ex.InnerException!=null?"\nSzczegóły:"+ex.InnerException.Message:string.Empty));
                  errShown = true;
                }
              }
            }
          }
          // Walking backwards keeps unvisited indexes valid while RemoveAt shifts later ones down;
          // with 3 rows where row 1 is unmatched, rows 2, 1 and 0 are checked and only row 1 goes.
          for (int i = bs.Count - 1; i >= 0; i--)
          {
            if (Convert.ToInt32(((DataRowView)bs[i])["IDDeklaracji"]) == -1)
            {
              bs.RemoveAt(i);
            }
            bs.EndEdit();
          }
        }
      }
      finally
      { this.Enabled = true;
        status.Close();
      }
    }
    #endregion
    
    #region Obsługa zdarzeń
    private void btnFilter_Click(object sender, System.EventArgs e)
    {
      FilterIt();
    }

    private void btnExportToCSV_Click(object sender, System.EventArgs e)
    { CommonInfo.ExtractDatagridToCSV(this.dgMain); 
    }

    private void btnPrint_ButtonClick(object sender, EventArgs e)
    { this.PrintIt();
    }
    
    private void btnExit_Click(object sender, System.EventArgs e)
    { this.Close();
    }

    private void F_PL_WysylkaPIT11_Load(object sender, System.EventArgs e)
    {
      LoadData();
    }

    private void F_PL_WysylkaPIT11_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      e.Handled = false;
      AcceleratorKey key = new AcceleratorKey(e.KeyData);
      Accelerators accel = Accelerators.Unspecified;
      // Any key found in the accelerator table is consumed, even when it maps to an action other
      // than Exit, Filter or Print.
      if (gReGNETTools.Parametry.accelHash.ContainsKey(key))
      {
        accel = (Accelerators)gReGNETTools.Parametry.accelHash[e.KeyData];

        switch (accel)
        {
          case Accelerators.Exit:
            this.Close();
            break;
          case Accelerators.Filter:
            FilterIt();
            break;
          case Accelerators.Print:
            PrintIt();
            break;
        }
        e.Handled = true;
        e.SuppressKeyPress = true;
      }
    }

    private void F_PL_WysylkaPIT11_Shown(object sender, System.EventArgs e)
    {
      frmSetting.ApplySettings( this );      
    }

    private void F_PL_WysylkaPIT11_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
       frmSetting.SaveSettings( this );      
    }

    /// <summary>
    /// Records the year on entry so Leave can tell whether it changed.
    /// </summary>
    private void tbRok_Enter(object sender, EventArgs e)
    { tbRok.Tag = tbRok.TextAsInt();
    }

    private void tbRok_Leave(object sender, EventArgs e)
    {
      // Only a changed year reloads, e.g. 2022 to 2021 switches wersja to 27. Leave is raised
      // before Validating, so this runs before the range check below.
      if (tbRok.TextAsInt() != (int)tbRok.Tag)
      {
        tbRok.Tag = tbRok.TextAsInt();
        this.LoadData();
      }
    }

    private void tbRok_Validating(object sender, CancelEventArgs e)
    { e.Cancel = tbRok.TextAsInt() < 1950 || tbRok.TextAsInt() > 2100;
      if (e.Cancel) errorProv.SetError(tbRok, "Nieprawidłowy rok");
    }

    private void tbRok_Validated(object sender, EventArgs e)
    { errorProv.SetError(tbRok, string.Empty);
    }

    private void chbWysylka_CheckedChanged(object sender, EventArgs e)
    { frmSetting.SetSettingValue("TylkoEPaski", (this.chbWysylka.Checked) ? "T" : "N");
      LoadData();
    }

    #endregion Obsługa zdarzeń   

    #region Windows Form Designer generated code
    /// <summary>
    /// Wymagana metoda obsługi projektanta
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_PL_WysylkaPIT11));
      this.panTop = new System.Windows.Forms.Panel();
      this.chbWysylka = new System.Windows.Forms.CheckBox();
      this.tbRok = new gnCommonControls.gnTextBoxCtrl();
      this.lblRok = new System.Windows.Forms.Label();
      this.dgMain = new System.Windows.Forms.DataGridView();
      this.dgcNrETO = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcOsoba = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcKom = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcJedn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcEMAIL = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcTypDekl = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcRefID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgcWysylka = new gnCommonControls.gnDataGridViewCheckBoxColumn();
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
      this.btnFilter = new System.Windows.Forms.ToolStripButton();
      this.btnExportToCSV = new System.Windows.Forms.ToolStripButton();
      this.btnPrint = new System.Windows.Forms.ToolStripButton();
      this.sep5 = new System.Windows.Forms.ToolStripSeparator();
      this.btnExit = new System.Windows.Forms.ToolStripButton();
      this.sep6 = new System.Windows.Forms.ToolStripSeparator();
      this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
      this.chbTylkoStatus200 = new System.Windows.Forms.CheckBox();
      this.panTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).BeginInit();
      this.bindingNavi.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
      this.SuspendLayout();
      // 
      // panTop
      // 
      this.panTop.Controls.Add(this.chbTylkoStatus200);
      this.panTop.Controls.Add(this.chbWysylka);
      this.panTop.Controls.Add(this.tbRok);
      this.panTop.Controls.Add(this.lblRok);
      this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panTop.Location = new System.Drawing.Point(0, 0);
      this.panTop.Name = "panTop";
      this.panTop.Size = new System.Drawing.Size(1071, 72);
      this.panTop.TabIndex = 0;
      // 
      // chbWysylka
      // 
      this.chbWysylka.AutoSize = true;
      this.chbWysylka.Location = new System.Drawing.Point(47, 45);
      this.chbWysylka.Name = "chbWysylka";
      this.chbWysylka.Size = new System.Drawing.Size(167, 19);
      this.chbWysylka.TabIndex = 6;
      this.chbWysylka.Text = "tylko ze zgodą na e-pasek";
      this.chbWysylka.UseVisualStyleBackColor = true;
      this.chbWysylka.CheckedChanged += new System.EventHandler(this.chbWysylka_CheckedChanged);
      // 
      // tbRok
      // 
      this.tbRok.AutoSelectText = false;
      this.tbRok.FocusedBackColor = System.Drawing.Color.LemonChiffon;
      this.tbRok.FocusedForeColor = System.Drawing.Color.Black;
      this.tbRok.Hint = null;
      this.tbRok.HintForeColor = System.Drawing.Color.Gray;
      this.tbRok.Location = new System.Drawing.Point(47, 18);
      this.tbRok.MaxLength = 4;
      this.tbRok.Name = "tbRok";
      this.tbRok.Size = new System.Drawing.Size(53, 21);
      this.tbRok.TabIndex = 1;
      this.tbRok.Enter += new System.EventHandler(this.tbRok_Enter);
      this.tbRok.Leave += new System.EventHandler(this.tbRok_Leave);
      this.tbRok.Validating += new System.ComponentModel.CancelEventHandler(this.tbRok_Validating);
      this.tbRok.Validated += new System.EventHandler(this.tbRok_Validated);
      // 
      // lblRok
      // 
      this.lblRok.AutoSize = true;
      this.lblRok.Location = new System.Drawing.Point(12, 21);
      this.lblRok.Name = "lblRok";
      this.lblRok.Size = new System.Drawing.Size(29, 15);
      this.lblRok.TabIndex = 0;
      this.lblRok.Text = "&Rok";
      // 
      // dgMain
      // 
      this.dgMain.AllowUserToAddRows = false;
      this.dgMain.AllowUserToDeleteRows = false;
      this.dgMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcNrETO,
            this.dgcOsoba,
            this.dgcKom,
            this.dgcJedn,
            this.dgcEMAIL,
            this.dgcTypDekl,
            this.dgcRefID,
            this.dgcWysylka});
      this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgMain.Location = new System.Drawing.Point(0, 97);
      this.dgMain.Name = "dgMain";
      this.dgMain.ReadOnly = true;
      this.dgMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgMain.Size = new System.Drawing.Size(1071, 368);
      this.dgMain.StandardTab = true;
      this.dgMain.TabIndex = 9;
      // 
      // dgcNrETO
      // 
      this.dgcNrETO.DataPropertyName = "NrETO";
      this.dgcNrETO.HeaderText = "Nr ETO";
      this.dgcNrETO.MinimumWidth = 80;
      this.dgcNrETO.Name = "dgcNrETO";
      this.dgcNrETO.ReadOnly = true;
      // 
      // dgcOsoba
      // 
      this.dgcOsoba.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgcOsoba.DataPropertyName = "Osoba";
      this.dgcOsoba.FillWeight = 150F;
      this.dgcOsoba.HeaderText = "Nazwisko i imię";
      this.dgcOsoba.MinimumWidth = 150;
      this.dgcOsoba.Name = "dgcOsoba";
      this.dgcOsoba.ReadOnly = true;
      // 
      // dgcKom
      // 
      this.dgcKom.DataPropertyName = "Komorka";
      this.dgcKom.HeaderText = "Komórka";
      this.dgcKom.MinimumWidth = 80;
      this.dgcKom.Name = "dgcKom";
      this.dgcKom.ReadOnly = true;
      // 
      // dgcJedn
      // 
      this.dgcJedn.DataPropertyName = "Jedn";
      this.dgcJedn.HeaderText = "Jedn. org.";
      this.dgcJedn.MinimumWidth = 80;
      this.dgcJedn.Name = "dgcJedn";
      this.dgcJedn.ReadOnly = true;
      // 
      // dgcEMAIL
      // 
      this.dgcEMAIL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgcEMAIL.DataPropertyName = "E_MAIL";
      this.dgcEMAIL.HeaderText = "Adres e-mail";
      this.dgcEMAIL.MinimumWidth = 100;
      this.dgcEMAIL.Name = "dgcEMAIL";
      this.dgcEMAIL.ReadOnly = true;
      // 
      // dgcTypDekl
      // 
      this.dgcTypDekl.DataPropertyName = "TypDekl";
      this.dgcTypDekl.HeaderText = "Typ";
      this.dgcTypDekl.MinimumWidth = 60;
      this.dgcTypDekl.Name = "dgcTypDekl";
      this.dgcTypDekl.ReadOnly = true;
      this.dgcTypDekl.Width = 60;
      // 
      // dgcRefID
      // 
      this.dgcRefID.DataPropertyName = "RefID";
      this.dgcRefID.HeaderText = "RefID";
      this.dgcRefID.MinimumWidth = 100;
      this.dgcRefID.Name = "dgcRefID";
      this.dgcRefID.ReadOnly = true;
      // 
      // dgcWysylka
      // 
      this.dgcWysylka.CheckedImage = ((System.Drawing.Image)(resources.GetObject("dgcWysylka.CheckedImage")));
      this.dgcWysylka.DataPropertyName = "Wysylka";
      this.dgcWysylka.FillWeight = 60F;
      this.dgcWysylka.HeaderText = "Wysyłać e-pasek";
      this.dgcWysylka.Name = "dgcWysylka";
      this.dgcWysylka.NullValueImage = null;
      this.dgcWysylka.ReadOnly = true;
      this.dgcWysylka.Resizable = System.Windows.Forms.DataGridViewTriState.True;
      this.dgcWysylka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
      this.dgcWysylka.UncheckedImage = ((System.Drawing.Image)(resources.GetObject("dgcWysylka.UncheckedImage")));
      this.dgcWysylka.Width = 60;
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
            this.btnFilter,
            this.btnExportToCSV,
            this.btnPrint,
            this.sep5,
            this.btnExit,
            this.sep6});
      this.bindingNavi.Location = new System.Drawing.Point(0, 72);
      this.bindingNavi.MoveFirstItem = this.bindingNaviMoveFirst;
      this.bindingNavi.MoveLastItem = this.bindingNavigatorMoveLastItem;
      this.bindingNavi.MoveNextItem = this.bindingNaviMoveNext;
      this.bindingNavi.MovePreviousItem = this.bindingNaviMovePrevious;
      this.bindingNavi.Name = "bindingNavi";
      this.bindingNavi.PositionItem = this.bindingNaviPosition;
      this.bindingNavi.Size = new System.Drawing.Size(1071, 25);
      this.bindingNavi.TabIndex = 10;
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
      this.bindingNaviPosition.Size = new System.Drawing.Size(58, 23);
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
      // btnPrint
      // 
      this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
      this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnPrint.Name = "btnPrint";
      this.btnPrint.Size = new System.Drawing.Size(23, 22);
      this.btnPrint.Text = "Drukuj";
      this.btnPrint.Click += new System.EventHandler(this.btnPrint_ButtonClick);
      // 
      // sep5
      // 
      this.sep5.Name = "sep5";
      this.sep5.Size = new System.Drawing.Size(6, 25);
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
      // errorProv
      // 
      this.errorProv.ContainerControl = this;
      // 
      // chbTylkoStatus200
      // 
      this.chbTylkoStatus200.AutoSize = true;
      this.chbTylkoStatus200.Checked = true;
      this.chbTylkoStatus200.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chbTylkoStatus200.Location = new System.Drawing.Point(278, 45);
      this.chbTylkoStatus200.Name = "chbTylkoStatus200";
      this.chbTylkoStatus200.Size = new System.Drawing.Size(277, 19);
      this.chbTylkoStatus200.TabIndex = 7;
      this.chbTylkoStatus200.Text = "tylko z deklararacji wysłanych ze statusem 200";
      this.chbTylkoStatus200.UseVisualStyleBackColor = true;
      // 
      // F_PL_WysylkaPIT11
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1071, 465);
      this.Controls.Add(this.dgMain);
      this.Controls.Add(this.bindingNavi);
      this.Controls.Add(this.panTop);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "F_PL_WysylkaPIT11";
      this.Text = "PIT 11/11Z - wysyłka mailem";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_PL_WysylkaPIT11_FormClosed);
      this.Load += new System.EventHandler(this.F_PL_WysylkaPIT11_Load);
      this.Shown += new System.EventHandler(this.F_PL_WysylkaPIT11_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_PL_WysylkaPIT11_KeyDown);
      this.panTop.ResumeLayout(false);
      this.panTop.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bindingNavi)).EndInit();
      this.bindingNavi.ResumeLayout(false);
      this.bindingNavi.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    #region Opis pól formularza
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panTop;
    /// <summary>
    /// Read-only with full-row selection, so SelectedRows in PrintIt are whole employee rows.
    /// </summary>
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
    private System.Windows.Forms.ToolStripButton btnFilter;
    private System.Windows.Forms.ToolStripButton btnExportToCSV;
    private System.Windows.Forms.ToolStripButton btnPrint;
    private System.Windows.Forms.ToolStripSeparator sep5;
    private System.Windows.Forms.ToolStripButton btnExit;
    private System.Windows.Forms.ToolStripSeparator sep6;
    /// <summary>
    /// TextAsInt on this box gives the year used by LoadData, CheckPIT and the validation handlers.
    /// </summary>
    private gnTextBoxCtrl tbRok;
    private System.Windows.Forms.Label lblRok;
    private System.Windows.Forms.ErrorProvider errorProv;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcNrETO;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcOsoba;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcKom;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcJedn;
    private System.Windows.Forms.CheckBox chbWysylka;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcEMAIL;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcTypDekl;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgcRefID;
    private gnDataGridViewCheckBoxColumn dgcWysylka;
    /// <summary>
    /// Checked by default and read only inside CheckPIT; no change handler is attached, so toggling
    /// it takes effect on the next reload.
    /// </summary>
    private System.Windows.Forms.CheckBox chbTylkoStatus200;
    #endregion
  }
}
