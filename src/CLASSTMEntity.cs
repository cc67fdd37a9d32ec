using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// One row of the class table CLASSTM, as far as the catalogue screen reads it.
	/// </summary>
	public class CLASSTMEntity:Dot.StreamObject.EntityObject
	{
		private string _CLASS_CODE="";
		[AttributeMapping(TableName = "CLASSTM", ColumnName = "CLASS_CODE")]
		public string CLASS_CODE
		{
			get
			{
				return _CLASS_CODE;
			}
			set
			{
				_CLASS_CODE = value;
			}
		}

		public CLASSTMEntity()
		{

		}
	}
}
