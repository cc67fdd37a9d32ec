// Stand-in for the Ixlelin framework (Ixlelin.Framework.Business), written from the calls of
// screen UID02155A alone: the action that the host calls, rights, settings and defaults.
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
	public class BLogic
	{
		public StreamContext Trans { get; set; }
		public string ZZLiveBlock { get; set; } = "";
		public string ZZLOGON_ID { get; set; } = "";
	}

	public class XEventArgs
	{
		public string UDEF_CODE { get; set; } = "";
		public string Events { get; set; } = "";
		public string STATUS_CODE { get; set; } = "";
		public string Sender { get; set; } = "";
		public int Top { get; set; }
		/// <summary>A missing key reads null.</summary>
		public NameValueCollection Data { get; private set; } = new NameValueCollection();
	}

	/// <summary>The start that the host calls for each request: OnInit, Process, then Render.</summary>
	public class BaseAction : IHttpHandler
	{
		public StreamContext Trans { get; set; }
		public string DbName { get; set; } = "";
		public string ZZEventArgs { get; set; } = "";
		public string ZZVIEW_STATUS_CODE { get; set; } = "";
		public bool IsReusable { get { return false; } }

		public void ProcessRequest(HttpContext context)
		{
			OnInit(context);
			Process();
			context.Response.ContentType = "text/html";
			HtmlTextWriter writer = new HtmlTextWriter(context.Response.Output);
			Render(writer);
			writer.Flush();
		}

		/// <summary>Dispatches ZZEventArgs: RETRIEVE:code, DEFAULT, ADDNEW, UPDATE, DELETE, or action:code.</summary>
		public virtual void Process()
		{
			string args = ZZEventArgs ?? "";
			int at = args.IndexOf(':');
			if (at >= 0 && args.Substring(0, at) == "RETRIEVE")
				OnRetrieve(args.Substring(at + 1));
			else if (args == "DEFAULT")
				OnDefault();
			else if (args == "ADDNEW")
				OnAddNew();
			else if (args == "UPDATE")
				OnUpdate();
			else if (args == "DELETE")
				OnDelete();
			else if (at >= 0)
				OnUserDef(args.Substring(0, at), args.Substring(at + 1));
		}

		public virtual void OnInit(HttpContext objHttpContext) { }
		public virtual void OnRetrieve(string cDefined_Code) { }
		public virtual void OnDefault() { }
		public virtual void OnAddNew() { }
		public virtual void OnUpdate() { }
		public virtual void OnDelete() { }
		public virtual void OnUserDef(string cAction_Code, string cDefined_Code) { }
		public virtual void Render(HtmlTextWriter objTextWriter) { }
	}

	public class ZZDocsPermission
	{
		public string ZZLiveBlock { get; set; } = "";
		public StreamContext Trans { get; set; }
		/// <summary>True when a ZZDOCSRIGHT row (UID_CODE, LOGON_ID, RIGHT_CODE) exists.</summary>
		public bool AccessRight(string uid, string logon, string right)
		{
			return Trans.ReadRows("ZZDOCSRIGHT", "UID_CODE", uid, "LOGON_ID", logon, "RIGHT_CODE", right).Count > 0;
		}
	}

	/// <summary>Data rights: ZZDATARIGHT rows keyed by (LOGON_ID, TABLE_NAME).</summary>
	public class ZZDataPermission
	{
		public string ZZLiveBlock { get; set; } = "";
		public StreamContext Trans { get; set; }
		public string TABLE_NAME { get; set; } = "";
		public string ZZLOGON_ID { get; set; } = "";
		public VContexts ACCESS_AUTH { get; private set; } = new VContexts();

		private VContexts Row()
		{
			return Trans.ReadRows("ZZDATARIGHT", "LOGON_ID", ZZLOGON_ID, "TABLE_NAME", TABLE_NAME).FirstOrDefault() ?? new VContexts();
		}

		public void DataAccessRight() { ACCESS_AUTH = Row(); }

		/// <summary>Adds ZSECURITY_CODEn = code for each code of the row of the current TABLE_NAME.</summary>
		public void AccessCondition(Condition condition)
		{
			VContexts row = Row();
			for (int n = 1; n <= 6; n++)
				if (row.getValue("SECURITY_CODE" + n) != "")
					condition.Equals("ZSECURITY_CODE" + n, row.getValue("SECURITY_CODE" + n));
		}
		public void UpdateCondition(Condition condition) { AccessCondition(condition); }
		public void DeleteCondition(Condition condition) { AccessCondition(condition); }
	}

	public class ZZSetting
	{
		public string ZZLOGON_ID { get; set; } = "";
		public StreamContext Trans { get; set; }
		/// <summary>The stored value, else the default; "YES" is true.</summary>
		public bool getBoolean(string code, string defaultValue)
		{
			VContexts row = Trans.ReadRows("ZZSETTING", "SETTING_CODE", code).FirstOrDefault();
			return (row == null ? defaultValue : row.getValue("SETTING_VALUE")) == "YES";
		}
	}

	/// <summary>The defaults stored for (UID_CODE, column) replace an empty current value.</summary>
	public class ZZDefault
	{
		private readonly XConvert _Convert = new XConvert();
		public string UID_CODE { get; set; } = "";
		public string ZZLiveBlock { get; set; } = "";
		public StreamContext Trans { get; set; }
		public string ZZLOGON_ID { get; set; } = "";

		private VContexts Stored(string column)
		{
			return Trans.ReadRows("ZZDEFAULT", "UID_CODE", UID_CODE, "COLUMN_NAME", column).FirstOrDefault();
		}
		public string getDefault(string column, string current)
		{
			VContexts row = current == "" ? Stored(column) : null;
			return row == null ? current : row.getValue("DEFAULT_VALUE");
		}
		public decimal getDefault(string column, decimal current)
		{
			VContexts row = current == 0 ? Stored(column) : null;
			return row == null ? current : _Convert.ToDecimal(row.getValue("DEFAULT_VALUE"));
		}
		public bool getDefault(string column, bool current)
		{
			VContexts row = current ? null : Stored(column);
			return row == null ? current : row.getBoolean("DEFAULT_VALUE");
		}
	}
}
