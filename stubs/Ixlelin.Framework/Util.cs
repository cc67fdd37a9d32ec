// Stand-in for the Ixlelin framework (Ixlelin.Framework.Util), written from the calls of screen
// UID02155A alone.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
	/// <summary>Name-value set of one row or status; a missing name reads "".</summary>
	public class VContexts : NameValueCollection
	{
		public string getValue(string name) { return this[name] ?? ""; }
		public int getInteger(string name)
		{
			int value;
			return int.TryParse(getValue(name), NumberStyles.Any, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		public bool getBoolean(string name)
		{
			string value = getValue(name).ToUpperInvariant();
			return value == "YES" || value == "TRUE" || value == "1";
		}

		internal string Pack()
		{
			StringBuilder text = new StringBuilder();
			foreach (string name in AllKeys)
				text.Append((text.Length > 0 ? "&" : "") + HttpUtility.UrlEncode(name) + "=" + HttpUtility.UrlEncode(this[name]));
			return text.ToString();
		}

		internal static VContexts Unpack(string text)
		{
			VContexts contexts = new VContexts();
			contexts.Add(HttpUtility.ParseQueryString(text ?? ""));
			return contexts;
		}
	}

	public static class ZZGeneral
	{
		private static string _DbName;
		/// <summary>appSettings "DbName", a relative path taken against the application's base folder.</summary>
		public static string DbName()
		{
			if (_DbName == null)
				_DbName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DbName"] ?? "");
			return _DbName;
		}
		public static string Base64Encoder(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? "")); }
		/// <summary>A field of the current request, else "".</summary>
		public static string XRequest(string name)
		{
			HttpContext context = HttpContext.Current;
			return context == null ? "" : context.Request.Form[name] ?? context.Request.QueryString[name] ?? "";
		}
	}

	public static class Util
	{
		public static bool IsNullOrEmpty(string text) { return string.IsNullOrEmpty(text); }
	}

	public class XConvert
	{
		public string ZZLiveBlock { get; set; }
		public StreamContext Trans { get; set; }
		public string ToString(string value) { return value ?? ""; }
		public string ToString(decimal value) { return value.ToString(CultureInfo.InvariantCulture); }
		public string ToString(bool value) { return value.ToString(); }
		public decimal ToDecimal(string text)
		{
			return string.IsNullOrEmpty(text) ? 0 : decimal.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture);
		}
		/// <summary>Reads back what ToString(bool) wrote.</summary>
		public bool ToBoolean(string text) { return text == true.ToString(); }
		public string ToDateTimeString(DateTime value)
		{
			return value == DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Splits pairs on Separator, Base64-decodes each when DecodeBase64, then name and value at Separatorb.</summary>
	public class Spliter
	{
		private readonly string _Text;
		private readonly VContexts _Pairs = new VContexts();
		public Spliter(string text) { _Text = text ?? ""; }
		public char Separator { get; set; }
		public char Separatorb { get; set; }
		public bool DecodeBase64 { get; set; }
		public void Split()
		{
			foreach (string part in _Text.Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
			{
				string pair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(part)) : part;
				int at = pair.IndexOf(Separatorb);
				if (at > 0)
					_Pairs[pair.Substring(0, at)] = pair.Substring(at + 1);
			}
		}
		public string this[string name] { get { return _Pairs.getValue(name); } }
	}
}
