namespace TellaTra
{
    partial class F_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.miSlowniki = new System.Windows.Forms.ToolStripMenuItem();
            this.miKodUbezp = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypyUprawnien = new System.Windows.Forms.ToolStripMenuItem();
            this.miEtaty = new System.Windows.Forms.ToolStripMenuItem();
            this.miKodZawodu = new System.Windows.Forms.ToolStripMenuItem();
            this.miSposobyRozwUmowy = new System.Windows.Forms.ToolStripMenuItem();
            this.miStanowiska = new System.Windows.Forms.ToolStripMenuItem();
            this.miKomorki = new System.Windows.Forms.ToolStripMenuItem();
            this.miLokalizacja = new System.Windows.Forms.ToolStripMenuItem();
            this.miBanki = new System.Windows.Forms.ToolStripMenuItem();
            this.miSystemyPlac = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypyPodatkow = new System.Windows.Forms.ToolStripMenuItem();
            this.miGminyTerytoria = new System.Windows.Forms.ToolStripMenuItem();
            this.miOgrPrac = new System.Windows.Forms.ToolStripMenuItem();
            this.miDodaj = new System.Windows.Forms.ToolStripMenuItem();
            this.miWarSzcz = new System.Windows.Forms.ToolStripMenuItem();
            this.miJedn = new System.Windows.Forms.ToolStripMenuItem();
            this.miKategorieZaszeregowania = new System.Windows.Forms.ToolStripMenuItem();
            this.miNFZ = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypyUmow = new System.Windows.Forms.ToolStripMenuItem();
            this.miWyksztTryb = new System.Windows.Forms.ToolStripMenuItem();
            this.miPokrew = new System.Windows.Forms.ToolStripMenuItem();
            this.miTypyBadan = new System.Windows.Forms.ToolStripMenuItem();
            this.miRodzajeZatrudnienia = new System.Windows.Forms.ToolStripMenuItem();
            this.miNiepSpr = new System.Windows.Forms.ToolStripMenuItem();
            this.miGminy = new System.Windows.Forms.ToolStripMenuItem();
            this.miPlace = new System.Windows.Forms.ToolStripMenuItem();
            this.miNumeryList = new System.Windows.Forms.ToolStripMenuItem();
            this.miPaskiWyplat = new System.Windows.Forms.ToolStripMenuItem();
            this.miWysylkaPIT11 = new System.Windows.Forms.ToolStripMenuItem();
            this.miZUS_RIA = new System.Windows.Forms.ToolStripMenuItem();
            this.miZestDef = new System.Windows.Forms.ToolStripMenuItem();
            this.miSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.miParametry = new System.Windows.Forms.ToolStripMenuItem();
            this.miZamknij = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSlowniki,
            this.miDodaj,
            this.miPlace,
            this.miSystem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1024, 24);
            this.menuMain.TabIndex = 0;
            // 
            // miSlowniki
            // 
            this.miSlowniki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miKodUbezp,
            this.miTypyUprawnien,
            this.miEtaty,
            this.miKodZawodu,
            this.miSposobyRozwUmowy,
            this.miStanowiska,
            this.miKomorki,
            this.miLokalizacja,
            this.miBanki,
            this.miSystemyPlac,
            this.miTypyPodatkow,
            this.miGminyTerytoria,
            this.miOgrPrac});
            this.miSlowniki.Name = "miSlowniki";
            this.miSlowniki.Text = "&Słowniki";
            // 
            // miKodUbezp
            // 
            this.miKodUbezp.Name = "miKodUbezp";
            this.miKodUbezp.Text = "Kody tytułu ubezpieczenia";
            this.miKodUbezp.Click += new System.EventHandler(this.miKodUbezp_Click);
            // 
            // miTypyUprawnien
            // 
            this.miTypyUprawnien.Name = "miTypyUprawnien";
            this.miTypyUprawnien.Text = "Typy uprawnień";
            this.miTypyUprawnien.Click += new System.EventHandler(this.miTypyUprawnien_Click);
            // 
            // miEtaty
            // 
            this.miEtaty.Name = "miEtaty";
            this.miEtaty.Text = "Etaty";
            this.miEtaty.Click += new System.EventHandler(this.miEtaty_Click);
            // 
            // miKodZawodu
            // 
            this.miKodZawodu.Name = "miKodZawodu";
            this.miKodZawodu.Text = "Kody zawodów";
            this.miKodZawodu.Click += new System.EventHandler(this.miKodZawodu_Click);
            // 
            // miSposobyRozwUmowy
            // 
            this.miSposobyRozwUmowy.Name = "miSposobyRozwUmowy";
            this.miSposobyRozwUmowy.Text = "Sposoby rozwiązania umowy";
            this.miSposobyRozwUmowy.Click += new System.EventHandler(this.miSposobyRozwUmowy_Click);
            // 
            // miStanowiska
            // 
            this.miStanowiska.Name = "miStanowiska";
            this.miStanowiska.Text = "Stanowiska";
            this.miStanowiska.Click += new System.EventHandler(this.miStanowiska_Click);
            // 
            // miKomorki
            // 
            this.miKomorki.Name = "miKomorki";
            this.miKomorki.Text = "Komórki kosztów";
            this.miKomorki.Click += new System.EventHandler(this.miKomorki_Click);
            // 
            // miLokalizacja
            // 
            this.miLokalizacja.Name = "miLokalizacja";
            this.miLokalizacja.Text = "Lokalizacje";
            this.miLokalizacja.Click += new System.EventHandler(this.miLokalizacja_Click);
            // 
            // miBanki
            // 
            this.miBanki.Name = "miBanki";
            this.miBanki.Text = "Banki";
            this.miBanki.Click += new System.EventHandler(this.miBanki_Click);
            // 
            // miSystemyPlac
            // 
            this.miSystemyPlac.Name = "miSystemyPlac";
            this.miSystemyPlac.Text = "Systemy płac";
            this.miSystemyPlac.Click += new System.EventHandler(this.miSystemyPlac_Click);
            // 
            // miTypyPodatkow
            // 
            this.miTypyPodatkow.Name = "miTypyPodatkow";
            this.miTypyPodatkow.Text = "Typy podatków";
            this.miTypyPodatkow.Click += new System.EventHandler(this.miTypyPodatkow_Click);
            // 
            // miGminyTerytoria
            // 
            this.miGminyTerytoria.Name = "miGminyTerytoria";
            this.miGminyTerytoria.Text = "Podziały terytorialne";
            this.miGminyTerytoria.Click += new System.EventHandler(this.miGminyTerytoria_Click);
            // 
            // miOgrPrac
            // 
            this.miOgrPrac.Name = "miOgrPrac";
            this.miOgrPrac.Text = "Ograniczenia dostępu do danych pracowników";
            this.miOgrPrac.Click += new System.EventHandler(this.miOgrPrac_Click);
            // 
            // miDodaj
            // 
            this.miDodaj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miWarSzcz,
            this.miJedn,
            this.miKategorieZaszeregowania,
            this.miNFZ,
            this.miTypyUmow,
            this.miWyksztTryb,
            this.miPokrew,
            this.miTypyBadan,
            this.miRodzajeZatrudnienia,
            this.miNiepSpr,
            this.miGminy});
            this.miDodaj.Name = "miDodaj";
            this.miDodaj.Text = "&Dodaj pozycję słownika";
            // 
            // miWarSzcz
            // 
            this.miWarSzcz.Name = "miWarSzcz";
            this.miWarSzcz.Text = "Warunki szczególne";
            this.miWarSzcz.Click += new System.EventHandler(this.miWarSzcz_Click);
            // 
            // miJedn
            // 
            this.miJedn.Name = "miJedn";
            this.miJedn.Text = "Jednostki organizacyjne";
            this.miJedn.Click += new System.EventHandler(this.miJedn_Click);
            // 
            // miKategorieZaszeregowania
            // 
            this.miKategorieZaszeregowania.Name = "miKategorieZaszeregowania";
            this.miKategorieZaszeregowania.Text = "Kategorie zaszeregowania";
            this.miKategorieZaszeregowania.Click += new System.EventHandler(this.miKategorieZaszeregowania_Click);
            // 
            // miNFZ
            // 
            this.miNFZ.Name = "miNFZ";
            this.miNFZ.Text = "Oddziały NFZ";
            this.miNFZ.Click += new System.EventHandler(this.miNFZ_Click);
            // 
            // miTypyUmow
            // 
            this.miTypyUmow.Name = "miTypyUmow";
            this.miTypyUmow.Text = "Typy umów";
            this.miTypyUmow.Click += new System.EventHandler(this.miTypyUmow_Click);
            // 
            // miWyksztTryb
            // 
            this.miWyksztTryb.Name = "miWyksztTryb";
            this.miWyksztTryb.Text = "Tryby wykształcenia";
            this.miWyksztTryb.Click += new System.EventHandler(this.miWyksztTryb_Click);
            // 
            // miPokrew
            // 
            this.miPokrew.Name = "miPokrew";
            this.miPokrew.Text = "Stopnie pokrewieństwa";
            this.miPokrew.Click += new System.EventHandler(this.miPokrew_Click);
            // 
            // miTypyBadan
            // 
            this.miTypyBadan.Name = "miTypyBadan";
            this.miTypyBadan.Text = "Typy badań";
            this.miTypyBadan.Click += new System.EventHandler(this.miTypyBadan_Click);
            // 
            // miRodzajeZatrudnienia
            // 
            this.miRodzajeZatrudnienia.Name = "miRodzajeZatrudnienia";
            this.miRodzajeZatrudnienia.Text = "Rodzaje zatrudnienia";
            this.miRodzajeZatrudnienia.Click += new System.EventHandler(this.miRodzajeZatrudnienia_Click);
            // 
            // miNiepSpr
            // 
            this.miNiepSpr.Name = "miNiepSpr";
            this.miNiepSpr.Text = "Niepełnosprawności";
            this.miNiepSpr.Click += new System.EventHandler(this.miNiepSpr_Click);
            // 
            // miGminy
            // 
            this.miGminy.Name = "miGminy";
            this.miGminy.Text = "Gminy";
            this.miGminy.Click += new System.EventHandler(this.miGminy_Click);
            // 
            // miPlace
            // 
            this.miPlace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNumeryList,
            this.miPaskiWyplat,
            this.miWysylkaPIT11,
            this.miZUS_RIA,
            this.miZestDef});
            this.miPlace.Name = "miPlace";
            this.miPlace.Text = "&Płace";
            // 
            // miNumeryList
            // 
            this.miNumeryList.Name = "miNumeryList";
            this.miNumeryList.Text = "Numery list płac";
            this.miNumeryList.Click += new System.EventHandler(this.miNumeryList_Click);
            // 
            // miPaskiWyplat
            // 
            this.miPaskiWyplat.Name = "miPaskiWyplat";
            this.miPaskiWyplat.Text = "Paski wypłat";
            this.miPaskiWyplat.Click += new System.EventHandler(this.miPaskiWyplat_Click);
            // 
            // miWysylkaPIT11
            // 
            this.miWysylkaPIT11.Name = "miWysylkaPIT11";
            this.miWysylkaPIT11.Text = "PIT-11 - wysyłka mailem";
            this.miWysylkaPIT11.Click += new System.EventHandler(this.miWysylkaPIT11_Click);
            // 
            // miZUS_RIA
            // 
            this.miZUS_RIA.Name = "miZUS_RIA";
            this.miZUS_RIA.Text = "Deklaracja ZUS RIA";
            this.miZUS_RIA.Click += new System.EventHandler(this.miZUS_RIA_Click);
            // 
            // miZestDef
            // 
            this.miZestDef.Name = "miZestDef";
            this.miZestDef.Text = "Zestawienia użytkownika";
            this.miZestDef.Click += new System.EventHandler(this.miZestDef_Click);
            // 
            // miSystem
            // 
            this.miSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miParametry,
            this.miZamknij});
            this.miSystem.Name = "miSystem";
            this.miSystem.Text = "S&ystem";
            // 
            // miParametry
            // 
            this.miParametry.Name = "miParametry";
            this.miParametry.Text = "Parametry programu";
            this.miParametry.Click += new System.EventHandler(this.miParametry_Click);
            // 
            // miZamknij
            // 
            this.miZamknij.Name = "miZamknij";
            this.miZamknij.Text = "Zamknij";
            this.miZamknij.Click += new System.EventHandler(this.miZamknij_Click);
            // 
            // F_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "F_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TellaTra - Kadry-Płace";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem miSlowniki;
        private System.Windows.Forms.ToolStripMenuItem miKodUbezp;
        private System.Windows.Forms.ToolStripMenuItem miTypyUprawnien;
        private System.Windows.Forms.ToolStripMenuItem miEtaty;
        private System.Windows.Forms.ToolStripMenuItem miKodZawodu;
        private System.Windows.Forms.ToolStripMenuItem miSposobyRozwUmowy;
        private System.Windows.Forms.ToolStripMenuItem miStanowiska;
        private System.Windows.Forms.ToolStripMenuItem miKomorki;
        private System.Windows.Forms.ToolStripMenuItem miLokalizacja;
        private System.Windows.Forms.ToolStripMenuItem miBanki;
        private System.Windows.Forms.ToolStripMenuItem miSystemyPlac;
        private System.Windows.Forms.ToolStripMenuItem miTypyPodatkow;
        private System.Windows.Forms.ToolStripMenuItem miGminyTerytoria;
        private System.Windows.Forms.ToolStripMenuItem miOgrPrac;
        private System.Windows.Forms.ToolStripMenuItem miDodaj;
        private System.Windows.Forms.ToolStripMenuItem miWarSzcz;
        private System.Windows.Forms.ToolStripMenuItem miJedn;
        private System.Windows.Forms.ToolStripMenuItem miKategorieZaszeregowania;
        private System.Windows.Forms.ToolStripMenuItem miNFZ;
        private System.Windows.Forms.ToolStripMenuItem miTypyUmow;
        private System.Windows.Forms.ToolStripMenuItem miWyksztTryb;
        private System.Windows.Forms.ToolStripMenuItem miPokrew;
        private System.Windows.Forms.ToolStripMenuItem miTypyBadan;
        private System.Windows.Forms.ToolStripMenuItem miRodzajeZatrudnienia;
        private System.Windows.Forms.ToolStripMenuItem miNiepSpr;
        private System.Windows.Forms.ToolStripMenuItem miGminy;
        private System.Windows.Forms.ToolStripMenuItem miPlace;
        private System.Windows.Forms.ToolStripMenuItem miNumeryList;
        private System.Windows.Forms.ToolStripMenuItem miPaskiWyplat;
        private System.Windows.Forms.ToolStripMenuItem miWysylkaPIT11;
        private System.Windows.Forms.ToolStripMenuItem miZUS_RIA;
        private System.Windows.Forms.ToolStripMenuItem miZestDef;
        private System.Windows.Forms.ToolStripMenuItem miSystem;
        private System.Windows.Forms.ToolStripMenuItem miParametry;
        private System.Windows.Forms.ToolStripMenuItem miZamknij;
    }
}
