/*
 * Holds the values of one CATRTBM row as typed properties that code reading the attributes can
 * pair with columns. Each public property wraps a private backing field and carries an
 * AttributeMapping whose TableName is CATRTBM and whose ColumnName equals the property name. Field
 * initializers give every column a non-null starting value, so a new instance already stands for a
 * blank row. No accessor adds logic beyond storing and returning its field.
 */
using Dot.StreamObject;

namespace Ixlelin.Entity
{
	/// <summary>
	/// One row of the catalogue item table CATRTBM, with its audit and security columns.
	/// </summary>
	public class CATRTBMEntity:Dot.StreamObject.EntityObject
	{
		/// <summary>
		/// String columns start as the empty string, so a blank entity gives "" rather than null.
		/// The setter still stores null if it is given one, and nothing trims the value or limits
		/// its length.
		/// </summary>
		private string _CAT_CODE="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "CAT_CODE")]
		public string CAT_CODE
		{
			get
			{
				return _CAT_CODE;
			}
			set
			{
				_CAT_CODE = value;
			}
		}
		private string _CAT_NAME01="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "CAT_NAME01")]
		public string CAT_NAME01
		{
			get
			{
				return _CAT_NAME01;
			}
			set
			{
				_CAT_NAME01 = value;
			}
		}
		private string _CLASS_CODE="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "CLASS_CODE")]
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
		private string _MBC_CODE="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "MBC_CODE")]
		public string MBC_CODE
		{
			get
			{
				return _MBC_CODE;
			}
			set
			{
				_MBC_CODE = value;
			}
		}
		private string _UOM_CODE="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "UOM_CODE")]
		public string UOM_CODE
		{
			get
			{
				return _UOM_CODE;
			}
			set
			{
				_UOM_CODE = value;
			}
		}
		private string _UOM_ENG="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "UOM_ENG")]
		public string UOM_ENG
		{
			get
			{
				return _UOM_ENG;
			}
			set
			{
				_UOM_ENG = value;
			}
		}
		/// <summary>
		/// Decimal columns start at 0, so the property alone cannot tell an unset value from a
		/// stored zero.
		/// </summary>
		private decimal _LEAD_TM=0;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "LEAD_TM")]
		public decimal LEAD_TM
		{
			get
			{
				return _LEAD_TM;
			}
			set
			{
				_LEAD_TM = value;
			}
		}
		private decimal _MIN_ORD=0;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "MIN_ORD")]
		public decimal MIN_ORD
		{
			get
			{
				return _MIN_ORD;
			}
			set
			{
				_MIN_ORD = value;
			}
		}
		private decimal _MIN_STK=0;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "MIN_STK")]
		public decimal MIN_STK
		{
			get
			{
				return _MIN_STK;
			}
			set
			{
				_MIN_STK = value;
			}
		}
		private decimal _PKG_ORD=0;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "PKG_ORD")]
		public decimal PKG_ORD
		{
			get
			{
				return _PKG_ORD;
			}
			set
			{
				_PKG_ORD = value;
			}
		}
		/// <summary>
		/// Starts false; as with the decimals, an unset value and an explicit false look the same.
		/// </summary>
		private bool _BACK_FLUSH=false;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "BACK_FLUSH")]
		public bool BACK_FLUSH
		{
			get
			{
				return _BACK_FLUSH;
			}
			set
			{
				_BACK_FLUSH = value;
			}
		}
		/// <summary>
		/// DateTime is a value type and cannot be null, so DateTime.MinValue marks a date not yet
		/// set. Code that checks for an unset date must compare against MinValue, not null.
		/// </summary>
		private System.DateTime _ZADD_DATE=System.DateTime.MinValue;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZADD_DATE")]
		public System.DateTime ZADD_DATE
		{
			get
			{
				return _ZADD_DATE;
			}
			set
			{
				_ZADD_DATE = value;
			}
		}
		private string _ZADD_USER="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZADD_USER")]
		public string ZADD_USER
		{
			get
			{
				return _ZADD_USER;
			}
			set
			{
				_ZADD_USER = value;
			}
		}
		/// <summary>
		/// Follows the same MinValue convention as ZADD_DATE.
		/// </summary>
		private System.DateTime _ZCHG_DATE=System.DateTime.MinValue;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZCHG_DATE")]
		public System.DateTime ZCHG_DATE
		{
			get
			{
				return _ZCHG_DATE;
			}
			set
			{
				_ZCHG_DATE = value;
			}
		}
		private string _ZCHG_USER="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZCHG_USER")]
		public string ZCHG_USER
		{
			get
			{
				return _ZCHG_USER;
			}
			set
			{
				_ZCHG_USER = value;
			}
		}
		/// <summary>
		/// The six ZSECURITY_CODE columns are independent strings with the same empty default, and
		/// nothing in this class links them to ZSECURITY_RIGHT.
		/// </summary>
		private string _ZSECURITY_CODE1="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE1")]
		public string ZSECURITY_CODE1
		{
			get
			{
				return _ZSECURITY_CODE1;
			}
			set
			{
				_ZSECURITY_CODE1 = value;
			}
		}
		private string _ZSECURITY_CODE2="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE2")]
		public string ZSECURITY_CODE2
		{
			get
			{
				return _ZSECURITY_CODE2;
			}
			set
			{
				_ZSECURITY_CODE2 = value;
			}
		}
		private string _ZSECURITY_CODE3="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE3")]
		public string ZSECURITY_CODE3
		{
			get
			{
				return _ZSECURITY_CODE3;
			}
			set
			{
				_ZSECURITY_CODE3 = value;
			}
		}
		private string _ZSECURITY_CODE4="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE4")]
		public string ZSECURITY_CODE4
		{
			get
			{
				return _ZSECURITY_CODE4;
			}
			set
			{
				_ZSECURITY_CODE4 = value;
			}
		}
		private string _ZSECURITY_CODE5="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE5")]
		public string ZSECURITY_CODE5
		{
			get
			{
				return _ZSECURITY_CODE5;
			}
			set
			{
				_ZSECURITY_CODE5 = value;
			}
		}
		private string _ZSECURITY_CODE6="";
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_CODE6")]
		public string ZSECURITY_CODE6
		{
			get
			{
				return _ZSECURITY_CODE6;
			}
			set
			{
				_ZSECURITY_CODE6 = value;
			}
		}
		/// <summary>
		/// An int that starts at 0, like the decimal columns.
		/// </summary>
		private int _ZSECURITY_RIGHT=0;
		[AttributeMapping(TableName = "CATRTBM", ColumnName = "ZSECURITY_RIGHT")]
		public int ZSECURITY_RIGHT
		{
			get
			{
				return _ZSECURITY_RIGHT;
			}
			set
			{
				_ZSECURITY_RIGHT = value;
			}
		}

		/// <summary>
		/// The body is empty because every field initializer has already run by the time it is
		/// reached, so a new instance holds the defaults above. The constructor takes no arguments,
		/// so generic creation such as Activator.CreateInstance or a new() constraint can build
		/// this type.
		/// </summary>
		public CATRTBMEntity()
		{

		}
	}
}
