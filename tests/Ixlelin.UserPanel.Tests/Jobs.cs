using Xunit;

namespace Ixlelin.UserPanel.Tests
{
	public class Jobs
	{
		[Fact]
		public void OpenScreen()
		{
			Screen.Database();
			Assert.Equal("3", Screen.Run("SELECT COUNT(*) FROM CATRTBM"));
			string page = Screen.Post("ZZLiveBlock=L1");
			Assert.Contains("Item code", page);
		}
	}
}
