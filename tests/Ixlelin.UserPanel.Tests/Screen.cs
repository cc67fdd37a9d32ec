using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.UserPanel.Tests
{
	/// <summary>A fresh database for each test, and the screen run as the host runs it.</summary>
	static class Screen
	{
		// L1 signs in U1, who has every right and reads CATRTBM rows of security code S1 only;
		// L2 signs in U2, who has ACCESS alone and no data rights.
		const string Rows = @"
INSERT INTO ZZLIVEBLOCK VALUES ('L1', 'U1', 'EN'), ('L2', 'U2', 'EN');
INSERT INTO ZZDOCSRIGHT VALUES ('UID02155A', 'U1', 'ACCESS'), ('UID02155A', 'U1', 'ADDNEW'), ('UID02155A', 'U1', 'UPDATE'),
  ('UID02155A', 'U1', 'DELETE'), ('UID02155A', 'U1', 'SECURITY_CODE'), ('UID02155A', 'U2', 'ACCESS');
INSERT INTO ZZDATARIGHT (LOGON_ID, TABLE_NAME, SECURITY_CODE1, SECURITY_RIGHT) VALUES ('U1', 'CATRTBM', 'S1', 40);
INSERT INTO CLASSTM (CLASS_CODE) VALUES ('RAW');
INSERT INTO UOMTBLM (UOM_CODE) VALUES ('PCS');
INSERT INTO CATRTBM (CAT_CODE, CAT_NAME01, CLASS_CODE, UOM_CODE, ZSECURITY_CODE1) VALUES
  ('A1', 'Steel bolt', 'RAW', 'PCS', 'S1'), ('A2', 'Copper wire', 'RAW', 'PCS', 'S1'), ('A3', 'Gear box', 'RAW', 'PCS', 'HR');";

		public static void Database(string rows = "")
		{
			string db = ZZGeneral.DbName();
			File.Delete(db);
			Run(string.Concat(new[] { "framework.sql", "schema.sql", "UID02155A.sql" }
				.Select(f => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f)))) + Rows + rows);
		}

		public static string Run(string sql)
		{
			using (SqliteConnection connection = new SqliteConnection("Data Source=" + ZZGeneral.DbName()))
			{
				connection.Open();
				SqliteCommand command = connection.CreateCommand();
				command.CommandText = sql;
				return Convert.ToString(command.ExecuteScalar());
			}
		}

		/// <summary>One request through UID02155AUI, with the posted fields in the query string.</summary>
		public static string Post(string fields)
		{
			StringWriter page = new StringWriter();
			HttpContext.Current = new HttpContext(new HttpRequest("UID02155A.aspx", "http://localhost/UID02155A.aspx", fields), new HttpResponse(page));
			new UID02155AUI().ProcessRequest(HttpContext.Current);
			return page.ToString();
		}

		/// <summary>The value of a field or caption of the page.</summary>
		public static string Value(string page, string name)
		{
			Match match = Regex.Match(page, "name=\"" + Regex.Escape(name) + "\" value=\"([^\"]*)\"|id=\"" + Regex.Escape(name) + "\">([^<]*)<");
			Assert.True(match.Success, name);
			return HttpUtility.HtmlDecode(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
		}

		public static UID02155AM Model(string logon)
		{
			UID02155AM model = new UID02155AM();
			model.Trans = new StreamContext(ZZGeneral.DbName());
			model.ZZLOGON_ID = logon;
			model.Initialize();
			return model;
		}
	}
}
