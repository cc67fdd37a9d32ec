using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Xunit;

namespace Ixlelin.UserPanel.Tests
{
	/// <summary>One test a job of the screen, run as its users run it.</summary>
	public class Jobs
	{
		/// <summary>
		/// The form field that carries the item code. Screen.Value reads it from a page to tell
		/// which row is shown.
		/// </summary>
		const string Code = "Txt_CATRTBM_CAT_CODE";

		[Fact]
		public void OpenShowsCaptionsLookupToolbarListChoicesFieldsAndSecurity()
		{
			// This extra ZZCDF row for the screen is what makes the Colour field and its label
			// appear further down.
			Screen.Database("INSERT INTO ZZCDF (UID_CODE, CDF_CODE, CDF_NAME01, ORDINAL) VALUES ('UID02155A', 'COLOUR', 'Colour', 116000);");
			string page = Screen.Post("ZZLiveBlock=L1&ZZPanels.UID02104A.XCAT_CODE=A1");
			Assert.Contains("<label for=\"Txt_CATRTBM_LEAD_TM\">Lead time</label>", page);
			Assert.Contains("name=\"Txt_Quick_Lookup\"", page);
			Assert.Contains("value=\"RETRIEVE:FIRST\">First</button>", page);
			Assert.Contains("<td>A1</td><td>Steel bolt</td>", page);
			Assert.Contains("<option value=\"B\">Buy</option>", page);
			Assert.Contains("<label for=\"Txt_CDF_COLOUR\">Colour</label>", page);
			Assert.Contains("Security code 1", page);
			// The same open under L2 must not show the security code caption, so that caption
			// depends on the live block.
			Assert.DoesNotContain("Security code 1", Screen.Post("ZZLiveBlock=L2"));
		}

		[Fact]
		public void RetrieveGoesFirstLastNextCancelOrByKey()
		{
			Screen.Database();
			Assert.Equal("A1", Screen.Value(Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:FIRST"), Code));
			Assert.Equal("A3", Screen.Value(Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:LAST"), Code));
			// CANCEL with no key sent shows A1, the same row as FIRST.
			Assert.Equal("A1", Screen.Value(Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:CANCEL"), Code));
			Assert.Equal("A2", Screen.Value(Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:KEY&ZZPanels.UID02104A.XCAT_CODE=A2"), Code));
			// NEXT is run on the model directly: P_DATA holds the current code, so from A1 the
			// next row is A2.
			Assert.Equal("A2", Screen.Model("U2").Retrieves(new XEventArgs { UDEF_CODE = "NEXT" }, new UID02155AE { P_DATA = "A1" }).CAT_CODE);
		}

		[Fact]
		public void LookupFindsByAnyColumnOneColumnOrCodeAndFiltersTheList()
		{
			Screen.Database();
			const string Lookup = "ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:LOOKUP&Txt_Quick_Lookup=";
			// These expectations rely on the seed rows: only A2 matches "wire" in some column, and
			// A3 matches "Gear" by name.
			Assert.Equal("A2", Screen.Value(Screen.Post(Lookup + "wire&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN"), Code));
			Assert.Equal("A3", Screen.Value(Screen.Post(Lookup + "Gear&Txt_Quick_Field=CATRTBM.CAT_NAME01"), Code));
			string page = Screen.Post(Lookup + "A2&Txt_Quick_Field=");
			Assert.Equal("A2", Screen.Value(page, Code));
			// An empty lookup field searches by code, and no lookup column is kept for the panel.
			Assert.Equal("", Screen.Value(page, "ZZPanels.UID02155A.column"));
			// A key in the panel also filters the list, so the A1 row must be missing.
			Assert.DoesNotContain("<td>A1</td>", Screen.Post(Lookup + "wire&Txt_Quick_Field=ZZLOOKUP_ANY_COLUMN&ZZPanels.UID02104A.XCAT_CODE=A1"));
		}

		[Fact]
		public void PickupRetrievesTheRowOfTheList()
		{
			Screen.Database();
			string list = Screen.Post("ZZLiveBlock=L2&ZZPanels.UID02104A.XCAT_CODE=A2");
			// The pick-up key is taken from the listing exactly as the page wrote it and posted
			// back unchanged.
			string pk = Regex.Match(list, "ZZEventOpts=([^\"]*)").Groups[1].Value;
			string page = Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:PICKUP&ZZPanels.UID02104A.XCAT_CODE=A2&ZZEventOpts=" + pk);
			Assert.Equal("A2", Screen.Value(page, Code));
			Assert.Contains("<tr class=\"pointer\">", page);
		}

		[Fact]
		public void ActiveTabRestoresLookupColumnStageAndListPage()
		{
			Screen.Database();
			string page = Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:ACTIVETAB&ZZPanels.UID02104A.XCAT_CODE=A3&ZZPanels.UID02155A.lookup=box"
				+ "&ZZPanels.UID02155A.column=CATRTBM.CAT_NAME01&ZZPanels.UID02155A.stage=S2&ZZPanels.UID02155A.view_status=PAGE%3d1");
			Assert.Equal("A3", Screen.Value(page, Code));
			Assert.Equal("box", Screen.Value(page, "Txt_Quick_Lookup"));
			Assert.Equal("CATRTBM.CAT_NAME01", Screen.Value(page, "Txt_Quick_Field"));
			Assert.Equal("S2", Screen.Value(page, "ZZVIEW_STAGEU_CODE"));
			Assert.Equal("PAGE=1", Screen.Value(page, "ZZPanels.UID02155A.view_status"));
		}

		[Fact]
		public void DefaultFillsOnlyTheEmptyFields()
		{
			Screen.Database("INSERT INTO ZZDEFAULT VALUES ('UID02155A', 'CLASS_CODE', 'RAW'), ('UID02155A', 'LEAD_TM', '7'),"
				+ " ('UID02155A', 'BACK_FLUSH', 'YES'), ('UID02155A', 'UOM_ENG', 'BOX');");
			// UOM_ENG is posted as KG, so its default BOX must not replace it. The other three
			// fields are empty and take their defaults.
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=DEFAULT&Txt_CATRTBM_UOM_ENG=KG");
			Assert.Equal("RAW", Screen.Value(page, "Txt_CATRTBM_CLASS_CODE"));
			Assert.Equal("7", Screen.Value(page, "Txt_CATRTBM_LEAD_TM"));
			Assert.Equal("KG", Screen.Value(page, "Txt_CATRTBM_UOM_ENG"));
			// The default "YES" becomes a checked box with the value True.
			Assert.Contains("name=\"Txt_CATRTBM_BACK_FLUSH\" value=\"True\" checked", page);
		}

		[Fact]
		public void AddNewStoresTheItemWithSecurityCodesAndAudit()
		{
			Screen.Database();
			// "+N1+" arrives as " N1 " and must be stored trimmed, since the query below looks for
			// 'N1'.
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=ADDNEW&Txt_CATRTBM_CAT_CODE=+N1+&Txt_CATRTBM_CLASS_CODE=RAW"
				+ "&Txt_CATRTBM_UOM_CODE=PCS&Txt_CATRTBM_MIN_ORD=12&Txt_CATRTBM_BACK_FLUSH=True");
			Assert.Equal("U1", Screen.Value(page, "Txt_CATRTBM_UZADD_USER"));
			Assert.Equal("S1", Screen.Value(page, "Txt_CATRTBM_USECURITY_CODE1"));
			// BACK_FLUSH posted as True is stored as 1. The columns are joined with single spaces.
			Assert.Equal("RAW PCS 12 1 U1 S1 40", Screen.Run("SELECT CLASS_CODE || ' ' || UOM_CODE || ' ' || MIN_ORD || ' ' || BACK_FLUSH"
				+ " || ' ' || ZADD_USER || ' ' || ZSECURITY_CODE1 || ' ' || ZSECURITY_RIGHT FROM CATRTBM WHERE CAT_CODE = 'N1'"));
		}

		[Fact]
		public void UpdateStoresTheChangedFields()
		{
			Screen.Database();
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=UPDATE&Txt_CATRTBM_CAT_CODE=A1&Txt_CATRTBM_CLASS_CODE=RAW&Txt_CATRTBM_MIN_ORD=42");
			Assert.Equal("U1", Screen.Value(page, "Txt_CATRTBM_UZCHG_USER"));
			Assert.Equal("42 U1", Screen.Run("SELECT MIN_ORD || ' ' || ZCHG_USER FROM CATRTBM WHERE CAT_CODE = 'A1'"));

			// A write that the database refuses is shown, not passed over as a success.
			Screen.Run("CREATE TRIGGER Refuse BEFORE UPDATE ON CATRTBM BEGIN SELECT RAISE(ABORT, 'refused'); END");
			page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=UPDATE&Txt_CATRTBM_CAT_CODE=A1&Txt_CATRTBM_CLASS_CODE=RAW&Txt_CATRTBM_MIN_ORD=43");
			Assert.Matches("<li>UID02155A SqliteException [^<]*refused", page);
			// 42 is the value from the first update, so the refused write left the row untouched.
			Assert.Equal("42", Screen.Run("SELECT MIN_ORD FROM CATRTBM WHERE CAT_CODE = 'A1'"));
		}

		[Fact]
		public void DeleteRemovesTheItemAndShowsTheNext()
		{
			Screen.Database();
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=DELETE&Txt_CATRTBM_CAT_CODE=A1");
			Assert.Equal("0", Screen.Run("SELECT COUNT(*) FROM CATRTBM WHERE CAT_CODE = 'A1'"));
			// After the delete, the next row in code order is shown.
			Assert.Equal("A2", Screen.Value(page, Code));
		}

		[Fact]
		public void UserDefinedActionGivesTheItemBackUnchanged()
		{
			Screen.Database();
			// A user-defined action echoes the posted fields and stage. The new name must not
			// reach the table.
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=PRINT:UID02155A&ZZEventStage=S9&Txt_CATRTBM_CAT_CODE=A1&Txt_CATRTBM_CAT_NAME01=Renamed");
			Assert.Equal("Renamed", Screen.Value(page, "Txt_CATRTBM_CAT_NAME01"));
			Assert.Equal("S9", Screen.Value(page, "ZZVIEW_STAGEU_CODE"));
			Assert.Equal("Steel bolt", Screen.Run("SELECT CAT_NAME01 FROM CATRTBM WHERE CAT_CODE = 'A1'"));
		}

		[Fact]
		public void SearchFiltersTheListIntoAtMostTopPlusOneRows()
		{
			// This seeds 25 rows, B01 to B25, all of class BULK.
			Screen.Database("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 25)"
				+ " INSERT INTO CATRTBM (CAT_CODE, CLASS_CODE) SELECT printf('B%02d', i), 'BULK' FROM n;");
			XEventArgs args = new XEventArgs { Top = 20 };
			args.Data["T1"] = "CATRTBM.CLASS_CODE";
			args.Data["V1"] = "BULK";
			UID02155AE found = Screen.Model("U2").Search(args, new UID02155AE());
			// With Top 20, one row past Top comes back: 20 + 1 = 21. The first row's key is the
			// Base64 of "CAT_CODE=B01".
			Assert.Equal(21, found.Wxf.Rows.Count);
			Assert.Equal(ZZGeneral.Base64Encoder("CAT_CODE=B01"), found.Wxf.Rows[0].PK_DATA);
			// A second T/V pair narrows the first one, down to the single row B07.
			args.Data["T2"] = "CAT_CODE";
			args.Data["V2"] = "B07";
			Assert.Equal("B07", Screen.Model("U2").Search(args, new UID02155AE()).Wxf.Rows.Single()["CAT_CODE"]);
		}

		[Fact]
		public void VerifyAndDefaultOfAListKeepTheInputOrder()
		{
			Screen.Database("INSERT INTO ZZDEFAULT VALUES ('UID02155A', 'UOM_ENG', 'BOX');");
			UID02155AM model = Screen.Model("U1");
			List<UID02155AE> verified = model.Verify(new List<UID02155AE> {
				new UID02155AE { CAT_CODE = "V1", CLASS_CODE = "NOPE" }, new UID02155AE { CAT_CODE = " V2 ", CLASS_CODE = "RAW" } });
			// V1 is reported once for its unknown class. " V2 " is trimmed and passes. The output
			// order follows the input order.
			Assert.Equal(new[] { "V1 1", "V2 0" }, verified.Select(e => e.CAT_CODE + " " + e.Exceptions.Count));
			List<UID02155AE> defaulted = model.Default(new List<UID02155AE> { new UID02155AE { CAT_CODE = "D1" }, new UID02155AE { CAT_CODE = "D2", UOM_ENG = "KG" } });
			// D2 keeps its KG, and only D1 takes the default BOX.
			Assert.Equal(new[] { "D1 BOX", "D2 KG" }, defaulted.Select(e => e.CAT_CODE + " " + e.UOM_ENG));
		}

		[Fact]
		public void RightsLimitWhatAUserMayDoAndRead()
		{
			Screen.Database();
			Assert.Contains("<li>UID02155A NotAccessRight </li>", Screen.Post("ZZLiveBlock=NOPE&ZZEventArgs=RETRIEVE:FIRST"));
			Assert.Contains("<li>UID02155A NotAddnewRight </li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=ADDNEW&Txt_CATRTBM_CAT_CODE=N1"));
			Assert.Contains("<li>UID02155A NotUpdateRight </li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=UPDATE&Txt_CATRTBM_CAT_CODE=A1"));
			Assert.Contains("<li>UID02155A NotDeleteRight </li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=DELETE&Txt_CATRTBM_CAT_CODE=A1"));
			// Under L1, LAST gives A2 where L2 gives A3, so L1 cannot read A3.
			Assert.Equal("A2", Screen.Value(Screen.Post("ZZLiveBlock=L1&ZZEventArgs=RETRIEVE:LAST"), Code));
		}
	}
}
