/*
 * Holds one CATRTBM row for the UID02155A page as an entity, together with the status, security
 * and audit values that travel with it. Properties marked with AttributeMapping carry column
 * values, while the unmapped ones carry activity and status codes, security codes and add/change
 * stamps. The model fills Exceptions with LogisticException objects. The UI action checks that
 * list after every model call and then hands it to the view. PK_DATA is derived from CAT_CODE each
 * time it is read.
 */
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Entity exchanged between UID02155AUI, its model and its view; the view keeps whichever
	/// instance the UI last accepted.
	/// </summary>
	public class UID02155AE:Dot.StreamObject.EntityObject
	{
		/// <summary>
		/// String backing fields start as "", so getters return an empty string rather than null
		/// unless a caller assigns null.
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
		/// Numeric columns start at 0 until the model fills them.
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
		/// Starts false, so a new entity reads as not set for this column.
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
		/// A public field, not a property: the UI reads Count == 0 as success, commits on it, and
		/// then passes this same list reference to the view.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();
		private string _DATA_ATVT_CODE="";
		public string DATA_ATVT_CODE
		{
			get
			{
				return _DATA_ATVT_CODE;
			}
			set
			{
				_DATA_ATVT_CODE = value;
			}
		}
		/// <summary>
		/// Starts as "Unproven"; OnRetrieve in the UI only hands the retrieved entity to the view
		/// when the model has changed this to "Verified".
		/// </summary>
		private string _DATA_STATUS_CODE= "Unproven";
		public string DATA_STATUS_CODE
		{
			get
			{
				return _DATA_STATUS_CODE;
			}
			set
			{
				_DATA_STATUS_CODE = value;
			}
		}
		private string _ATVT_CODE="";
		public string ATVT_CODE
		{
			get
			{
				return _ATVT_CODE;
			}
			set
			{
				_ATVT_CODE = value;
			}
		}
		private string _P_DATA="";
		public string P_DATA
		{
			get
			{
				return _P_DATA;
			}
			set
			{
				_P_DATA = value;
			}
		}
		/// <summary>
		/// Each entity gets its own Wxf instance, so entities never share it unless a caller
		/// assigns one.
		/// </summary>
		private Dot.StreamObject.Wxf _Wxf = new Wxf();
		public Dot.StreamObject.Wxf Wxf
		{
			get
			{
				return _Wxf;
			}
			set
			{
				_Wxf = value;
			}
		}

		/// <summary>
		/// Computed on every read with no backing field: the text "CAT_CODE=" plus the current
		/// CAT_CODE is passed to ZZGeneral.Base64Encoder, so CAT_CODE "A1" yields the encoding of
		/// "CAT_CODE=A1". The "name=value" shape matches what the UI's PICKUP branch splits at '='
		/// before reading "CAT_CODE".
		/// </summary>
		public string PK_DATA
		{
			get
			{
				return ZZGeneral.Base64Encoder("CAT_CODE=" + this.CAT_CODE);
			}
		}
		private string _USECURITY_CODE1="";
		public string USECURITY_CODE1
		{
			get
			{
				return _USECURITY_CODE1;
			}
			set
			{
				_USECURITY_CODE1 = value;
			}
		}
		private string _USECURITY_CODE2="";
		public string USECURITY_CODE2
		{
			get
			{
				return _USECURITY_CODE2;
			}
			set
			{
				_USECURITY_CODE2 = value;
			}
		}
		private string _USECURITY_CODE3="";
		public string USECURITY_CODE3
		{
			get
			{
				return _USECURITY_CODE3;
			}
			set
			{
				_USECURITY_CODE3 = value;
			}
		}
		private string _USECURITY_CODE4="";
		public string USECURITY_CODE4
		{
			get
			{
				return _USECURITY_CODE4;
			}
			set
			{
				_USECURITY_CODE4 = value;
			}
		}
		private string _USECURITY_CODE5="";
		public string USECURITY_CODE5
		{
			get
			{
				return _USECURITY_CODE5;
			}
			set
			{
				_USECURITY_CODE5 = value;
			}
		}
		private string _USECURITY_CODE6="";
		public string USECURITY_CODE6
		{
			get
			{
				return _USECURITY_CODE6;
			}
			set
			{
				_USECURITY_CODE6 = value;
			}
		}
		/// <summary>
		/// Unlike the string security codes, which start empty, this one starts at 50.
		/// </summary>
		private int _USECURITY_RIGHT=50;
		public int USECURITY_RIGHT
		{
			get
			{
				return _USECURITY_RIGHT;
			}
			set
			{
				_USECURITY_RIGHT = value;
			}
		}
		/// <summary>
		/// Add and change stamps are held as plain strings, not DateTime values, and stay "" until
		/// set.
		/// </summary>
		private string _UZADD_DATE="";
		public string UZADD_DATE
		{
			get
			{
				return _UZADD_DATE;
			}
			set
			{
				_UZADD_DATE = value;
			}
		}
		private string _UZADD_USER="";
		public string UZADD_USER
		{
			get
			{
				return _UZADD_USER;
			}
			set
			{
				_UZADD_USER = value;
			}
		}
		private string _UZCHG_DATE="";
		public string UZCHG_DATE
		{
			get
			{
				return _UZCHG_DATE;
			}
			set
			{
				_UZCHG_DATE = value;
			}
		}
		private string _UZCHG_USER="";
		public string UZCHG_USER
		{
			get
			{
				return _UZCHG_USER;
			}
			set
			{
				_UZCHG_USER = value;
			}
		}

		/// <summary>
		/// Empty constructor: every default comes from the field initialisers above.
		/// </summary>
		public UID02155AE()
		{

		}
	}
}
