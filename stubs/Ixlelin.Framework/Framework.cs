// Stand-in for the Ixlelin framework (Ixlelin.Framework), written from the calls of screen
// UID02155A alone: captions, sign-ins and the stored list queries, read from SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
	public class ZZCaptions
	{
		private List<VContexts> _Captions = new List<VContexts>();
		public string DbName { get; set; } = "";
		public void LoadCaption()
		{
			StreamContext trans = new StreamContext(DbName);
			_Captions = trans.ReadRows("ZZCAPTION");
			trans.Close();
		}
		/// <summary>The stored caption, else the label.</summary>
		public string Caption(string uid, string label)
		{
			VContexts row = _Captions.FirstOrDefault(c => c.getValue("UID_CODE") == uid && c.getValue("LABEL_ID") == label);
			return row == null ? label : row.getValue("CAPTION");
		}
	}

	/// <summary>Sign-in stand-in: sign-in itself is not rebuilt, the rows of ZZLIVEBLOCK are read.</summary>
	public class XLiveManagement
	{
		private static readonly XLiveManagement _Instance = new XLiveManagement();
		public static XLiveManagement getInstance() { return _Instance; }
		public string DbName { get; set; } = "";
		public VContexts this[string liveBlock]
		{
			get
			{
				StreamContext trans = new StreamContext(DbName);
				VContexts row = trans.ReadRows("ZZLIVEBLOCK", "LIVE_BLOCK", liveBlock).FirstOrDefault();
				trans.Close();
				return row ?? new VContexts();
			}
		}
	}

	public class ZZCOLUMN
	{
		public StreamContext Trans { get; set; }
		public bool PK_COLUMN_BIT { get; private set; }
		public void getDefault(string table, string column)
		{
			PK_COLUMN_BIT = Trans.Keys(table).Contains(column, StringComparer.OrdinalIgnoreCase);
		}
	}

	public class ZZSQLStatement
	{
		public StreamContext Trans { get; set; }
		public string UID_CODE { get; set; } = "";
		public string ZZLiveBlock { get; set; } = "";
		/// <summary>The row limit of the statement; 0 sets none.</summary>
		public int Restrict { get; set; }
		public ZZQLite oZZQLite { get; private set; }
		/// <summary>Loads the stored list query of the code.</summary>
		public void Process(string code)
		{
			VContexts row = Trans.ReadRows("ZZSQL", "USQL_CODE", code).FirstOrDefault() ?? new VContexts();
			oZZQLite = new ZZQLite(Trans, row.getValue("SQL_TEXT"), Restrict);
		}
	}

	/// <summary>A plain "SELECT T.C, ... FROM ..." with the where clauses added to it.</summary>
	public class ZZQLite
	{
		private readonly StreamContext _Trans;
		private readonly string _Text;
		private readonly int _Restrict;
		private readonly List<string> _Clauses = new List<string>();
		private readonly List<object> _Values = new List<object>();

		internal ZZQLite(StreamContext trans, string text, int restrict)
		{
			_Trans = trans;
			_Text = text;
			_Restrict = restrict;
			int from = text.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
			AttributeMappings = new List<AttributeMapping>();
			foreach (string column in text.Substring(6, Math.Max(from - 6, 0)).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = column.Trim().Split('.');
				AttributeMappings.Add(new AttributeMapping { Name = parts.Last(), TableName = parts.Length > 1 ? parts[0] : "", ColumnName = parts.Last() });
			}
		}

		public List<AttributeMapping> AttributeMappings { get; private set; }
		public string SQLStatement { get; private set; } = "";

		private AttributeMapping Column(string name)
		{
			name = name.Trim();
			return AttributeMappings.FirstOrDefault(m => string.Equals(m.TableName + "." + m.ColumnName, name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(m.ColumnName, name, StringComparison.OrdinalIgnoreCase));
		}

		private void AddClause(IEnumerable<string> columns, string format, object value)
		{
			List<string> terms = new List<string>();
			foreach (AttributeMapping column in columns.Select(Column).Where(m => m != null))
			{
				terms.Add(string.Format(format, StreamContext.Quote(column.TableName == "" ? column.ColumnName : column.TableName + "." + column.ColumnName), "@p" + _Values.Count));
				_Values.Add(value);
			}
			if (terms.Count > 0)
				_Clauses.Add("(" + string.Join(" OR ", terms) + ")");
		}

		/// <summary>kind "" filters one column, ZZLOOKUP_ANY_COLUMN any of the ';'-separated columns.</summary>
		public void AddXWhereClause(string kind, string columns, string text)
		{
			if (string.IsNullOrEmpty(columns) || string.IsNullOrEmpty(text))
				return;
			AddClause(kind == "ZZLOOKUP_ANY_COLUMN" ? columns.Split(';') : new[] { columns }, "{0} LIKE '%' || {1} || '%'", text);
		}

		internal void AddEqualsClause(string column, string value)
		{
			AddClause(new[] { column }, "{0} = {1}", value ?? "");
		}

		public void Make()
		{
			SQLStatement = _Text + (_Clauses.Count > 0 ? " WHERE " + string.Join(" AND ", _Clauses) : "");
			List<object> values = new List<object>(_Values);
			if (_Restrict > 0)
			{
				SQLStatement += " LIMIT @p" + values.Count;
				values.Add(_Restrict);
			}
			_Trans.Parameters = values;
		}
	}
}
