// Stand-in for the Ixlelin framework (Dot.StreamObject), written from the calls of screen
// UID02155A alone. It maps entities to SQLite tables through Mono.Data.Sqlite; every value goes
// into SQL as a parameter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Ixlelin.Framework.Util;

namespace Dot.StreamObject
{
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		public string Name { get; set; } = "";
		public string TableName { get; set; } = "";
		public string ColumnName { get; set; } = "";
	}

	public class LogisticException : Exception
	{
		public LogisticException(string name, string logistic, string refx) : base(name + " " + logistic + " " + refx)
		{
			Name = name;
			Logistic = logistic;
			Refx = refx;
		}
		public string Name { get; private set; }
		public string Logistic { get; private set; }
		public string Refx { get; private set; }
	}

	public class EntityObject
	{
		/// <summary>True once the object was loaded from or saved to the database.</summary>
		public bool Verified { get; internal set; }

		internal static List<KeyValuePair<PropertyInfo, AttributeMapping>> Map(Type type)
		{
			return type.GetProperties()
				.Select(p => new KeyValuePair<PropertyInfo, AttributeMapping>(p, (AttributeMapping)Attribute.GetCustomAttribute(p, typeof(AttributeMapping))))
				.Where(m => m.Value != null).ToList();
		}

		internal void Fill(object[] row, List<KeyValuePair<PropertyInfo, AttributeMapping>> map)
		{
			for (int i = 0; i < map.Count; i++)
			{
				Type type = map[i].Key.PropertyType;
				object value = row[i] is DBNull ? (type == typeof(string) ? "" : Activator.CreateInstance(type)) : Convert.ChangeType(row[i], type, CultureInfo.InvariantCulture);
				map[i].Key.SetValue(this, value, null);
			}
			Verified = true;
		}
	}

	public class Condition
	{
		private readonly List<KeyValuePair<string, object>> _Terms = new List<KeyValuePair<string, object>>();
		private readonly List<Condition> _Children = new List<Condition>();

		public void Equals(string column, object value) { _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(column) + " = {0}", value)); }
		public void GreaterThan(string column, object value) { _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(column) + " > {0}", value)); }
		public void LessThan(string column, object value) { _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(column) + " < {0}", value)); }
		/// <summary>The column contains the text (SQL LIKE).</summary>
		public void Expression(string column, string text) { _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(column) + " LIKE '%' || {0} || '%'", text)); }
		/// <summary>A child condition: the children of one condition are OR-ed together.</summary>
		public Condition NewCondition()
		{
			Condition child = new Condition();
			_Children.Add(child);
			return child;
		}

		internal string ToSql(List<object> values)
		{
			List<string> parts = new List<string>();
			foreach (KeyValuePair<string, object> term in _Terms)
			{
				parts.Add(string.Format(term.Key, "@p" + values.Count));
				values.Add(term.Value);
			}
			List<string> ors = new List<string>();
			foreach (Condition child in _Children)
				ors.Add("(" + child.ToSql(values) + ")");
			if (ors.Count > 0)
				parts.Add("(" + string.Join(" OR ", ors) + ")");
			return parts.Count == 0 ? "1 = 1" : string.Join(" AND ", parts);
		}
	}

	public class CriteriaRetrieve
	{
		private readonly Condition _Root = new Condition();
		internal readonly List<string> Orders = new List<string>();
		public CriteriaRetrieve(Type type) { EntityType = type; }
		internal Type EntityType { get; private set; }
		/// <summary>0 reads every row.</summary>
		public int Top { get; set; }
		public void OrderBy(string column, bool ascending) { Orders.Add(StreamContext.Quote(column) + (ascending ? " ASC" : " DESC")); }
		/// <summary>The one root condition of this criteria.</summary>
		public Condition NewCondition() { return _Root; }
		internal Condition Root { get { return _Root; } }
	}

	/// <summary>One SQLite connection. A writeable context begins a transaction at first use.</summary>
	public class StreamContext
	{
		private SqliteConnection _Connection;
		private SqliteTransaction _Transaction;
		/// <summary>The parameter values that a ZZQLite statement handed on for QueryRows.</summary>
		internal List<object> Parameters = new List<object>();

		public StreamContext(string DbName) { this.DbName = DbName; }
		public string DbName { get; private set; }
		public bool Writeable { get; set; }

		internal static string Quote(string column)
		{
			// Back quotes: a name that is no column is an error, never a string literal.
			return string.Join(".", column.Trim().Split('.').Select(p => "`" + p.Replace("`", "``") + "`"));
		}

		private SqliteCommand Command(string sql, IList<object> values)
		{
			if (_Connection == null)
			{
				_Connection = new SqliteConnection("Data Source=" + DbName);
				_Connection.Open();
			}
			if (Writeable && _Transaction == null)
				_Transaction = _Connection.BeginTransaction();
			SqliteCommand command = _Connection.CreateCommand();
			command.CommandText = sql;
			command.Transaction = _Transaction;
			for (int i = 0; i < values.Count; i++)
			{
				object value = values[i];
				if (value is DateTime)
					value = (DateTime)value == DateTime.MinValue ? null : ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
				command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
			}
			return command;
		}

		internal List<object[]> Query(string sql, IList<object> values, List<string> names = null)
		{
			List<object[]> rows = new List<object[]>();
			using (SqliteCommand command = Command(sql, values))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				for (int i = 0; names != null && i < reader.FieldCount; i++)
					names.Add(reader.GetName(i));
				while (reader.Read())
				{
					object[] row = new object[reader.FieldCount];
					reader.GetValues(row);
					rows.Add(row);
				}
			}
			return rows;
		}

		internal void Execute(string sql, IList<object> values)
		{
			using (SqliteCommand command = Command(sql, values))
				command.ExecuteNonQuery();
		}

		/// <summary>Rows of a framework table whose key columns hold the given values (column, value, ...).</summary>
		internal List<VContexts> ReadRows(string table, params string[] keys)
		{
			List<object> values = new List<object>();
			List<string> where = new List<string>();
			for (int i = 0; i < keys.Length; i += 2)
			{
				where.Add(Quote(keys[i]) + " = @p" + values.Count);
				values.Add(keys[i + 1] ?? "");
			}
			List<string> names = new List<string>();
			List<VContexts> result = new List<VContexts>();
			foreach (object[] row in Query("SELECT * FROM " + Quote(table) + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY rowid", values, names))
			{
				VContexts context = new VContexts();
				for (int i = 0; i < row.Length; i++)
					context[names[i]] = Convert.ToString(row[i], CultureInfo.InvariantCulture);
				result.Add(context);
			}
			return result;
		}

		internal List<string> Keys(string table)
		{
			return Query("PRAGMA table_info(" + Quote(table) + ")", new object[0])
				.Where(r => Convert.ToInt64(r[5]) > 0).OrderBy(r => Convert.ToInt64(r[5])).Select(r => (string)r[1]).ToList();
		}

		private static string SelectFrom(List<KeyValuePair<PropertyInfo, AttributeMapping>> map)
		{
			return "SELECT " + string.Join(", ", map.Select(m => Quote(m.Value.ColumnName))) + " FROM " + Quote(map[0].Value.TableName);
		}

		public List<EntityObject> RetrieveEntitys(CriteriaRetrieve criteria)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> map = EntityObject.Map(criteria.EntityType);
			List<object> values = new List<object>();
			string sql = SelectFrom(map) + " WHERE " + criteria.Root.ToSql(values);
			if (criteria.Orders.Count > 0)
				sql += " ORDER BY " + string.Join(", ", criteria.Orders);
			if (criteria.Top > 0)
			{
				sql += " LIMIT @p" + values.Count;
				values.Add(criteria.Top);
			}
			List<EntityObject> entities = new List<EntityObject>();
			foreach (object[] row in Query(sql, values))
			{
				EntityObject entity = (EntityObject)Activator.CreateInstance(criteria.EntityType);
				entity.Fill(row, map);
				entities.Add(entity);
			}
			return entities;
		}

		public List<T> RetrieveEntitys<T>(CriteriaRetrieve criteria) where T : EntityObject
		{
			return RetrieveEntitys(criteria).Cast<T>().ToList();
		}

		/// <summary>The first row that the criteria finds, else null.</summary>
		public EntityObject RetrieveEntity(CriteriaRetrieve criteria)
		{
			return RetrieveEntitys(criteria).FirstOrDefault();
		}

		/// <summary>Loads the row with the entity's key into it; Verified tells whether one was found.</summary>
		public void RetrieveEntity(EntityObject entity)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> map = EntityObject.Map(entity.GetType());
			List<object> values = new List<object>();
			string sql = SelectFrom(map) + " WHERE " + KeyWhere(entity, map, values);
			foreach (object[] row in Query(sql, values).Take(1))
				entity.Fill(row, map);
		}

		private string KeyWhere(EntityObject entity, List<KeyValuePair<PropertyInfo, AttributeMapping>> map, List<object> values)
		{
			List<string> where = new List<string>();
			foreach (string key in Keys(map[0].Value.TableName))
			{
				where.Add(Quote(key) + " = @p" + values.Count);
				values.Add(map.First(m => string.Equals(m.Value.ColumnName, key, StringComparison.OrdinalIgnoreCase)).Key.GetValue(entity, null));
			}
			return string.Join(" AND ", where);
		}

		/// <summary>Updates the row by key when the entity is Verified, else inserts it.</summary>
		public void SaveChanges(EntityObject entity)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> map = EntityObject.Map(entity.GetType());
			string table = Quote(map[0].Value.TableName);
			List<object> values = new List<object>();
			if (entity.Verified)
			{
				List<string> keys = Keys(map[0].Value.TableName);
				List<string> sets = new List<string>();
				foreach (KeyValuePair<PropertyInfo, AttributeMapping> m in map.Where(m => !keys.Contains(m.Value.ColumnName, StringComparer.OrdinalIgnoreCase)))
				{
					sets.Add(Quote(m.Value.ColumnName) + " = @p" + values.Count);
					values.Add(m.Key.GetValue(entity, null));
				}
				Execute("UPDATE " + table + " SET " + string.Join(", ", sets) + " WHERE " + KeyWhere(entity, map, values), values);
			}
			else
			{
				values.AddRange(map.Select(m => m.Key.GetValue(entity, null)));
				Execute("INSERT INTO " + table + " (" + string.Join(", ", map.Select(m => Quote(m.Value.ColumnName)))
					+ ") VALUES (" + string.Join(", ", values.Select((v, i) => "@p" + i)) + ")", values);
			}
			entity.Verified = true;
		}

		public void DeleteEntity(EntityObject entity)
		{
			List<KeyValuePair<PropertyInfo, AttributeMapping>> map = EntityObject.Map(entity.GetType());
			List<object> values = new List<object>();
			Execute("DELETE FROM " + Quote(map[0].Value.TableName) + " WHERE " + KeyWhere(entity, map, values), values);
			entity.Verified = false;
		}

		public void Commit()
		{
			if (_Transaction != null)
				_Transaction.Commit();
			_Transaction = null;
		}

		public void RollBack()
		{
			if (_Transaction != null)
				_Transaction.Rollback();
			_Transaction = null;
		}

		public void Close()
		{
			if (_Transaction != null)
				_Transaction.Dispose();
			_Transaction = null;
			if (_Connection != null)
				_Connection.Close();
			_Connection = null;
		}
	}

	/// <summary>Reads the rows of CommandText, run with the parameters that ZZQLite handed to the context.</summary>
	public class QueryRows
	{
		private readonly StreamContext _Trans;
		private List<object[]> _Rows = new List<object[]>();
		private int _Position;
		public QueryRows(StreamContext Trans) { _Trans = Trans; }
		public string CommandText { get; set; } = "";
		/// <summary>0 sets no cap.</summary>
		public int Top { get; set; }
		public void Open()
		{
			_Rows = _Trans.Query(CommandText, _Trans.Parameters);
			if (Top > 0 && _Rows.Count > Top)
				_Rows.RemoveRange(Top, _Rows.Count - Top);
			_Position = 0;
		}
		public bool EOF { get { return _Position >= _Rows.Count; } }
		public object this[int index] { get { return _Rows[_Position][index]; } }
		public void MoveNext() { _Position++; }
		public void Close() { _Rows = new List<object[]>(); }
	}

	public class WxfRow : Dictionary<string, object>
	{
		public string PK_DATA { get; internal set; } = "";
	}

	/// <summary>Declared columns and rows of a list, each row with its values by name and its PK_DATA.</summary>
	public class Wxf
	{
		private WxfRow _Row = new WxfRow();
		public List<AttributeMapping> Columns { get; private set; } = new List<AttributeMapping>();
		public List<WxfRow> Rows { get; private set; } = new List<WxfRow>();
		public void XDeclareStart() { Columns = new List<AttributeMapping>(); Rows = new List<WxfRow>(); }
		public void XDeclare(AttributeMapping mapping) { Columns.Add(mapping); }
		public void XDeclareFinal() { }
		public void AddNew() { _Row = new WxfRow(); }
		public object this[string name] { get { return _Row[name]; } set { _Row[name] = value; } }
		public string PK_DATA { get { return _Row.PK_DATA; } set { _Row.PK_DATA = value; } }
		public void Update() { Rows.Add(_Row); }
	}

	public static class ZZTrace
	{
		/// <summary>Debug writes to standard error only while this is true.</summary>
		public static bool IXLELIN_DEBUG_LOG;
		public static void Debug(string file, string text)
		{
			if (IXLELIN_DEBUG_LOG)
				Console.Error.WriteLine(file + ": " + text);
		}
		public static void Error(string file, object error) { Console.Error.WriteLine(file + ": " + error); }
	}
}
