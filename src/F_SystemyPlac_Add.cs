using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TellaTra
{
    public partial class F_SystemyPlac_Add : Form
    {
        private DataRowView drv;
        private short _symbol;
        private DataTable dt = new DataTable();
        private BindingSource bs = new BindingSource();
        private SqlDataAdapter da;
        private Button btnExit;
        private Button btnSave;
        private gnCommonControls.gnTextBoxCtrl tbAktualizacja;
        private gnCommonControls.gnTextBoxCtrl tbUzytkownik;
        private gnCommonControls.gnTextBoxCtrl tbSymbol;
        private Label lblID;
        private gnCommonControls.gnTextBoxCtrl tbNazwa;
        private Label lblNazwa;
        private ErrorProvider errorProv;
        private Button btnFindNew;

        public F_SystemyPlac_Add(short symbol)
        {
            this.InitializeComponent();
            this._symbol = symbol;
        }

        public short CurrSymb
        {
            get
            {
                return Convert.ToInt16(this.drv["Symbol"]);
            }
        }

        private void SaveData()
        {
            if (this.ValidateChildren(ValidationConstraints.Enabled))
            {
                if (this.Validate())
                {
                    try
                    {
                        this.drv["Uzytkownik"] = (object)gReGNETTools.CommonInfo.LoginName;
                        this.drv["Aktualizacja"] = (object)DateTime.Now;
                        this.bs.EndEdit();
                        this.da.Update(this.dt);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    catch (SqlException ex)
                    {
                        gReGNETTools.CommonInfo.SQLErrorHandlerMsg(ex);
                    }
                }
            }
            else
                MessageBox.Show("Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void OpenData()
        {
            bool flag = false;
            try
            {
                SqlCommand selectCommand = new SqlCommand(string.Format("select Symbol, Nazwa, Aktualizacja, Uzytkownik from kdsSystemyPlac WHERE Symbol='{0}'", (object)this._symbol), gReGNETTools.CommonInfo.Conn);
                this.da = new SqlDataAdapter(selectCommand);
                this.da.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                SqlCommand sqlCommand1 = new SqlCommand("INSERT INTO kdsSystemyPlac\r\n                                                        (Symbol, Nazwa, Aktualizacja, Uzytkownik)\r\n                                                        VALUES\r\n                                                        (@Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)", this.da.SelectCommand.Connection);
                SqlCommand sqlCommand2 = new SqlCommand("UPDATE kdsSystemyPlac SET\r\n                                                        Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, Uzytkownik=@Uzytkownik\r\n                                                        WHERE Symbol=@SymbolOryg", this.da.SelectCommand.Connection);
                string str1 = "Symbol";
                sqlCommand1.Parameters.Add(new SqlParameter("@" + str1, SqlDbType.SmallInt));
                sqlCommand1.Parameters["@" + str1].SourceVersion = DataRowVersion.Current;
                sqlCommand1.Parameters["@" + str1].SourceColumn = str1;
                string str2 = "Nazwa";
                sqlCommand1.Parameters.Add(new SqlParameter("@" + str2, SqlDbType.VarChar));
                sqlCommand1.Parameters["@" + str2].SourceVersion = DataRowVersion.Current;
                sqlCommand1.Parameters["@" + str2].SourceColumn = str2;
                string str3 = "Aktualizacja";
                sqlCommand1.Parameters.Add(new SqlParameter("@" + str3, SqlDbType.DateTime));
                sqlCommand1.Parameters["@" + str3].SourceVersion = DataRowVersion.Current;
                sqlCommand1.Parameters["@" + str3].SourceColumn = str3;
                string str4 = "Uzytkownik";
                sqlCommand1.Parameters.Add(new SqlParameter("@" + str4, SqlDbType.NVarChar));
                sqlCommand1.Parameters["@" + str4].SourceVersion = DataRowVersion.Current;
                sqlCommand1.Parameters["@" + str4].SourceColumn = str4;
                string str5 = "SymbolOryg";
                sqlCommand2.Parameters.Add(new SqlParameter("@" + str5, SqlDbType.SmallInt));
                sqlCommand2.Parameters["@" + str5].SourceVersion = DataRowVersion.Original;
                sqlCommand2.Parameters["@" + str5].SourceColumn = "Symbol";
                string str6 = "Symbol";
                sqlCommand2.Parameters.Add(new SqlParameter("@" + str6, SqlDbType.SmallInt));
                sqlCommand2.Parameters["@" + str6].SourceVersion = DataRowVersion.Current;
                sqlCommand2.Parameters["@" + str6].SourceColumn = str6;
                string str7 = "Nazwa";
                sqlCommand2.Parameters.Add(new SqlParameter("@" + str7, SqlDbType.VarChar));
                sqlCommand2.Parameters["@" + str7].SourceVersion = DataRowVersion.Current;
                sqlCommand2.Parameters["@" + str7].SourceColumn = str7;
                string str8 = "Aktualizacja";
                sqlCommand2.Parameters.Add(new SqlParameter("@" + str8, SqlDbType.DateTime));
                sqlCommand2.Parameters["@" + str8].SourceVersion = DataRowVersion.Current;
                sqlCommand2.Parameters["@" + str8].SourceColumn = str8;
                string str9 = "Uzytkownik";
                sqlCommand2.Parameters.Add(new SqlParameter("@" + str9, SqlDbType.NVarChar));
                sqlCommand2.Parameters["@" + str9].SourceVersion = DataRowVersion.Current;
                sqlCommand2.Parameters["@" + str9].SourceColumn = str9;
                this.da.InsertCommand = sqlCommand1;
                this.da.UpdateCommand = sqlCommand2;
                this.da.Fill(this.dt);
                flag = true;
            }
            catch (Exception ex)
            {
                int num = (int)MessageBox.Show(ex.Message);
            }
            if (flag)
            {
                this.bs.DataSource = (object)this.dt;
                this.tbSymbol.DataBindings.Add("Text", (object)this.bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged);
                this.tbSymbol.MaxLength = 4;
                this.tbNazwa.DataBindings.Add("Text", (object)this.bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged);
                this.tbNazwa.MaxLength = this.dt.Columns["Nazwa"].MaxLength;
                this.tbUzytkownik.DataBindings.Add("Text", (object)this.bs, "Uzytkownik");
                this.tbAktualizacja.DataBindings.Add("Text", (object)this.bs, "Aktualizacja");
                if ((int)this._symbol == -1)
                {
                    this.bs.AddNew();
                    this.drv = (DataRowView)this.bs.Current;
                    this.drv["Symbol"] = (object)this.FindNew();
                    this.drv["Uzytkownik"] = (object)gReGNETTools.CommonInfo.LoginName;
                    this.drv["Aktualizacja"] = (object)DateTime.Now;
                    this.bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                }
                else
                {
                    this.drv = (DataRowView)this.bs.Current;
                    this.drv.BeginEdit();
                }
            }
        }

        private short FindNew()
        {
            var q = gReGNETTools.CommonInfo.ReturnSingleValueFromSQL("select MAX(Symbol) FROM kdsSystemyPlac");
            return (short)(Convert.ToInt16(q) + 1);
        }

        private void F_SystemyPlac_Add_Load(object sender, EventArgs e)
        {
            this.OpenData();
        }

        private void F_SystemyPlac_Add_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            gReGNETTools.AcceleratorKey key = new gReGNETTools.AcceleratorKey(e.KeyData);
            gReGNETTools.Accelerators accelerators = gReGNETTools.Accelerators.Unspecified;
            if (gReGNETTools.Parametry.accelHash.ContainsKey((object)key))
            {
                switch ((gReGNETTools.Accelerators)gReGNETTools.Parametry.accelHash[(object)e.KeyData])
                {
                    case gReGNETTools.Accelerators.Exit:
                        this.Close();
                        break;
                    case gReGNETTools.Accelerators.Save:
                        this.SaveData();
                        break;
                    case gReGNETTools.Accelerators.Refresh:
                        if (this.tbSymbol.Focused)
                        {
                            tbSymbol.Text = FindNew().ToString();
                        }
                        break;
                }
                e.Handled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void btnFindNew_Click(object sender, EventArgs e)
        {
            tbSymbol.Text = FindNew().ToString();
        }

        private void tbSymbol_Validating(object sender, CancelEventArgs e)
        {
            //Symbol-kod
            string symbol = this.tbSymbol.Text;
            e.Cancel = symbol.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(this.tbSymbol, "Symbol systemu płac jest polem wymaganym");
                return;
            }
            int count = Convert.ToInt32(gReGNETTools.CommonInfo.ReturnSingleValueFromSQL(String.Format("SELECT COUNT(*) FROM kdsSystemyPlac where Symbol={0} AND Symbol<>{1}", this.tbSymbol.TextAsInt(), _symbol)));
            e.Cancel = count > 0;
            if (e.Cancel)
            {
                errorProv.SetError(this.tbSymbol, "Taki symbol już istnieje");
            }
        }

        private void tbSymbol_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(this.tbSymbol, string.Empty);
        }

        private void tbNazwa_Validating(object sender, CancelEventArgs e)
        {
            string symbol = this.tbNazwa.Text;
            e.Cancel = symbol.Length == 0;
            if (e.Cancel)
            {
                errorProv.SetError(this.tbNazwa, "Nazwa systemu płac jest polem wymaganym");
                return;
            }
        }

        private void tbNazwa_Validated(object sender, EventArgs e)
        {
            errorProv.SetError(this.tbNazwa, string.Empty);
        }
    }
}
