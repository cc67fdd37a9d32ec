// Stand-in for the Ixlelin framework (Ixlelin.Framework.UI), written from the calls of screen
// UID02155A alone: the page's status, panels, controls, toolbar, list and the plain HTML page.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
	/// <summary>The page's status: a value set on it, else the request's, else "".</summary>
	public class XStatus
	{
		internal static readonly string[] Travelling = { "ZZLiveBlock", "LOGON_LANG", "ZZXUID_CODE", "ZZUSQL_CODE", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE" };
		private readonly NameValueCollection _Values = new NameValueCollection();
		public void OnInit(HttpContext objHttpContext) { }
		public string this[string key]
		{
			get { return _Values[key] ?? ZZGeneral.XRequest(key); }
			set { _Values[key] = value ?? ""; }
		}
	}

	/// <summary>Values of the tab panels by (uid, key); they travel with the page as hidden fields.</summary>
	public class WebPanels
	{
		internal const string Prefix = "ZZPanels.";
		internal readonly NameValueCollection Entries = new NameValueCollection();
		public string this[string uid, string key]
		{
			get { return Entries[uid + "." + key] ?? ""; }
			set { Entries[uid + "." + key] = value ?? ""; }
		}
		public void setValue(string uid, string key, VContexts value) { this[uid, key] = value.Pack(); }
		public VContexts getVContexts(string uid, string key) { return VContexts.Unpack(this[uid, key]); }
	}

	public class dbTab
	{
		public string UID_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public WebPanels Panels { get; private set; } = new WebPanels();
		/// <summary>Reads the panel entries back from the request.</summary>
		public void Create()
		{
			Panels = new WebPanels();
			HttpContext context = HttpContext.Current;
			if (context == null)
				return;
			foreach (NameValueCollection fields in new[] { context.Request.QueryString, context.Request.Form })
				foreach (string name in fields.AllKeys.Where(k => k != null && k.StartsWith(WebPanels.Prefix)))
					Panels.Entries[name.Substring(WebPanels.Prefix.Length)] = fields[name];
		}
	}

	public class AComponent
	{
		public string Name { get; set; } = "";
		public string Text { get; set; } = "";
		public string Caption { get; set; } = "";
		public string STATUS_CODE { get; set; } = "";
		public string OnBlurEvents { get; set; } = "";
		public int Length { get; set; }
		public int Height { get; set; }
		public int Decimal_Point { get; set; }
		public int COLSPAN { get; set; }
		public int ROWSPAN { get; set; }
		public int Index { get; set; }
		public bool Compulsory { get; set; }
		public bool NEW_LINE { get; set; }
		public bool NEW_CELL { get; set; }
		public bool LINE_REVEAL { get; set; }
	}

	/// <summary>Kept, not acted on.</summary>
	public class WebBrowser
	{
		public string UGET_CODE { get; set; } = "";
		public string Data_Viewer { get; set; } = "";
		public string ACTIVE_FIELD { get; set; } = "";
	}

	public class WebTextBox : AComponent
	{
		public WebBrowser Browser { get; set; }
		public string UGET_CODE { get; set; } = "";
	}
	public class WebFloatBox : AComponent { }
	public class WebDateBox : AComponent { }
	/// <summary>A checked check box posts "True".</summary>
	public class WebCheckBox : AComponent { }
	public class WebCaption : AComponent { }
	public class WebHideBox : AComponent { }

	public class WebOption : AComponent
	{
		public string VIEW_STATUS_CODE { get; set; } = "";
		public string VIEW_STAGEU_CODE { get; set; } = "";
		public List<KeyValuePair<string, string>> Option { get; set; } = new List<KeyValuePair<string, string>>();
		public void Add(string key, string caption) { Option.Add(new KeyValuePair<string, string>(key, caption)); }
	}

	public class WebLookup
	{
		internal string Name = "Txt_Quick_Lookup";
		public string UGET_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public string DbName { get; set; } = "";
		public WebOption XWebOption { get; set; }
		public string Text { get; set; } = "";
	}

	public class XForm
	{
		internal readonly List<AComponent> Objects = new List<AComponent>();
		internal readonly List<AComponent> AuthObjects = new List<AComponent>();
		public string UID_CODE { get; set; } = "";
		public string DbName { get; set; } = "";
		public void AddObject(AComponent component) { Objects.Add(component); }
		public void AuthObject(AComponent component) { AuthObjects.Add(component); }
		internal List<VContexts> Depends = new List<VContexts>();
		/// <summary>Dependencies are kept, not acted on.</summary>
		public void AddXDepend(List<VContexts> depends) { Depends = depends; }
	}

	/// <summary>The stored entries of OPT_CODE.</summary>
	public class XOption
	{
		public string UID_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public string OPT_CODE { get; set; } = "";
		public List<KeyValuePair<string, string>> Option { get; private set; } = new List<KeyValuePair<string, string>>();
		public void Process()
		{
			Option = Trans.ReadRows("ZZOPTION", "OPT_CODE", OPT_CODE)
				.Select(r => new KeyValuePair<string, string>(r.getValue("OPT_KEY"), r.getValue("OPT_NAME"))).ToList();
		}
	}

	/// <summary>This screen's stored user-defined field definitions.</summary>
	public class ZZCDF
	{
		public string UID_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public List<VContexts> ZZCDFS { get; private set; } = new List<VContexts>();
		public void Process() { ZZCDFS = Trans.ReadRows("ZZCDF", "UID_CODE", UID_CODE); }
	}

	public class XDepend
	{
		public string UID_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public List<VContexts> Depends { get; private set; } = new List<VContexts>();
		public void Process() { Depends = Trans.ReadRows("ZZDEPEND", "UID_CODE", UID_CODE); }
	}

	public class WebBTNS
	{
		/// <summary>Event, caption and whether the button is enabled.</summary>
		internal readonly List<Tuple<string, string, bool>> Buttons = new List<Tuple<string, string, bool>>();
	}

	/// <summary>Buttons from the stored rows of each code in BTNS_CODE.</summary>
	public class ZZBTNS
	{
		public string BTNS_CODE { get; set; } = "";
		public string UID_CODE { get; set; } = "";
		public string BTN_CLASS_CODE { get; set; } = "";
		public string VIEW_STAGEU_CODE { get; set; } = "";
		public StreamContext Trans { get; set; }
		public string DATA_STATUS_CODE { get; set; } = "";
		public WebBTNS BTNS { get; private set; }
		/// <summary>A button that needs a record is disabled unless DATA_STATUS_CODE is "Verified".</summary>
		public void Process()
		{
			BTNS = new WebBTNS();
			foreach (string code in BTNS_CODE.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				foreach (VContexts row in Trans.ReadRows("ZZBTNS", "BTNS_CODE", code))
					BTNS.Buttons.Add(Tuple.Create(row.getValue("EVENT_ARGS"), row.getValue("CAPTION"), !row.getBoolean("NEED_DATA") || DATA_STATUS_CODE == "Verified"));
		}
	}

	public class dbToolbar : ZZBTNS
	{
		public WebBTNS XWebBTNS { get { return BTNS; } }
	}

	/// <summary>The list: one page of the USQL_CODE list query with its where clauses.</summary>
	public class WebCellsPanel
	{
		private readonly List<Action<ZZQLite>> _Wheres = new List<Action<ZZQLite>>();
		private Wxf _Wxf = new Wxf();
		private bool _HasNext;
		public string ZZMUKI_EDITION { get; set; } = "";
		public string Name { get; set; } = "";
		public string UID_CODE { get; set; } = "";
		public string USQL_CODE { get; set; } = "";
		public string STATUS_CODE { get; set; } = "";
		public bool IsRender { get; set; }
		public string DbName { get; set; } = "";
		public int PageSize { get; set; }
		public bool WxfLook_Up { get; set; }
		/// <summary>The view status; PAGE is the page shown, from 0.</summary>
		public VContexts VIEW_STATUS { get; set; } = new VContexts();
		public StreamContext Trans { get; set; }
		public string VIEW_STATUS_CODE { get; set; } = "";
		public string VIEW_STAGEU_CODE { get; set; } = "";
		public string ZZEventArgs { get; set; } = "";
		/// <summary>The PK_DATA of the row to mark.</summary>
		public string Pointer_Value { get; set; } = "";

		public void OnInit(HttpContext objHttpContext)
		{
			string page = ZZGeneral.XRequest(Name + ".PAGE");
			if (page != "")
				VIEW_STATUS["PAGE"] = page;
		}

		/// <summary>table.column = value, an empty value too.</summary>
		public void AddSimpleWhereClause(string table, string column, string value)
		{
			_Wheres.Add(q => q.AddEqualsClause(table + "." + column, value));
		}

		public void AddXWhereClause(string kind, string columns, string text)
		{
			_Wheres.Add(q => q.AddXWhereClause(kind, columns, text));
		}

		public void Process()
		{
			int page = Math.Max(VIEW_STATUS.getInteger("PAGE"), 0);
			ZZSQLStatement statement = new ZZSQLStatement { Trans = Trans, UID_CODE = UID_CODE, Restrict = (page + 1) * PageSize + 1 };
			statement.Process(USQL_CODE);
			foreach (Action<ZZQLite> where in _Wheres)
				where(statement.oZZQLite);
			statement.oZZQLite.Make();
			QueryRows rows = new QueryRows(Trans) { CommandText = statement.oZZQLite.SQLStatement };
			rows.Open();
			ZZCOLUMN column = new ZZCOLUMN { Trans = Trans };
			_Wxf = new Wxf();
			_Wxf.XDeclareStart();
			statement.oZZQLite.AttributeMappings.ForEach(_Wxf.XDeclare);
			_Wxf.XDeclareFinal();
			for (int n = 0; !rows.EOF; n++, rows.MoveNext())
			{
				if (n < page * PageSize)
					continue;
				_HasNext = n >= (page + 1) * PageSize;
				if (_HasNext)
					break;
				_Wxf.AddNew();
				string pk = "";
				for (int i = 0; i < _Wxf.Columns.Count; i++)
				{
					AttributeMapping mapping = _Wxf.Columns[i];
					_Wxf[mapping.Name] = rows[i];
					column.getDefault(mapping.TableName, mapping.ColumnName);
					if (column.PK_COLUMN_BIT)
						pk += (pk != "" ? "|" : "") + ZZGeneral.Base64Encoder(mapping.ColumnName + "=" + rows[i]);
				}
				_Wxf.PK_DATA = pk;
				_Wxf.Update();
			}
			rows.Close();
		}

		internal void Render(TextWriter writer)
		{
			writer.Write("<table class=\"list\"><tr><th></th>");
			foreach (AttributeMapping mapping in _Wxf.Columns)
				writer.Write("<th>{0}</th>", Window.Html(mapping.Name));
			writer.Write("</tr>");
			foreach (WxfRow row in _Wxf.Rows)
			{
				writer.Write("<tr{0}><td><button type=\"submit\" name=\"ZZEventArgs\" value=\"RETRIEVE:PICKUP\" formaction=\"{1}.aspx?ZZEventOpts={2}\">&gt;</button></td>",
					row.PK_DATA == Pointer_Value ? " class=\"pointer\"" : "", UID_CODE, HttpUtility.UrlEncode(row.PK_DATA));
				foreach (AttributeMapping mapping in _Wxf.Columns)
					writer.Write("<td>{0}</td>", Window.Html(Convert.ToString(row[mapping.Name])));
				writer.Write("</tr>");
			}
			writer.Write("</table>");
			int page = Math.Max(VIEW_STATUS.getInteger("PAGE"), 0);
			if (page > 0)
				writer.Write("<button type=\"submit\" name=\"{0}.PAGE\" value=\"{1}\">&lt;</button>", Name, page - 1);
			if (_HasNext)
				writer.Write("<button type=\"submit\" name=\"{0}.PAGE\" value=\"{1}\">&gt;</button>", Name, page + 1);
		}
	}

	/// <summary>The page: one HTML post form with the exceptions, toolbar, lookup, form, list and hidden fields.</summary>
	public class Window
	{
		private WebPanels _Panels = new WebPanels();
		private WebLookup _Lookup;
		private XForm _Form = new XForm();
		private WebCellsPanel _List;
		private WebBTNS _Toolbar = new WebBTNS();
		public StreamContext Trans { get; set; }
		public string ZZLiveBlock { get; set; } = "";
		public string LOGON_LANG { get; set; } = "";
		public string DbName { get; set; } = "";
		public string VIEW_STATUS_CODE { get; set; } = "";
		public string VIEW_STAGEU_CODE { get; set; } = "";
		public XStatus WindowsStatus { get; set; } = new XStatus();
		public List<LogisticException> Exceptions { get; set; } = new List<LogisticException>();
		public string UID_CODE { get; set; } = "";
		public string Template { get; set; } = "";

		public void AddPanels(WebPanels panels) { _Panels = panels; }
		public void AddLookUp(WebLookup lookup) { _Lookup = lookup; }
		public void AddWebForm(XForm form) { _Form = form; }
		public void AddWxfPanel(WebCellsPanel list) { _List = list; }
		public void AddToolBar(WebBTNS toolbar) { _Toolbar = toolbar; }

		internal static string Html(string text) { return HttpUtility.HtmlEncode(text ?? ""); }

		/// <summary>Loads each control's Text from the posted field of its Name.</summary>
		public void OnInit(HttpContext objHttpContext)
		{
			if (_Lookup != null)
			{
				_Lookup.Text = ZZGeneral.XRequest(_Lookup.Name);
				if (_Lookup.XWebOption != null)
					_Lookup.XWebOption.Text = ZZGeneral.XRequest(_Lookup.XWebOption.Name);
			}
			foreach (AComponent component in _Form.Objects)
				component.Text = ZZGeneral.XRequest(component.Name);
		}

		private static void Hidden(TextWriter writer, string name, string value)
		{
			writer.Write("<input type=\"hidden\" name=\"{0}\" value=\"{1}\">", Html(name), Html(value));
		}

		private static void Control(TextWriter writer, AComponent component)
		{
			WebOption option = component as WebOption;
			string text = option != null && component.Text == "" && option.Option.Count > 0 ? option.Option[0].Key : component.Text;
			string name = Html(component.Name);
			if (component is WebHideBox || component.STATUS_CODE == "HIDDEN")
			{
				Hidden(writer, component.Name, text);
				return;
			}
			writer.Write("<label for=\"{0}\">{1}</label> ", name, Html(component.Caption));
			if (component is WebCaption)
				writer.Write("<span id=\"{0}\">{1}</span>", name, Html(text));
			else if (option != null)
			{
				writer.Write("<select id=\"{0}\" name=\"{0}\">", name);
				foreach (KeyValuePair<string, string> entry in option.Option)
					writer.Write("<option value=\"{0}\"{2}>{1}</option>", Html(entry.Key), Html(entry.Value), entry.Key == text ? " selected" : "");
				writer.Write("</select>");
			}
			else if (component is WebCheckBox)
				writer.Write("<input type=\"checkbox\" id=\"{0}\" name=\"{0}\" value=\"True\"{1}>", name, text == "True" ? " checked" : "");
			else
				writer.Write("<input type=\"text\" id=\"{0}\" name=\"{0}\" value=\"{1}\" size=\"{2}\">", name, Html(text), Math.Max(component.Length, 1));
		}

		private static void Rows(TextWriter writer, string css, IEnumerable<AComponent> components)
		{
			writer.Write("<table class=\"{0}\"><tr>", css);
			bool first = true;
			foreach (AComponent component in components)
			{
				if (component.NEW_LINE && !first)
					writer.Write("</tr><tr>");
				first = false;
				writer.Write("<td>");
				Control(writer, component);
				writer.Write("</td>");
			}
			writer.Write("</tr></table>");
		}

		public void Render(HtmlTextWriter objTextWriter)
		{
			TextWriter writer = objTextWriter;
			writer.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{0}</title></head><body>", Html(UID_CODE));
			writer.Write("<form method=\"post\" action=\"{0}.aspx\"><ul class=\"exceptions\">", Html(UID_CODE));
			foreach (LogisticException exception in Exceptions)
				writer.Write("<li>{0} {1} {2}</li>", Html(exception.Name), Html(exception.Logistic), Html(exception.Refx));
			writer.Write("</ul><div class=\"toolbar\">");
			foreach (Tuple<string, string, bool> button in _Toolbar.Buttons)
				writer.Write("<button type=\"submit\" name=\"ZZEventArgs\" value=\"{0}\"{2}>{1}</button>", Html(button.Item1), Html(button.Item2), button.Item3 ? "" : " disabled");
			writer.Write("</div>");
			if (_Lookup != null)
			{
				writer.Write("<div class=\"lookup\"><input type=\"text\" name=\"{0}\" value=\"{1}\">", _Lookup.Name, Html(_Lookup.Text));
				if (_Lookup.XWebOption != null)
					Control(writer, _Lookup.XWebOption);
				writer.Write("<button type=\"submit\" name=\"ZZEventArgs\" value=\"RETRIEVE:LOOKUP\">Lookup</button></div>");
			}
			Rows(writer, "form", _Form.Objects.OrderBy(c => c.Index));
			Rows(writer, "auth", _Form.AuthObjects);
			if (_List != null)
				_List.Render(writer);
			foreach (string key in XStatus.Travelling)
				Hidden(writer, key, WindowsStatus[key]);
			Hidden(writer, "IsPostBack", "1");
			foreach (string key in _Panels.Entries.AllKeys)
				Hidden(writer, WebPanels.Prefix + key, _Panels.Entries[key]);
			writer.Write("</form></body></html>");
		}
	}
}
