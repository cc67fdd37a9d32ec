/*
 * Tests of the UID02155A screen's checks: each test rebuilds the database with Screen.Database,
 * then drives either the page through Screen.Post or the model through Screen.Model("U1").
 * Failures are checked against the entity's Exceptions or the page's <li> messages, and the table
 * is then queried to show that nothing was written.
 */
using System.Linq;
using Ixlelin.Framework.Business;
using Xunit;

namespace Ixlelin.UserPanel.Tests
{
	/// <summary>The checks and branches that the jobs rest on.</summary>
	public class Rules
	{
		/// <summary>
		/// Joins each exception as "Name Logistic" with "; ", so a single failure reads like
		/// "CAT_CODE DataMiss" and no failures give "".
		/// </summary>
		static string Reported(UID02155AE entity)
		{
			return string.Join("; ", entity.Exceptions.Select(e => e.Name + " " + e.Logistic));
		}

		[Fact]
		public void NothingFoundGivesDataEofBofOrBlankAndCancelStaysVerified()
		{
			Screen.Database();
			// Block L2 signs in U2, who has no data rights on CATRTBM, so moving to the next row
			// from A3 finds nothing and reports DataEOF; PREV from A1 reports DataBOF.
			Assert.Contains("<li>CAT_CODE DataEOF DataEOF</li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:NEXT&ZZPanels.UID02104A.XCAT_CODE=A3"));
			Assert.Contains("<li>CAT_CODE DataBOF DataBOF</li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:PREV&ZZPanels.UID02104A.XCAT_CODE=A1"));
			Screen.Run("DELETE FROM CATRTBM");
			// With CATRTBM emptied, LAST reports DataBlank rather than EOF or BOF.
			Assert.Contains("<li>CAT_CODE DataBlank DataBlank</li>", Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:LAST"));
			string page = Screen.Post("ZZLiveBlock=L2&ZZEventArgs=RETRIEVE:CANCEL");
			Assert.DoesNotContain("<li>", page);
			Assert.Contains("value=\"UPDATE\">Update</button>", page);
		}

		[Fact]
		public void AddNewChecksCodeClassUnitAndDuplicateAndCommitsNothingOnFailure()
		{
			Screen.Database();
			UID02155AM model = Screen.Model("U1");
			// A code of a single space counts as missing.
			Assert.Equal("CAT_CODE DataMiss", Reported(model.AddNew(new UID02155AE { CAT_CODE = " " })));
			Assert.Equal("CLASS_CODE DataNotFd", Reported(model.AddNew(new UID02155AE { CAT_CODE = "N1", CLASS_CODE = "NOPE" })));
			Assert.Equal("UOM_CODE DataNotFd", Reported(model.AddNew(new UID02155AE { CAT_CODE = "N1", UOM_CODE = "NOPE" })));
			Assert.Equal("CAT_CODE DataExist", Reported(model.AddNew(new UID02155AE { CAT_CODE = "A1" })));
			// Through the page, the rejected value NOPE is shown after the Logistic.
			string page = Screen.Post("ZZLiveBlock=L1&ZZEventArgs=ADDNEW&Txt_CATRTBM_CAT_CODE=N2&Txt_CATRTBM_CLASS_CODE=NOPE");
			Assert.Contains("<li>CLASS_CODE DataNotFd NOPE</li>", page);
			Assert.Equal("0", Screen.Run("SELECT COUNT(*) FROM CATRTBM WHERE CAT_CODE IN ('N1', 'N2')"));
		}

		[Fact]
		public void UpdateChecksCodeAndVerifyAndFindsNoRowOutsideTheDataRights()
		{
			Screen.Database();
			UID02155AM model = Screen.Model("U1");
			Assert.StartsWith("CAT_CODE DataMiss", Reported(model.Update(new UID02155AE())));
			Assert.Equal("CLASS_CODE DataNotFd", Reported(model.Update(new UID02155AE { CAT_CODE = "A1", CLASS_CODE = "NOPE" })));
			// A3 carries security code HR while U1 may read only S1, so the existing row is
			// reported as not found and MIN_ORD stays unchanged.
			Assert.Equal("CAT_CODE DataNotFd", Reported(model.Update(new UID02155AE { CAT_CODE = "A3", UOM_CODE = "PCS", MIN_ORD = 9 })));
			Assert.Equal("0", Screen.Run("SELECT MIN_ORD FROM CATRTBM WHERE CAT_CODE = 'A3'"));
		}

		[Fact]
		public void DeleteChecksCodeAndFindsNoRowOutsideTheDataRights()
		{
			Screen.Database();
			UID02155AM model = Screen.Model("U1");
			Assert.Equal("CAT_CODE DataMiss", Reported(model.Delete(new UID02155AE())));
			// The same data right hides A3 from Delete, so its row is still there.
			Assert.Equal("CAT_CODE DataNotFd", Reported(model.Delete(new UID02155AE { CAT_CODE = "A3" })));
			Assert.Equal("1", Screen.Run("SELECT COUNT(*) FROM CATRTBM WHERE CAT_CODE = 'A3'"));
		}
	}
}
