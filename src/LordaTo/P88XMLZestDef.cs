/*
 * Holds a saved listing definition (module, listing name, option, save time, query and parameters)
 * for XML serialization, with a nested form-code element. The constructor fills that element with
 * default version and system-code values, so a new object serializes with them unless replaced.
 */
using System;
using System.Xml.Serialization;

namespace LordaTo
{
	public class P88XMLZestDef
	{
		private KodFormularza _kodFormularza;

		public P88XMLZestDef()
		{
			_kodFormularza = new KodFormularza();
		}

		/// <summary>
		/// The element is written as KodFormularza, not under the lower-case property name.
		/// </summary>
		[XmlElement(ElementName = "KodFormularza")]
		public KodFormularza kodFormularza
		{
			get
			{
				return _kodFormularza;
			}
			set
			{
				_kodFormularza = value;
			}
		}

		public string NazwaModulu { get; set; }

		public short JK { get; set; }

		public string Pwd { get; set; }

		public string NazwaZestawienia { get; set; }

		public string Opcja { get; set; }

		public DateTime DataZapisu { get; set; }

		public string Query { get; set; }

		public string Params { get; set; }
	}
	public class KodFormularza
	{
		private string wersja;
		private string kodSystemowy;

		public KodFormularza()
		{
			wersja = "1-0";
			kodSystemowy = "P88XML_ZestDef";
		}

		/// <summary>
		/// Wersja and KodSystemowy become attributes on the KodFormularza element rather than child
		/// elements.
		/// </summary>
		[XmlAttribute]
		public string Wersja
		{
			get
			{
				return wersja;
			}
			set
			{
				wersja = value;
			}
		}
		[XmlAttribute]
		public string KodSystemowy
		{
			get
			{
				return kodSystemowy;
			}
			set
			{
				kodSystemowy = value;
			}
		}
	}
}
