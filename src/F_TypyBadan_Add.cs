/*
 * Edits or adds one row of the kdsTypyBadan table (symbol, name, update time and user) in a
 * dialog. On Load, OpenData builds a SqlDataAdapter with select, insert and update commands and
 * fills a DataTable with the row whose symbol came in through the constructor. It binds the text
 * boxes to that table through a BindingSource, then either adds a new row with a generated symbol
 * or begins editing the fetched row. SaveData validates, stamps the row, commits the edit and
 * writes it back through the same adapter. The fields drv, dt, bs and da are set only by OpenData,
 * so saving and CurrSymb depend on Load having filled them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using gnCommonControls;
using gReGNETTools;

namespace TellaTra {
    public class F_TypyBadan_Add : Form {  //Creates a form
        /// <summary>
        /// The row bound to the controls. It is assigned only when OpenData succeeds, and SaveData
        /// and CurrSymb read it.
        /// </summary>
        private DataRowView drv;

        /// <summary>
        /// Receives the selected row plus any row added in add mode. It is the table da.Update
        /// writes back.
        /// </summary>
        DataTable dt = new DataTable();
        BindingSource bs = new BindingSource();
        SqlDataAdapter da;

		/// <summary>
		/// Symbol of the row to edit; null or empty selects add mode. It also excludes the row's
		/// own symbol from the duplicate check in tbSymbol_Validating.
		/// </summary>
		private string _symbol;

		public F_TypyBadan_Add( string symbol ) {
		    InitializeComponent();
		    
		    _symbol = symbol;
		}

		/// <summary>
		/// Reads the bound row, so after a save it gives the stored symbol, including one the user
		/// changed or FindNew generated.
		/// </summary>
		public string CurrSymb {
			get { return Convert.ToString( drv[ "Symbol" ] ); }
		}

        private void SaveData() {  //Saves form to DB
            // ValidateChildren runs every enabled control's Validating handler, so the
            // required-field and duplicate checks are enforced here even though AutoValidate lets
            // focus leave invalid fields.
            if ( this.ValidateChildren( ValidationConstraints.Enabled ) ) {
                if ( this.Validate() ) {
                    try {
                        // The stamps are set before EndEdit so they are part of the committed row
                        // that the insert or update sends.
                        drv[ "Uzytkownik" ] = CommonInfo.LoginName;
                        drv[ "Aktualizacja" ] = DateTime.Now;

                        // Commits the pending edit into dt; without it the row is not yet Added or
                        // Modified and Update would write nothing.
                        bs.EndEdit();

                        // The adapter runs InsertCommand for an added row and UpdateCommand for a
                        // modified one.
                        da.Update( dt );

						DialogResult = DialogResult.OK;
                        Close();
                    } catch ( SqlException sqlException ) {
                        // On a database error the dialog stays open with the unsaved edit, so the
                        // user can correct it and save again.
                        CommonInfo.SQLErrorHandlerMsg( sqlException );
                    }
                }
            } else {
                MessageBox.Show( "Nie wszystkie pola zostały prawidłowo wypełnione", "Uwaga", MessageBoxButtons.OK,
                                 MessageBoxIcon.Exclamation );
            }
        }

        private void OpenData() {  //Opens data in the form
            bool OK = false;
            try {
                SqlCommand selectCommand = new SqlCommand( "select Symbol, Nazwa, Aktualizacja, Uzytkownik from kdsTypyBadan " +
                    "WHERE Symbol=@SymbolWhere", CommonInfo.Conn );
                // A SqlParameter whose Value is a null reference counts as not supplied, so a null
                // symbol is passed as an empty string.
                selectCommand.Parameters.Add( new SqlParameter( "@SymbolWhere", SqlDbType.VarChar ) ).Value = _symbol ?? String.Empty;

                da = new SqlDataAdapter( selectCommand );

                // AddWithKey loads key and column length information into dt, which is what gives
                // the MaxLength values used when binding below.
                da.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                SqlCommand insertCommand = new SqlCommand( "INSERT INTO kdsTypyBadan " +
                                                           "                        (Symbol, Nazwa, Aktualizacja, Uzytkownik) " +
                                                           "                        VALUES " +
                                                           "                        (@Symbol, @Nazwa, @Aktualizacja, @Uzytkownik)",
                                                           da.SelectCommand.Connection );

                // Each parameter takes the Current version of its SourceColumn, so the row's
                // values as edited are sent.
                Object symbol = "Symbol";
                insertCommand.Parameters.Add( new SqlParameter( "@" + symbol, SqlDbType.VarChar ) );
                insertCommand.Parameters[ "@" + symbol ].SourceVersion = DataRowVersion.Current;
                insertCommand.Parameters[ "@" + symbol ].SourceColumn = (string) symbol;

                Object nazwa = "Nazwa";
                insertCommand.Parameters.Add( new SqlParameter( "@" + nazwa, SqlDbType.VarChar ) );
                insertCommand.Parameters[ "@" + nazwa ].SourceVersion = DataRowVersion.Current;
                insertCommand.Parameters[ "@" + nazwa ].SourceColumn = (string) nazwa;

                Object aktualizacja = "Aktualizacja";
                insertCommand.Parameters.Add( new SqlParameter( "@" + aktualizacja, SqlDbType.DateTime ) );
                insertCommand.Parameters[ "@" + aktualizacja ].SourceVersion = DataRowVersion.Current;
                insertCommand.Parameters[ "@" + aktualizacja ].SourceColumn = (string) aktualizacja;

                Object uzytkownik = "Uzytkownik";
                insertCommand.Parameters.Add( new SqlParameter( "@" + uzytkownik, SqlDbType.NVarChar ) );
                insertCommand.Parameters[ "@" + uzytkownik ].SourceVersion = DataRowVersion.Current;
                insertCommand.Parameters[ "@" + uzytkownik ].SourceColumn = (string) uzytkownik;

                SqlCommand updateCommand = new SqlCommand( "UPDATE kdsTypyBadan SET " +
                                                           "                         Symbol=@Symbol, Nazwa=@Nazwa, Aktualizacja=@Aktualizacja, " +
                                                           "Uzytkownik=@Uzytkownik " +
                                                           "WHERE Symbol=@SymbolOryg", da.SelectCommand.Connection );

                updateCommand.Parameters.Add( new SqlParameter( "@" + symbol, SqlDbType.VarChar ) );
                updateCommand.Parameters[ "@" + symbol ].SourceVersion = DataRowVersion.Current;
                updateCommand.Parameters[ "@" + symbol ].SourceColumn = (string) symbol;

                updateCommand.Parameters.Add( new SqlParameter( "@" + nazwa, SqlDbType.VarChar ) );
                updateCommand.Parameters[ "@" + nazwa ].SourceVersion = DataRowVersion.Current;
                updateCommand.Parameters[ "@" + nazwa ].SourceColumn = (string) nazwa;

                updateCommand.Parameters.Add( new SqlParameter( "@" + aktualizacja, SqlDbType.DateTime ) );
                updateCommand.Parameters[ "@" + aktualizacja ].SourceVersion = DataRowVersion.Current;
                updateCommand.Parameters[ "@" + aktualizacja ].SourceColumn = (string) aktualizacja;

                // SymbolOryg takes the Original version of Symbol, so the WHERE still finds the
                // stored row after the symbol is renamed; renaming AB to AC updates the row where
                // Symbol is AB.
                Object symbolOryg = "SymbolOryg";
                updateCommand.Parameters.Add( new SqlParameter( "@" + symbolOryg, SqlDbType.VarChar ) );
                updateCommand.Parameters[ "@" + symbolOryg ].SourceVersion = DataRowVersion.Original;
                updateCommand.Parameters[ "@" + symbolOryg ].SourceColumn = "Symbol";

                updateCommand.Parameters.Add( new SqlParameter( "@" + uzytkownik, SqlDbType.NVarChar ) );
                updateCommand.Parameters[ "@" + uzytkownik ].SourceVersion = DataRowVersion.Current;
                updateCommand.Parameters[ "@" + uzytkownik ].SourceColumn = (string) uzytkownik;

                da.InsertCommand = insertCommand;
                da.UpdateCommand = updateCommand;

                // Any failure here or while building the commands shows the message and leaves OK
                // false, so no controls are bound.
                da.Fill( dt );
                OK = true;
            } catch ( Exception e ) {
                MessageBox.Show( e.Message );
            }

            if ( OK ) {
                bs.DataSource = dt;

                // OnPropertyChanged pushes every keystroke into the row, which is also why setting
                // tbSymbol.Text in btnFindNew_Click updates the row.
                tbSymbol.DataBindings.Add( "Text", bs, "Symbol", true, DataSourceUpdateMode.OnPropertyChanged );
                tbSymbol.MaxLength = ( dt ).Columns[ "Symbol" ].MaxLength;

                tbNazwa.DataBindings.Add( "Text", bs, "Nazwa", true, DataSourceUpdateMode.OnPropertyChanged );
                tbNazwa.MaxLength = ( dt ).Columns[ "Nazwa" ].MaxLength;

                tbUzytkownik.DataBindings.Add( "Text", bs, "Uzytkownik" );
                tbAktualizacja.DataBindings.Add( "Text", bs, "Aktualizacja" );

                // With no symbol the form adds a new row and pre-fills it.
                if ( String.IsNullOrEmpty(_symbol) ) {
                    bs.AddNew();

                    drv = (DataRowView) bs.Current;

                    drv[ "Symbol" ] = FindNew();

                    drv[ "Uzytkownik" ] = CommonInfo.LoginName;
                    drv[ "Aktualizacja" ] = DateTime.Now;
                    bs.ResetBindings(false); // Mono nie odświeża kontrolek po ResetCurrentItem nowego wiersza
                } else {
                    drv = (DataRowView) bs.Current;
                    // Editing the existing row stays pending until bs.EndEdit in SaveData; closing
                    // without saving leaves the database untouched.
                    drv.BeginEdit();
                }
            }
        }

        /// <summary>
        /// Proposes a symbol after the highest existing one among the longest symbols, with a
        /// length capped at five characters.
        /// </summary>
        private string FindNew() {
            string ret;

            //jaki masz max?
            const int digits = 5;
            int lenSymbol = Convert.ToInt32( CommonInfo.ReturnSingleValueFromSQL( "select MAX(LEN(Symbol)) FROM kdsTypyBadan" ) );
            // A table with no symbols yields a length below 1, so a two-character symbol is
            // assumed.
            if ( lenSymbol < 1 )
                lenSymbol = 2;

            // Each underscore in LIKE matches exactly one character, so '___%' keeps symbols of at
            // least three characters. With symbols A1, B07 and B12 the longest length is 3 and the
            // descending string order picks B12.
            string filtr = new string( '_', lenSymbol );
            ret = Convert.ToString( CommonInfo.ReturnSingleValueFromSQL(
                                                                        String.Format( "SELECT TOP 1 Symbol FROM kdsTypyBadan WHERE Symbol LIKE '{0}%' " +
                                                                                       "ORDER BY Symbol DESC", filtr ) ) );

            // The length is capped at five characters here even when the symbol found is longer.
            if ( ret.Length > digits )
                lenSymbol = ret.Length;

            if ( lenSymbol > digits )
                lenSymbol = digits;

            string zwrot = CommonInfo.GenerateNewNumberInString( ret, lenSymbol );

            // If the generator returned the input unchanged and the length may still grow, it
            // retries with a trailing 0 and one more character; a length of 3 becomes 4.
            if ( zwrot == ret & lenSymbol < digits ) {
                lenSymbol += 1;
                zwrot = CommonInfo.GenerateNewNumberInString( ret + "0", lenSymbol );
            }

            return zwrot;
        }

        /// <summary>
        /// OpenData runs on Load rather than in the constructor, after InitializeComponent has
        /// created the controls it binds.
        /// </summary>
        private void F_WykszTyp_Add_Load( object sender, EventArgs e ) {
            OpenData();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Any key found in
        /// accelHash is marked handled, even when it maps to neither Exit nor Save.
        /// </summary>
        private void F_WykszTyp_Add_KeyDown( object sender, KeyEventArgs e ) {  //Keyboard shortcuts
            e.Handled = false;

            AcceleratorKey accKey = new AcceleratorKey( e.KeyData );
            Accelerators accel = Accelerators.Unspecified;

            if ( Parametry.accelHash.ContainsKey( accKey ) ) {
                accel = (Accelerators) Parametry.accelHash[ e.KeyData ];

                switch ( accel ) {
                    case Accelerators.Exit:  //Exit (close the form)
                        Close();
                        break;

                    case Accelerators.Save:  //Save
                        SaveData();
                        break;
                }

                e.Handled = true;
            }
        }

		private void btnSave_Click( object sender, EventArgs e ) {
			SaveData();
		}

		private void btnExit_Click( object sender, EventArgs e ) {
			Close();
		}

        private void btnFindNew_Click( object sender, EventArgs e ) {
            tbSymbol.Text = FindNew();
        }

		private void tbSymbol_Validating( object sender, CancelEventArgs e ) {
			// An empty symbol fails at once. Otherwise the query counts other rows with this
			// symbol, with quotes doubled. Editing AB and keeping AB gives Symbol='AB' AND
			// Symbol<>'AB', a count of 0, so it passes.
			e.Cancel = tbSymbol.Text.Length == 0;

			if ( e.Cancel ) {
				errorProv.SetError( tbSymbol, "Symbol typu badania jest polem wymaganym" );
			} else {
				e.Cancel = Convert.ToInt32( CommonInfo.ReturnSingleValueFromSQL( String.Format( "SELECT COUNT(*) FROM kdsTypyBadan where Symbol='{0}' AND " +
																									"Symbol<>'{1}'", tbSymbol.Text.Replace( "'", "''" ),
																								( _symbol ?? String.Empty ).Replace( "'", "''" ) ) ) ) > 0;

				if ( e.Cancel ) {
					errorProv.SetError( tbSymbol, "Taki symbol już istnieje" );
				}
			}
		}

		/// <summary>
		/// Validated fires only after Validating passed, so it clears whichever error was shown
		/// before.
		/// </summary>
		private void tbSymbol_Validated( object sender, EventArgs e ) {
			errorProv.SetError( tbSymbol, String.Empty );
		}

		/// <summary>
		/// The name is only checked for being non-empty; its length is limited by the MaxLength set
		/// in OpenData.
		/// </summary>
		private void tbNazwa_Validating( object sender, CancelEventArgs e ) {
			e.Cancel = tbNazwa.Text.Length == 0;

			if ( e.Cancel ) {
				errorProv.SetError( tbNazwa, "Nazwa typu badania jest polem wymaganym" );
			}
		}

		private void tbNazwa_Validated( object sender, EventArgs e ) {
			errorProv.SetError( tbNazwa, String.Empty );
		}

        #region Cały obszar kodu generowany przez MS .Net IDE.  Nie modyfikuj go ręcznie
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;  //required designer variable

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private gnTextBoxCtrl tbAktualizacja;
        private gnTextBoxCtrl tbUzytkownik;
        private gnTextBoxCtrl tbSymbol;
        private System.Windows.Forms.Label lblID;
        private gnTextBoxCtrl tbNazwa;
        private System.Windows.Forms.Label lblNazwa;
        private System.Windows.Forms.ErrorProvider errorProv;
        private System.Windows.Forms.Button btnFindNew;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // components owns the ErrorProvider, so disposing it releases that provider.
            if ( disposing && components != null ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// btnExit has CausesValidation off so closing is not blocked by an invalid field. It is
        /// also the CancelButton, so Escape closes the form too.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblDataWprowadzenia;
            System.Windows.Forms.Label lblWprowadzil;
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager( typeof( F_TypyBadan_Add ) );
            this.tbAktualizacja = new gnTextBoxCtrl();
            this.tbUzytkownik = new gnTextBoxCtrl();
            this.tbSymbol = new gnTextBoxCtrl();
            this.lblID = new System.Windows.Forms.Label();
            this.tbNazwa = new gnTextBoxCtrl();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.errorProv = new System.Windows.Forms.ErrorProvider( this.components );
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFindNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            lblDataWprowadzenia = new System.Windows.Forms.Label();
            lblWprowadzil = new System.Windows.Forms.Label();
            ( (System.ComponentModel.ISupportInitialize) ( this.errorProv ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataWprowadzenia
            // 
            lblDataWprowadzenia.AutoSize = true;
            lblDataWprowadzenia.Location = new System.Drawing.Point( 347, 108 );
            lblDataWprowadzenia.Name = "lblDataWprowadzenia";
            lblDataWprowadzenia.Size = new System.Drawing.Size( 36, 15 );
            lblDataWprowadzenia.TabIndex = 13;
            lblDataWprowadzenia.Text = "Dnia:";
            // 
            // lblWprowadzil
            // 
            lblWprowadzil.AutoSize = true;
            lblWprowadzil.Location = new System.Drawing.Point( 15, 108 );
            lblWprowadzil.Name = "lblWprowadzil";
            lblWprowadzil.Size = new System.Drawing.Size( 78, 15 );
            lblWprowadzil.TabIndex = 10;
            lblWprowadzil.Text = "Aktualizował:";
            // 
            // tbAktualizacja
            // 
            this.tbAktualizacja.AutoSelectText = false;
            this.tbAktualizacja.BackColor = System.Drawing.SystemColors.Control;
            this.tbAktualizacja.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbAktualizacja.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbAktualizacja.FocusedForeColor = System.Drawing.Color.Black;
            this.tbAktualizacja.Location = new System.Drawing.Point( 389, 105 );
            this.tbAktualizacja.Name = "tbAktualizacja";
            this.tbAktualizacja.ReadOnly = true;
            this.tbAktualizacja.Size = new System.Drawing.Size( 200, 21 );
            this.tbAktualizacja.TabIndex = 12;
            this.tbAktualizacja.TabStop = false;
            // 
            // tbUzytkownik
            // 
            this.tbUzytkownik.AutoSelectText = false;
            this.tbUzytkownik.BackColor = System.Drawing.SystemColors.Control;
            this.tbUzytkownik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbUzytkownik.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbUzytkownik.FocusedForeColor = System.Drawing.Color.Black;
            this.tbUzytkownik.Location = new System.Drawing.Point( 95, 105 );
            this.tbUzytkownik.Name = "tbUzytkownik";
            this.tbUzytkownik.ReadOnly = true;
            this.tbUzytkownik.Size = new System.Drawing.Size( 242, 21 );
            this.tbUzytkownik.TabIndex = 11;
            this.tbUzytkownik.TabStop = false;
            // 
            // tbSymbol
            // 
            this.tbSymbol.AllowNegativeSign = false;
            this.tbSymbol.AutoSelectText = false;
            this.tbSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSymbol.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSymbol.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSymbol.Location = new System.Drawing.Point( 95, 31 );
            this.tbSymbol.Name = "tbSymbol";
            this.tbSymbol.Size = new System.Drawing.Size( 89, 21 );
            this.tbSymbol.TabIndex = 1;
            this.tbSymbol.Validating += new System.ComponentModel.CancelEventHandler( this.tbSymbol_Validating );
            this.tbSymbol.Validated += new System.EventHandler( this.tbSymbol_Validated );
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point( 12, 34 );
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size( 51, 15 );
            this.lblID.TabIndex = 0;
            this.lblID.Text = "Symbol ";
            // 
            // tbNazwa
            // 
            this.tbNazwa.AllowNegativeSign = false;
            this.tbNazwa.AutoSelectText = false;
            this.tbNazwa.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbNazwa.FocusedForeColor = System.Drawing.Color.Black;
            this.tbNazwa.Location = new System.Drawing.Point( 95, 58 );
            this.tbNazwa.Name = "tbNazwa";
            this.tbNazwa.Size = new System.Drawing.Size( 358, 21 );
            this.tbNazwa.TabIndex = 3;
            this.tbNazwa.Validating += new System.ComponentModel.CancelEventHandler( this.tbNazwa_Validating );
            this.tbNazwa.Validated += new System.EventHandler( this.tbNazwa_Validated );
            // 
            // lblNazwa
            // 
            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point( 12, 61 );
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size( 45, 15 );
            this.lblNazwa.TabIndex = 2;
            this.lblNazwa.Text = "Nazwa";
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnExit.Image" ) ) );
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point( 495, 62 );
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size( 94, 25 );
            this.btnExit.TabIndex = 16;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler( this.btnExit_Click );
            // 
            // btnFindNew
            // 
            this.btnFindNew.FlatAppearance.BorderSize = 0;
            this.btnFindNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFindNew.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnFindNew.Image" ) ) );
            this.btnFindNew.Location = new System.Drawing.Point( 65, 30 );
            this.btnFindNew.Name = "btnFindNew";
            this.btnFindNew.Size = new System.Drawing.Size( 27, 23 );
            this.btnFindNew.TabIndex = 17;
            this.btnFindNew.TabStop = false;
            this.btnFindNew.UseVisualStyleBackColor = true;
            this.btnFindNew.Click += new System.EventHandler( this.btnFindNew_Click );
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnSave.Image = ( (System.Drawing.Image) ( resources.GetObject( "btnSave.Image" ) ) );
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point( 495, 31 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 94, 25 );
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // F_TypyBadan_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size( 601, 141 );
            this.Controls.Add( this.btnFindNew );
            this.Controls.Add( this.tbNazwa );
            this.Controls.Add( this.lblNazwa );
            this.Controls.Add( this.btnExit );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.tbAktualizacja );
            this.Controls.Add( lblDataWprowadzenia );
            this.Controls.Add( this.tbUzytkownik );
            this.Controls.Add( lblWprowadzil );
            this.Controls.Add( this.tbSymbol );
            this.Controls.Add( this.lblID );
            this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte) ( 238 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_TypyBadan_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Typy badań dodawanie/edycja";
            this.Load += new System.EventHandler( this.F_WykszTyp_Add_Load );
            this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.F_WykszTyp_Add_KeyDown );
            ( (System.ComponentModel.ISupportInitialize) ( this.errorProv ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion
    }
}
