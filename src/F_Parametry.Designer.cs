#region " TWorzone automatycznie przez Projektanta. "
namespace TellaTra {
partial class F_Parametry
{

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor
		internal System.Windows.Forms.TabControl tabCtrl;
		internal System.Windows.Forms.TabPage tabGlobalne;
		internal System.Windows.Forms.TabPage tabLokalne;
		internal System.Windows.Forms.Panel panRight;
		internal System.Windows.Forms.Button btnExit;
		internal System.Windows.Forms.Button btnSave;
		internal System.Windows.Forms.OpenFileDialog dlgOpenFile;
		internal System.Windows.Forms.FlowLayoutPanel flpPg1;
		internal System.Windows.Forms.FlowLayoutPanel flpPg2;
		internal System.Windows.Forms.TabPage tabMailing;
		internal System.Windows.Forms.FlowLayoutPanel flpMailing;
		internal System.Windows.Forms.Panel panEMAIL;
		internal System.Windows.Forms.Label lblAdresEmail;
		internal gnCommonControls.gnTextBoxCtrl tbEMail;
		internal System.Windows.Forms.Panel panSMTP;
		internal gnCommonControls.gnTextBoxCtrl tbSMTPSerwer;
		internal System.Windows.Forms.Label lblSMTPServer;
		internal System.Windows.Forms.Panel panSMTPPort;
		internal gnCommonControls.gnTextBoxCtrl tbSMTPPort;
		internal System.Windows.Forms.Label lblSMTPPort;
		internal System.Windows.Forms.ComboBox cbEncryption;
		internal System.Windows.Forms.Label lblSzyfrowanie;
		internal System.Windows.Forms.Panel panUwierzytelnianie;
		internal System.Windows.Forms.CheckBox chbReqAuth;
		internal System.Windows.Forms.GroupBox gbUwierzytelnianie;
		internal gnCommonControls.gnTextBoxCtrl tbSMTPPassword;
		internal gnCommonControls.gnTextBoxCtrl tbSMTPAccount;
		internal System.Windows.Forms.ErrorProvider errorProv;
		internal System.Windows.Forms.Panel panUzywajDomKlientaEMAIL;
		internal System.Windows.Forms.CheckBox chbUzywajDomKlientaEMAIL;
		internal System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.ComboBox cbProtocols;
		internal System.Windows.Forms.Label label2;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel panSMTPDelay;
		private System.Windows.Forms.NumericUpDown nudSMTPDelay;
		private System.Windows.Forms.Label lblSMTPDelay;
		private System.Windows.Forms.Label label1;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            System.Windows.Forms.Label eMail_PasswordLabel;
            System.Windows.Forms.Label lblUserName;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Parametry));
            this.components = new System.ComponentModel.Container();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabGlobalne = new System.Windows.Forms.TabPage();
            this.flpPg1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabLokalne = new System.Windows.Forms.TabPage();
            this.flpPg2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabMailing = new System.Windows.Forms.TabPage();
            this.flpMailing = new System.Windows.Forms.FlowLayoutPanel();
            this.panEMAIL = new System.Windows.Forms.Panel();
            this.tbEMail = new gnCommonControls.gnTextBoxCtrl();
            this.lblAdresEmail = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbProtocols = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panSMTP = new System.Windows.Forms.Panel();
            this.tbSMTPSerwer = new gnCommonControls.gnTextBoxCtrl();
            this.lblSMTPServer = new System.Windows.Forms.Label();
            this.panSMTPPort = new System.Windows.Forms.Panel();
            this.cbEncryption = new System.Windows.Forms.ComboBox();
            this.lblSzyfrowanie = new System.Windows.Forms.Label();
            this.tbSMTPPort = new gnCommonControls.gnTextBoxCtrl();
            this.lblSMTPPort = new System.Windows.Forms.Label();
            this.panSMTPDelay = new System.Windows.Forms.Panel();
            this.nudSMTPDelay = new System.Windows.Forms.NumericUpDown();
            this.lblSMTPDelay = new System.Windows.Forms.Label();
            this.panUwierzytelnianie = new System.Windows.Forms.Panel();
            this.chbReqAuth = new System.Windows.Forms.CheckBox();
            this.gbUwierzytelnianie = new System.Windows.Forms.GroupBox();
            this.tbSMTPPassword = new gnCommonControls.gnTextBoxCtrl();
            this.tbSMTPAccount = new gnCommonControls.gnTextBoxCtrl();
            this.panUzywajDomKlientaEMAIL = new System.Windows.Forms.Panel();
            this.chbUzywajDomKlientaEMAIL = new System.Windows.Forms.CheckBox();
            this.panRight = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            eMail_PasswordLabel = new System.Windows.Forms.Label();
            lblUserName = new System.Windows.Forms.Label();
            this.tabCtrl.SuspendLayout();
            this.tabGlobalne.SuspendLayout();
            this.tabLokalne.SuspendLayout();
            this.tabMailing.SuspendLayout();
            this.flpMailing.SuspendLayout();
            this.panEMAIL.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panSMTP.SuspendLayout();
            this.panSMTPPort.SuspendLayout();
            this.panSMTPDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSMTPDelay)).BeginInit();
            this.panUwierzytelnianie.SuspendLayout();
            this.gbUwierzytelnianie.SuspendLayout();
            this.panUzywajDomKlientaEMAIL.SuspendLayout();
            this.panRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // eMail_PasswordLabel
            // 
            eMail_PasswordLabel.AutoSize = true;
            eMail_PasswordLabel.Location = new System.Drawing.Point(6, 60);
            eMail_PasswordLabel.Name = "eMail_PasswordLabel";
            eMail_PasswordLabel.Size = new System.Drawing.Size(92, 15);
            eMail_PasswordLabel.TabIndex = 10;
            eMail_PasswordLabel.Text = "Hasło do konta:";
            // 
            // lblUserName
            // 
            lblUserName.AutoSize = true;
            lblUserName.Location = new System.Drawing.Point(7, 33);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(102, 15);
            lblUserName.TabIndex = 8;
            lblUserName.Text = "Konto logowania:";
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tabGlobalne);
            this.tabCtrl.Controls.Add(this.tabLokalne);
            this.tabCtrl.Controls.Add(this.tabMailing);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(668, 526);
            this.tabCtrl.TabIndex = 3;
            this.tabCtrl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabCtrl_Selected);
            // 
            // tabGlobalne
            // 
            this.tabGlobalne.Controls.Add(this.flpPg1);
            this.tabGlobalne.Location = new System.Drawing.Point(4, 24);
            this.tabGlobalne.Name = "tabGlobalne";
            this.tabGlobalne.Padding = new System.Windows.Forms.Padding(3);
            this.tabGlobalne.Size = new System.Drawing.Size(660, 498);
            this.tabGlobalne.TabIndex = 0;
            this.tabGlobalne.Text = "1. Globalne";
            this.tabGlobalne.UseVisualStyleBackColor = true;
            // 
            // flpPg1
            // 
            this.flpPg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPg1.Location = new System.Drawing.Point(3, 3);
            this.flpPg1.Name = "flpPg1";
            this.flpPg1.Size = new System.Drawing.Size(654, 492);
            this.flpPg1.TabIndex = 0;
            // 
            // tabLokalne
            // 
            this.tabLokalne.Controls.Add(this.flpPg2);
            this.tabLokalne.Location = new System.Drawing.Point(4, 24);
            this.tabLokalne.Name = "tabLokalne";
            this.tabLokalne.Padding = new System.Windows.Forms.Padding(3);
            this.tabLokalne.Size = new System.Drawing.Size(660, 498);
            this.tabLokalne.TabIndex = 1;
            this.tabLokalne.Text = "2. Lokalne";
            this.tabLokalne.UseVisualStyleBackColor = true;
            // 
            // flpPg2
            // 
            this.flpPg2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPg2.Location = new System.Drawing.Point(3, 3);
            this.flpPg2.Name = "flpPg2";
            this.flpPg2.Size = new System.Drawing.Size(654, 492);
            this.flpPg2.TabIndex = 1;
            // 
            // tabMailing
            // 
            this.tabMailing.Controls.Add(this.flpMailing);
            this.tabMailing.Location = new System.Drawing.Point(4, 24);
            this.tabMailing.Name = "tabMailing";
            this.tabMailing.Padding = new System.Windows.Forms.Padding(3);
            this.tabMailing.Size = new System.Drawing.Size(660, 498);
            this.tabMailing.TabIndex = 2;
            this.tabMailing.Text = "3. Mailing";
            this.tabMailing.UseVisualStyleBackColor = true;
            // 
            // flpMailing
            // 
            this.flpMailing.Controls.Add(this.panEMAIL);
            this.flpMailing.Controls.Add(this.panel1);
            this.flpMailing.Controls.Add(this.panSMTP);
            this.flpMailing.Controls.Add(this.panSMTPPort);
            this.flpMailing.Controls.Add(this.panSMTPDelay);
            this.flpMailing.Controls.Add(this.panUwierzytelnianie);
            this.flpMailing.Controls.Add(this.gbUwierzytelnianie);
            this.flpMailing.Controls.Add(this.panUzywajDomKlientaEMAIL);
            this.flpMailing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpMailing.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMailing.Location = new System.Drawing.Point(3, 3);
            this.flpMailing.Name = "flpMailing";
            this.flpMailing.Size = new System.Drawing.Size(654, 492);
            this.flpMailing.TabIndex = 2;
            this.flpMailing.WrapContents = false;
            // 
            // panEMAIL
            // 
            this.panEMAIL.Controls.Add(this.tbEMail);
            this.panEMAIL.Controls.Add(this.lblAdresEmail);
            this.panEMAIL.Location = new System.Drawing.Point(1, 1);
            this.panEMAIL.Margin = new System.Windows.Forms.Padding(1);
            this.panEMAIL.Name = "panEMAIL";
            this.panEMAIL.Size = new System.Drawing.Size(648, 27);
            this.panEMAIL.TabIndex = 0;
            // 
            // tbEMail
            // 
            this.tbEMail.AutoSelectText = false;
            this.tbEMail.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbEMail.FocusedForeColor = System.Drawing.Color.Black;
            this.tbEMail.Hint = null;
            this.tbEMail.HintForeColor = System.Drawing.Color.Gray;
            this.tbEMail.Location = new System.Drawing.Point(109, 3);
            this.tbEMail.Name = "tbEMail";
            this.tbEMail.Size = new System.Drawing.Size(482, 21);
            this.tbEMail.TabIndex = 1;
            // 
            // lblAdresEmail
            // 
            this.lblAdresEmail.AutoSize = true;
            this.lblAdresEmail.Location = new System.Drawing.Point(9, 6);
            this.lblAdresEmail.Name = "lblAdresEmail";
            this.lblAdresEmail.Size = new System.Drawing.Size(76, 15);
            this.lblAdresEmail.TabIndex = 0;
            this.lblAdresEmail.Text = "Adres e-mail";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbProtocols);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(1, 30);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 27);
            this.panel1.TabIndex = 1;
            // 
            // cbProtocols
            // 
            this.cbProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocols.FormattingEnabled = true;
            this.cbProtocols.Location = new System.Drawing.Point(109, 1);
            this.cbProtocols.Name = "cbProtocols";
            this.cbProtocols.Size = new System.Drawing.Size(310, 23);
            this.cbProtocols.TabIndex = 16;
            this.cbProtocols.SelectedIndexChanged += new System.EventHandler(this.cbProtocols_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Protokół";
            // 
            // panSMTP
            // 
            this.panSMTP.Controls.Add(this.tbSMTPSerwer);
            this.panSMTP.Controls.Add(this.lblSMTPServer);
            this.panSMTP.Location = new System.Drawing.Point(1, 59);
            this.panSMTP.Margin = new System.Windows.Forms.Padding(1);
            this.panSMTP.Name = "panSMTP";
            this.panSMTP.Size = new System.Drawing.Size(648, 27);
            this.panSMTP.TabIndex = 2;
            // 
            // tbSMTPSerwer
            // 
            this.tbSMTPSerwer.AutoSelectText = false;
            this.tbSMTPSerwer.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSMTPSerwer.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSMTPSerwer.Hint = null;
            this.tbSMTPSerwer.HintForeColor = System.Drawing.Color.Gray;
            this.tbSMTPSerwer.Location = new System.Drawing.Point(109, 3);
            this.tbSMTPSerwer.Name = "tbSMTPSerwer";
            this.tbSMTPSerwer.Size = new System.Drawing.Size(482, 21);
            this.tbSMTPSerwer.TabIndex = 0;
            this.tbSMTPSerwer.Validating += new System.ComponentModel.CancelEventHandler(this.tbSMTPSerwer_Validating);
            this.tbSMTPSerwer.Validated += new System.EventHandler(this.tbSMTPSerwer_Validated);
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.AutoSize = true;
            this.lblSMTPServer.Location = new System.Drawing.Point(9, 6);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(83, 15);
            this.lblSMTPServer.TabIndex = 0;
            this.lblSMTPServer.Text = "SMTP Serwer";
            // 
            // panSMTPPort
            // 
            this.panSMTPPort.Controls.Add(this.cbEncryption);
            this.panSMTPPort.Controls.Add(this.lblSzyfrowanie);
            this.panSMTPPort.Controls.Add(this.tbSMTPPort);
            this.panSMTPPort.Controls.Add(this.lblSMTPPort);
            this.panSMTPPort.Location = new System.Drawing.Point(1, 88);
            this.panSMTPPort.Margin = new System.Windows.Forms.Padding(1);
            this.panSMTPPort.Name = "panSMTPPort";
            this.panSMTPPort.Size = new System.Drawing.Size(648, 27);
            this.panSMTPPort.TabIndex = 4;
            // 
            // cbEncryption
            // 
            this.cbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncryption.FormattingEnabled = true;
            this.cbEncryption.Location = new System.Drawing.Point(320, 2);
            this.cbEncryption.Name = "cbEncryption";
            this.cbEncryption.Size = new System.Drawing.Size(159, 23);
            this.cbEncryption.TabIndex = 18;
            this.cbEncryption.SelectionChangeCommitted += new System.EventHandler(this.cbEncryption_SelectionChangeCommitted);
            // 
            // lblSzyfrowanie
            // 
            this.lblSzyfrowanie.AutoSize = true;
            this.lblSzyfrowanie.Location = new System.Drawing.Point(208, 7);
            this.lblSzyfrowanie.Name = "lblSzyfrowanie";
            this.lblSzyfrowanie.Size = new System.Drawing.Size(76, 15);
            this.lblSzyfrowanie.TabIndex = 17;
            this.lblSzyfrowanie.Text = "Szyfrowanie:";
            // 
            // tbSMTPPort
            // 
            this.tbSMTPPort.AllowInputCharacters = gnCommonControls.gnTextBoxCtrl.CharactersAllowed.DigitsOnly;
            this.tbSMTPPort.AllowNegativeSign = false;
            this.tbSMTPPort.AutoSelectText = false;
            this.tbSMTPPort.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSMTPPort.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSMTPPort.Hint = null;
            this.tbSMTPPort.HintForeColor = System.Drawing.Color.Gray;
            this.tbSMTPPort.Location = new System.Drawing.Point(109, 3);
            this.tbSMTPPort.MaxLength = 5;
            this.tbSMTPPort.Name = "tbSMTPPort";
            this.tbSMTPPort.Size = new System.Drawing.Size(59, 21);
            this.tbSMTPPort.TabIndex = 2;
            this.tbSMTPPort.Validating += new System.ComponentModel.CancelEventHandler(this.tbSMTPPort_Validating);
            this.tbSMTPPort.Validated += new System.EventHandler(this.tbSMTPPort_Validated);
            // 
            // lblSMTPPort
            // 
            this.lblSMTPPort.AutoSize = true;
            this.lblSMTPPort.Location = new System.Drawing.Point(9, 6);
            this.lblSMTPPort.Name = "lblSMTPPort";
            this.lblSMTPPort.Size = new System.Drawing.Size(66, 15);
            this.lblSMTPPort.TabIndex = 0;
            this.lblSMTPPort.Text = "SMTP Port";
            // 
            // panSMTPDelay
            // 
            this.panSMTPDelay.Controls.Add(this.label1);
            this.panSMTPDelay.Controls.Add(this.nudSMTPDelay);
            this.panSMTPDelay.Controls.Add(this.lblSMTPDelay);
            this.panSMTPDelay.Location = new System.Drawing.Point(1, 117);
            this.panSMTPDelay.Margin = new System.Windows.Forms.Padding(1);
            this.panSMTPDelay.Name = "panSMTPDelay";
            this.panSMTPDelay.Size = new System.Drawing.Size(648, 27);
            this.panSMTPDelay.TabIndex = 3;
            // 
            // nudSMTPDelay
            // 
            this.nudSMTPDelay.Location = new System.Drawing.Point(320, 2);
            this.nudSMTPDelay.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudSMTPDelay.Name = "nudSMTPDelay";
            this.nudSMTPDelay.Size = new System.Drawing.Size(89, 21);
            this.nudSMTPDelay.TabIndex = 1;
            // 
            // lblSMTPDelay
            // 
            this.lblSMTPDelay.AutoSize = true;
            this.lblSMTPDelay.Location = new System.Drawing.Point(9, 6);
            this.lblSMTPDelay.Name = "lblSMTPDelay";
            this.lblSMTPDelay.Size = new System.Drawing.Size(229, 15);
            this.lblSMTPDelay.TabIndex = 0;
            this.lblSMTPDelay.Text = "Opóźnienie wysyłki kolejnego maila (ms)";
            // 
            // panUwierzytelnianie
            // 
            this.panUwierzytelnianie.Controls.Add(this.chbReqAuth);
            this.panUwierzytelnianie.Location = new System.Drawing.Point(1, 146);
            this.panUwierzytelnianie.Margin = new System.Windows.Forms.Padding(1);
            this.panUwierzytelnianie.Name = "panUwierzytelnianie";
            this.panUwierzytelnianie.Size = new System.Drawing.Size(648, 27);
            this.panUwierzytelnianie.TabIndex = 5;
            // 
            // chbReqAuth
            // 
            this.chbReqAuth.Location = new System.Drawing.Point(109, 1);
            this.chbReqAuth.Name = "chbReqAuth";
            this.chbReqAuth.Size = new System.Drawing.Size(346, 24);
            this.chbReqAuth.TabIndex = 18;
            this.chbReqAuth.Text = "serwer SMTP wymaga uwierzytelniania";
            this.chbReqAuth.UseVisualStyleBackColor = true;
            this.chbReqAuth.CheckedChanged += new System.EventHandler(this.chbReqAuth_CheckedChanged);
            // 
            // gbUwierzytelnianie
            // 
            this.gbUwierzytelnianie.Controls.Add(this.tbSMTPPassword);
            this.gbUwierzytelnianie.Controls.Add(this.tbSMTPAccount);
            this.gbUwierzytelnianie.Controls.Add(eMail_PasswordLabel);
            this.gbUwierzytelnianie.Controls.Add(lblUserName);
            this.gbUwierzytelnianie.Location = new System.Drawing.Point(3, 177);
            this.gbUwierzytelnianie.Name = "gbUwierzytelnianie";
            this.gbUwierzytelnianie.Size = new System.Drawing.Size(646, 100);
            this.gbUwierzytelnianie.TabIndex = 4;
            this.gbUwierzytelnianie.TabStop = false;
            this.gbUwierzytelnianie.Text = "Parametry uwierzytelniania";
            // 
            // tbSMTPPassword
            // 
            this.tbSMTPPassword.AutoSelectText = false;
            this.tbSMTPPassword.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSMTPPassword.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSMTPPassword.Hint = null;
            this.tbSMTPPassword.HintForeColor = System.Drawing.Color.Gray;
            this.tbSMTPPassword.Location = new System.Drawing.Point(115, 57);
            this.tbSMTPPassword.Name = "tbSMTPPassword";
            this.tbSMTPPassword.PasswordChar = '*';
            this.tbSMTPPassword.Size = new System.Drawing.Size(474, 21);
            this.tbSMTPPassword.TabIndex = 12;
            this.tbSMTPPassword.Validating += new System.ComponentModel.CancelEventHandler(this.tbSMTPPassword_Validating);
            this.tbSMTPPassword.Validated += new System.EventHandler(this.tbSMTPPassword_Validated);
            // 
            // tbSMTPAccount
            // 
            this.tbSMTPAccount.AutoSelectText = false;
            this.tbSMTPAccount.FocusedBackColor = System.Drawing.Color.LemonChiffon;
            this.tbSMTPAccount.FocusedForeColor = System.Drawing.Color.Black;
            this.tbSMTPAccount.Hint = null;
            this.tbSMTPAccount.HintForeColor = System.Drawing.Color.Gray;
            this.tbSMTPAccount.Location = new System.Drawing.Point(115, 30);
            this.tbSMTPAccount.Name = "tbSMTPAccount";
            this.tbSMTPAccount.Size = new System.Drawing.Size(474, 21);
            this.tbSMTPAccount.TabIndex = 11;
            this.tbSMTPAccount.Validating += new System.ComponentModel.CancelEventHandler(this.tbSMTPAccount_Validating);
            this.tbSMTPAccount.Validated += new System.EventHandler(this.tbSMTPAccount_Validated);
            // 
            // panUzywajDomKlientaEMAIL
            // 
            this.panUzywajDomKlientaEMAIL.Controls.Add(this.chbUzywajDomKlientaEMAIL);
            this.panUzywajDomKlientaEMAIL.Location = new System.Drawing.Point(1, 281);
            this.panUzywajDomKlientaEMAIL.Margin = new System.Windows.Forms.Padding(1);
            this.panUzywajDomKlientaEMAIL.Name = "panUzywajDomKlientaEMAIL";
            this.panUzywajDomKlientaEMAIL.Size = new System.Drawing.Size(648, 27);
            this.panUzywajDomKlientaEMAIL.TabIndex = 5;
            // 
            // chbUzywajDomKlientaEMAIL
            // 
            this.chbUzywajDomKlientaEMAIL.Location = new System.Drawing.Point(12, 2);
            this.chbUzywajDomKlientaEMAIL.Name = "chbUzywajDomKlientaEMAIL";
            this.chbUzywajDomKlientaEMAIL.Size = new System.Drawing.Size(346, 24);
            this.chbUzywajDomKlientaEMAIL.TabIndex = 18;
            this.chbUzywajDomKlientaEMAIL.Text = "używaj przy pojedynczych wysyłkach domyśłnego klienta email";
            this.chbUzywajDomKlientaEMAIL.UseVisualStyleBackColor = true;
            this.chbUzywajDomKlientaEMAIL.CheckedChanged += new System.EventHandler(this.chbUzywajDomKlientaEMAIL_CheckedChanged);
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.btnExit);
            this.panRight.Controls.Add(this.btnSave);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.Location = new System.Drawing.Point(668, 0);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(114, 526);
            this.panRight.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.CausesValidation = false;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(14, 277);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 25);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "Zakończ";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(14, 246);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 25);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Zapisz";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // errorProv
            // 
            this.errorProv.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(415, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "(1000 ms = 1s)";
            // 
            // F_Parametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(782, 526);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.panRight);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Parametry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry programu";
            this.Load += new System.EventHandler(this.F_Parametry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Parametry_KeyDown);
            this.tabCtrl.ResumeLayout(false);
            this.tabGlobalne.ResumeLayout(false);
            this.tabLokalne.ResumeLayout(false);
            this.tabMailing.ResumeLayout(false);
            this.flpMailing.ResumeLayout(false);
            this.panEMAIL.ResumeLayout(false);
            this.panEMAIL.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panSMTP.ResumeLayout(false);
            this.panSMTP.PerformLayout();
            this.panSMTPPort.ResumeLayout(false);
            this.panSMTPPort.PerformLayout();
            this.panSMTPDelay.ResumeLayout(false);
            this.panSMTPDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSMTPDelay)).EndInit();
            this.panUwierzytelnianie.ResumeLayout(false);
            this.gbUwierzytelnianie.ResumeLayout(false);
            this.gbUwierzytelnianie.PerformLayout();
            this.panUzywajDomKlientaEMAIL.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProv)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
#endregion
