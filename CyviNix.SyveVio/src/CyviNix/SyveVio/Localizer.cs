using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Gives the texts of the user interface in the loaded language. A language file has the form
	/// &lt;language id="de"&gt;&lt;string id="key"&gt;text&lt;/string&gt;&lt;form id="FormClass" title="..."&gt;&lt;control id="name"&gt;text&lt;/control&gt;&lt;/form&gt;&lt;/language&gt;.
	/// While no language file is loaded, every text is the default text the caller gives.
	/// </summary>
	public class Localizer
	{
		private const string DefaultLanguage = "Default";

		/// <summary>
		/// Keys of the strings asked for by name.
		/// </summary>
		public class PlaceholderKeys
		{
			public readonly string strDeleteCTE = "strDeleteCTE";
			public readonly string strRenameCTE = "strRenameCTE";
			public readonly string strIfYouDeleteTheCTE = "strIfYouDeleteTheCTE";
			public readonly string strEnterNewName = "strEnterNewName";
		}

		private class LanguageTexts
		{
			public readonly Dictionary<string, string> Strings = new Dictionary<string, string>();
			public readonly Dictionary<string, string> Titles = new Dictionary<string, string>();
			public readonly Dictionary<string, Dictionary<string, string>> Controls = new Dictionary<string, Dictionary<string, string>>();
		}

		private readonly Dictionary<string, LanguageTexts> _languages = new Dictionary<string, LanguageTexts>(StringComparer.OrdinalIgnoreCase);
		private LanguageTexts _current;
		private string _language = DefaultLanguage;

		public readonly PlaceholderKeys Placeholder = new PlaceholderKeys();

		/// <summary>
		/// Names of the languages that can be chosen: the default one and each loaded language file.
		/// </summary>
		public string[] Languages
		{
			get
			{
				List<string> result = new List<string>();
				result.Add(DefaultLanguage);
				result.AddRange(_languages.Keys);
				return result.ToArray();
			}
		}

		/// <summary>
		/// The current language. A name with no loaded language file gives the default texts.
		/// </summary>
		public string Language
		{
			get { return _language; }
			set
			{
				_language = string.IsNullOrEmpty(value) ? DefaultLanguage : value;
				_languages.TryGetValue(_language, out _current);
			}
		}

		/// <summary>
		/// Loads a language file and makes it the current language.
		/// </summary>
		/// <returns>false if the text is no language file.</returns>
		public bool LoadLanguageFromString(string xmlString)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(xmlString);
			}
			catch (XmlException)
			{
				return false;
			}

			XmlElement root = doc.DocumentElement;
			if (root == null || root.Name != "language" || string.IsNullOrEmpty(root.GetAttribute("id")))
				return false;

			LanguageTexts texts = new LanguageTexts();
			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null)
					continue;

				if (element.Name == "string")
					texts.Strings[element.GetAttribute("id")] = element.InnerText;
				else if (element.Name == "form")
				{
					string formId = element.GetAttribute("id");
					if (element.HasAttribute("title"))
						texts.Titles[formId] = element.GetAttribute("title");

					Dictionary<string, string> controls = new Dictionary<string, string>();
					foreach (XmlNode child in element.ChildNodes)
					{
						XmlElement control = child as XmlElement;
						if (control != null && control.Name == "control")
							controls[control.GetAttribute("id")] = control.InnerText;
					}
					texts.Controls[formId] = controls;
				}
			}

			_languages[root.GetAttribute("id")] = texts;
			Language = root.GetAttribute("id");
			return true;
		}

		/// <summary>
		/// Returns the text of the given key in the current language, or the default text.
		/// </summary>
		public string GetString(string key, string defaultValue)
		{
			string result;
			if (_current != null && key != null && _current.Strings.TryGetValue(key, out result))
				return result;
			return defaultValue;
		}

		/// <summary>
		/// Sets the caption of the form and the texts of its controls from the current language.
		/// </summary>
		public void LocalizeForm(Form form)
		{
			LocalizeControl(form);
		}

		/// <summary>
		/// Sets the texts of the user control's controls from the current language.
		/// </summary>
		public void LocalizeUserControl(UserControl control)
		{
			LocalizeControl(control);
		}

		private void LocalizeControl(Control owner)
		{
			if (owner == null || _current == null)
				return;

			string id = owner.GetType().Name;
			string title;
			if (_current.Titles.TryGetValue(id, out title))
				owner.Text = title;

			Dictionary<string, string> controls;
			if (_current.Controls.TryGetValue(id, out controls))
				SetTexts(owner.Controls, controls);
		}

		private static void SetTexts(Control.ControlCollection items, Dictionary<string, string> texts)
		{
			foreach (Control control in items)
			{
				string text;
				if (!string.IsNullOrEmpty(control.Name) && texts.TryGetValue(control.Name, out text))
					control.Text = text;
				SetTexts(control.Controls, texts);
			}
		}
	}
}
