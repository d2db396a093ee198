/*
 * Defines XmlSerializer object models for two declaration documents: a single-form Deklaracja, and
 * a DeklaracjaZ that holds a list of Pozycja entries, each with its own taxpayer and detail block.
 * Both share the header, payer, taxpayer and address types. Their constructors and initializers
 * pre-fill fixed attribute and text values, so a caller sets only the variable data before
 * serializing. ShouldSerialize methods, which XmlSerializer finds by name, leave optional elements
 * out when they are null or empty. TPozycjeSzczegolowe keeps the detail positions as raw XML, so
 * that block moves between the two document kinds without a typed model.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PIT1127
{
    //http://crd.gov.pl/wzor/2021/03/04/10477/

    [XmlRoot(ElementName = "Deklaracja", Namespace = "http://crd.gov.pl/wzor/2021/03/04/10477/")]
    public class Deklaracja
    {
        /// <summary>
        /// Pouczenie defaults to 1 and, being a value type, is always written.
        /// </summary>
        public byte Pouczenie { get; set; } = 1;
        public TNaglowek Naglowek { get; set; }
        public TPodmiotDowolny Podmiot1 { get; set; }
        public TPodmiot2 Podmiot2 { get; set; }
        public TPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    //http://crd.gov.pl/wzor/2021/03/04/10478/

    [XmlRoot(ElementName = "Deklaracja", Namespace = "http://crd.gov.pl/wzor/2021/03/04/10478/")]
    public class DeklaracjaZ
    {
        public byte Pouczenie { get; set; } = 1;
        /// <summary>
        /// The header's KodFormularza constructor fills in PIT-11 values, and this constructor
        /// replaces them with PIT-11Z values and sets KodUrzedu to "0000". kodPodatku stays "PIT"
        /// from that constructor, and Rok and the other header defaults still come from TNaglowek.
        /// </summary>
        public DeklaracjaZ()
        {
            Naglowek = new TNaglowek();
            Naglowek.KodFormularza = new KodFormularza() { kodSystemowy = "PIT-11Z (27)", wersjaSchemy = "2-0E", rodzajZobowiazania = "Z", Value = "PIT-11Z" };
            Naglowek.KodUrzedu = "0000";
        }
        public TNaglowek Naglowek { get; set; }
        public TPodmiotDowolny Podmiot1 { get; set; }
        /// <summary>
        /// Each list item is written as a sibling Pozycja element directly under the root, with no
        /// wrapping element. A null list writes no Pozycja elements.
        /// </summary>
        [XmlElement(ElementName = "Pozycja")]
        public List<TPozycja> Pozycja { get; set; }
    }







    public class TPozycja
    {
        /// <summary>
        /// Typ is written as an attribute on each Pozycja element and defaults to "G".
        /// </summary>
        [XmlAttribute]
        public string Typ { get; set; } = "G";
        public string KodUrzeduP { get; set; }
        public TPodmiot2 Podmiot2 { get; set; }
        public TPozycjeSzczegolowe PozycjeSzczegolowe { get; set; }
    }

    public class TNaglowek
    {
        public int Rok { get; set; }
        public KodFormularza KodFormularza { get; set; } = new KodFormularza();
        /// <summary>
        /// Defaults to 27, which matches the "(27)" in both kodSystemowy values set in this file.
        /// </summary>
        public byte WariantFormularza { get; set; } = 27;
        public TCelZlozenia CelZlozenia { get; set; } = new TCelZlozenia();
        public string KodUrzedu { get; set; }
    }

    public class KodFormularza
    {
        /// <summary>
        /// These defaults describe the PIT-11 form. DeklaracjaZ overwrites every value here except
        /// kodPodatku.
        /// </summary>
        public KodFormularza()
        {
            kodPodatku = "PIT";
            kodSystemowy = "PIT-11 (27)";
            rodzajZobowiazania = "Z";
            wersjaSchemy = "1-0E";
            Value = "PIT-11";
        }

        [XmlAttribute]
        public string kodSystemowy { get; set; }
        [XmlAttribute]
        public string kodPodatku { get; set; }
        [XmlAttribute]
        public string rodzajZobowiazania { get; set; }
        [XmlAttribute]
        public string wersjaSchemy { get; set; }
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Without changes, this serializes as a CelZlozenia element with attribute poz="P_7" and text
    /// "1".
    /// </summary>
    public class TCelZlozenia
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_7";
        [XmlText]
        public string Value { get; set; } = "1";
    }







    public class TPodmiotDowolny
    {
        [XmlAttribute]
        public string rola { get; set; } = "Płatnik/Składający";

        public TOsobaNiefizyczna OsobaNiefizyczna { get; set; }
        /// <summary>
        /// XmlSerializer calls ShouldSerializeX to decide whether X is written. These two checks
        /// are independent, so if both OsobaNiefizyczna and OsobaFizyczna are set, both elements
        /// are emitted.
        /// </summary>
        public bool ShouldSerializeOsobaNiefizyczna()
        {
            return OsobaNiefizyczna != null;
        }

        public TOsobaFizyczna OsobaFizyczna { get; set; }
        public bool ShouldSerializeOsobaFizyczna()
        {
            return OsobaFizyczna != null;
        }
    }

    public class TPodmiot2
    {
        [XmlAttribute]
        public string rola { get; set; } = "Podatnik";
        public TOsobaFizyczna1 OsobaFizyczna { get; set; }
        public TAdresZamieszkania AdresZamieszkania { get; set; }
    }

    /// <summary>
    /// Adds three optional identifier fields to TOsobaFizyczna, and each one is written only when
    /// it is non-null.
    /// </summary>
    public class TOsobaFizyczna1 : TOsobaFizyczna
    {
        public TNrId NrId { get; set; }
        public bool ShouldSerializeNrId() { return NrId != null; }
        public TRodzajNrId RodzajNrId { get; set; }
        public bool ShouldSerializeRodzajNrId() { return RodzajNrId != null; }
        public TKodKrajuWydania KodKrajuWydania { get; set; }
        public bool ShouldSerializeKodKrajuWydania() { return KodKrajuWydania != null; }
    }

    public class TOsobaNiefizyczna
    {
        public string NIP { get; set; }
        public string PelnaNazwa { get; set; }
        public string REGON { get; set; }
        /// <summary>
        /// REGON is dropped when it is null or empty, while NIP and PelnaNazwa have no such check.
        /// </summary>
        public bool ShouldSerializeREGON() { return !string.IsNullOrEmpty(REGON); }
    }

    public class TAdresZamieszkania
    {
        [XmlAttribute]
        public string rodzajAdresu { get; set; } = "RAD";
        /// <summary>
        /// KodKraju and Miejscowosc have no ShouldSerialize method, so they are written whenever
        /// they are set.
        /// </summary>
        public TKodKraju KodKraju { get; set; }
        public string Wojewodztwo { get; set; }
        public bool ShouldSerializeWojewodztwo() { return !string.IsNullOrEmpty(Wojewodztwo); }
        public string Powiat { get; set; }
        public bool ShouldSerializePowiat() { return !string.IsNullOrEmpty(Powiat); }
        public string Gmina { get; set; }
        public bool ShouldSerializeGmina() { return !string.IsNullOrEmpty(Gmina); }
        public TUlica Ulica { get; set; }
        public bool ShouldSerializeUlica() { return Ulica != null; }
        public TNrBudynku NrBudynku { get; set; }
        public bool ShouldSerializeNrBudynku() { return NrBudynku != null; }
        public TNrLokalu NrLokalu { get; set; }
        public bool ShouldSerializeNrLokalu() { return NrLokalu != null; }
        public TMiejscowosc Miejscowosc { get; set; }
        public TKodPocztowy KodPocztowy { get; set; }
        public bool ShouldSerializeKodPocztowy() { return KodPocztowy != null; }
    }

    /// <summary>
    /// This and the small wrapper types below write their value as element text, with a fixed poz
    /// attribute naming the form position, here P_19A.
    /// </summary>
    public class TKodKraju
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_19A";
        [XmlText]
        public string Value { get; set; }
    }
    public class TUlica
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_23";
        [XmlText]
        public string Value { get; set; }
    }

    public class TNrBudynku
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_24";
        [XmlText]
        public string Value { get; set; }
    }
    public class TNrLokalu
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_25";
        [XmlText]
        public string Value { get; set; }
    }

    public class TMiejscowosc
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_26";
        [XmlText]
        public string Value { get; set; }
    }

    public class TKodPocztowy
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_27";
        [XmlText]
        public string Value { get; set; }
    }

    public class TNrId
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_13";
        [XmlText]
        public string Value { get; set; }
    }
    public class TRodzajNrId
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_14";
        [XmlText]
        public string Value { get; set; }

    }

    public class TKodKrajuWydania
    {
        [XmlAttribute]
        public string poz { get; set; } = "P_15A";
        [XmlText]
        public string Value { get; set; }

    }

    public class TOsobaFizyczna
    {
        public string NIP { get; set; }
        /// <summary>
        /// NIP is written only when PESEL is empty and NIP is not. For example, with both set, only
        /// PESEL appears, so the two never appear together.
        /// </summary>
        public bool ShouldSerializeNIP() { return string.IsNullOrEmpty(PESEL) && !string.IsNullOrEmpty(NIP); }
        public string PESEL { get; set; }
        public bool ShouldSerializePESEL() { return !string.IsNullOrEmpty(PESEL); }
        public string ImiePierwsze { get; set; }
        public string Nazwisko { get; set; }
        /// <summary>
        /// DataType "date" writes only the date part, in yyyy-MM-dd form. DateTime is a value type,
        /// so this is always written, as DateTime.MinValue if never set.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime DataUrodzenia { get; set; }
    }

    // Pozycje szczegółowe przenoszone bez zmian (PIT-11Z -> PIT-11)
    public class TPozycjeSzczegolowe
    {
        /// <summary>
        /// XmlAnyElement collects every child element not mapped to a property, which here means
        /// all of them, and writes them back unchanged. This lets detail positions read from one
        /// document be copied into a new one.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement[] Any { get; set; }
        /// <summary>
        /// XmlAnyAttribute does the same for any attributes on the PozycjeSzczegolowe element
        /// itself.
        /// </summary>
        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr { get; set; }
    }
}
