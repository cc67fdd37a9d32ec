/*
 * Drives one record screen with a searchable, paged list. OnInit reads the request's status store,
 * builds the panels, the lookup options and the form fields, then sets up the list panel and the
 * window. setValue and getValue copy values between the form controls and the entity in opposite
 * directions. Render builds the toolbar, writes the view status and stage back to the status
 * store, filters the list by the lookup text, and renders the window. OnInit has to run first,
 * because it creates the StreamContext that the toolbar, list panel and window receive in Render,
 * and it names the controls that setValue and getValue read.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.IO;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;
using Dot.StreamObject;

namespace Ixlelin.UserPanel
{
	public class UID02155AV
	{
    	 /// <summary>
    	 /// Used as the source tag for the ZZTrace calls in OnInit and Render.
    	 /// </summary>
    	 private const string ZFILE_NAME = "UID02155AV";
		 /// <summary>
		 /// Passed to the list panel as ZZMUKI_EDITION in OnInit.
		 /// </summary>
		 private const string IXLELIN_EDITION = "MIN";

    //*****************  Declaration Section **************************
    private XForm oXForm = null;
    /// <summary>
    /// Null until OnInit creates it from DbName. The same instance is then given to the converter,
    /// permissions, tabs, window, settings, lookup, options, dependencies, custom fields, toolbar
    /// and buttons.
    /// </summary>
    private StreamContext Trans = null;
    /// <summary>
    /// OnInit replaces this with the panels built by dbTab. Render writes view_status and stage
    /// into it and reads XCAT_CODE from the UID02104A panel to filter the list.
    /// </summary>
    private WebPanels objWebPanels = new  WebPanels();
	private XEventArgs objXEventArgs = new  XEventArgs();
	/// <summary>
	/// Decides in OnInit whether the security and audit captions are added to the form.
	/// </summary>
	private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
	/// <summary>
	/// Public so callers can add entries before Render, which hands the list to the window.
	/// </summary>
	public    List<Dot.StreamObject.LogisticException> Exceptions = new List<LogisticException>();
	/// <summary>
	/// Status store that OnInit loads from the HttpContext and reads event and view codes from.
	/// Render writes the view status and stage back into it and passes it to the window.
	/// </summary>
	private XStatus _STATUS_DATA = new XStatus();
	/// <summary>
	/// Its Text is the search value. Render applies a search filter only when this Text and the
	/// option Text are both non-empty.
	/// </summary>
	private WebLookup _WebLookup = new WebLookup();
	/// <summary>
	/// Holds the searchable columns added in OnInit. Its Text names the chosen column, a ';' column
	/// list, or ZZLOOKUP_ANY_COLUMN.
	/// </summary>
	private WebOption _WebOption = new WebOption();
	private Window oWindow = new Window();
	private WebBTNS objWebBTNS = new WebBTNS();
	private WebCellsPanel _WebCellsPanel = new WebCellsPanel();
	/// <summary>
	/// The security captions 1 to 6 are filled by getValue. OnInit adds them to the form only when
	/// the SECURITY_CODE access right is granted.
	/// </summary>
	private WebCaption objCATRTBM_USECURITY_CODE1 = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_CODE2 = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_CODE3 = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_CODE4 = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_CODE5 = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_CODE6 = new WebCaption();
	private WebCaption objCATRTBM_UZADD_DATE = new WebCaption();
	private WebCaption objCATRTBM_UZADD_USER = new WebCaption();
	private WebCaption objCATRTBM_UZCHG_DATE = new WebCaption();
	private WebCaption objCATRTBM_UZCHG_USER = new WebCaption();
	private WebCaption objCATRTBM_USECURITY_RIGHT = new WebCaption();
	private WebCaption objCATRTBM_USTAGE_CODE = new WebCaption();
	/// <summary>
	/// Hidden field that OnInit adds with status HIDDEN.
	/// </summary>
	private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
	 /// <summary>
	 /// Custom-field controls that OnInit creates from the ZZCDF rows.
	 /// </summary>
	 private  List<AComponent> _CDFComponents = new  List<AComponent>();
	/// <summary>
	/// Added to the form in every OnInit call, outside the permission check, with the fixed text
	/// UID02155A.
	/// </summary>
	private WebCaption objCATRTBM_XUID_CODE = new WebCaption();
		
		//******************  Constructor Section *****************************
		 public UID02155AV()
		{
        }

//******************  Method Section ******************************
	 public void setValue() 
	{
			// The typed category code is taken first. It can then be replaced by the request
			// parameter, as the next lines show.
			_UID02155AEntity.CAT_CODE = _Convert.ToString(objCATRTBM_CAT_CODE.Text);
			// Only when the IsPostBack status is empty can a non-empty lnk_CATRTBM_CAT_CODE
			// replace the typed code. Example: with IsPostBack "" and lnk_CATRTBM_CAT_CODE=A1,
			// CAT_CODE becomes "A1"; with IsPostBack set, the text box value stays.
			if (_STATUS_DATA["IsPostBack"] == "" ) {
				if (ZZGeneral.XRequest("lnk_CATRTBM_CAT_CODE") != "") {
					_UID02155AEntity.CAT_CODE = ZZGeneral.XRequest("lnk_CATRTBM_CAT_CODE");
				}
			}			_UID02155AEntity.CAT_NAME01 = _Convert.ToString(objCATRTBM_CAT_NAME01.Text);
			_UID02155AEntity.CLASS_CODE = _Convert.ToString(objCATRTBM_CLASS_CODE.Text);
			_UID02155AEntity.MBC_CODE = _Convert.ToString(objCATRTBM_MBC_CODE.Text);
			_UID02155AEntity.UOM_CODE = _Convert.ToString(objCATRTBM_UOM_CODE.Text);
			_UID02155AEntity.UOM_ENG = _Convert.ToString(objCATRTBM_UOM_ENG.Text);
			// The four float boxes are converted with ToDecimal and the check box with ToBoolean.
			// Each conversion matches the control type declared at the end of the class.
			_UID02155AEntity.LEAD_TM = _Convert.ToDecimal(objCATRTBM_LEAD_TM.Text);
			_UID02155AEntity.MIN_ORD = _Convert.ToDecimal(objCATRTBM_MIN_ORD.Text);
			_UID02155AEntity.MIN_STK = _Convert.ToDecimal(objCATRTBM_MIN_STK.Text);
			_UID02155AEntity.PKG_ORD = _Convert.ToDecimal(objCATRTBM_PKG_ORD.Text);
			_UID02155AEntity.BACK_FLUSH = _Convert.ToBoolean(objCATRTBM_BACK_FLUSH.Text);
	}
	 /// <summary>
	 /// Reverse of setValue: it puts the entity's values into the controls so the next Render shows
	 /// them.
	 /// </summary>
	 public void getValue() 
	{
		objCATRTBM_CAT_CODE.Text = _Convert.ToString(_UID02155AEntity.CAT_CODE);
		objCATRTBM_CAT_NAME01.Text = _Convert.ToString(_UID02155AEntity.CAT_NAME01);
		objCATRTBM_CLASS_CODE.Text = _Convert.ToString(_UID02155AEntity.CLASS_CODE);
		objCATRTBM_MBC_CODE.Text = _Convert.ToString(_UID02155AEntity.MBC_CODE);
		objCATRTBM_UOM_CODE.Text = _Convert.ToString(_UID02155AEntity.UOM_CODE);
		objCATRTBM_UOM_ENG.Text = _Convert.ToString(_UID02155AEntity.UOM_ENG);
		objCATRTBM_LEAD_TM.Text = _Convert.ToString(_UID02155AEntity.LEAD_TM);
		objCATRTBM_MIN_ORD.Text = _Convert.ToString(_UID02155AEntity.MIN_ORD);
		objCATRTBM_MIN_STK.Text = _Convert.ToString(_UID02155AEntity.MIN_STK);
		objCATRTBM_PKG_ORD.Text = _Convert.ToString(_UID02155AEntity.PKG_ORD);
		objCATRTBM_BACK_FLUSH.Text = _Convert.ToString(_UID02155AEntity.BACK_FLUSH);

		// The security and audit captions get the entity's values directly, without going through
		// _Convert.
		objCATRTBM_USECURITY_CODE1.Text = _UID02155AEntity.USECURITY_CODE1;
		objCATRTBM_USECURITY_CODE2.Text = _UID02155AEntity.USECURITY_CODE2;
		objCATRTBM_USECURITY_CODE3.Text = _UID02155AEntity.USECURITY_CODE3;
		objCATRTBM_USECURITY_CODE4.Text = _UID02155AEntity.USECURITY_CODE4;
		objCATRTBM_USECURITY_CODE5.Text = _UID02155AEntity.USECURITY_CODE5;
		objCATRTBM_USECURITY_CODE6.Text = _UID02155AEntity.USECURITY_CODE6;
		objCATRTBM_USECURITY_RIGHT.Text = _UID02155AEntity.USECURITY_RIGHT.ToString();
		objCATRTBM_UZADD_DATE.Text = _UID02155AEntity.UZADD_DATE;
		objCATRTBM_UZADD_USER.Text = _UID02155AEntity.UZADD_USER;
		objCATRTBM_UZCHG_DATE.Text = _UID02155AEntity.UZCHG_DATE;
		objCATRTBM_UZCHG_USER.Text = _UID02155AEntity.UZCHG_USER;
	}
    /// <summary>
    /// Order matters here: status and DbName first, then Trans, then captions, panels, lookup, form
    /// fields, list panel, and the window's own OnInit last.
    /// </summary>
    public void OnInit(HttpContext objHttpContext)
    {
        #region Event Options VIEW,TOOL,ADDNEW,MODIFY,QUICK,SCROLL
		// UID_CODE is the key for captions, tabs, options, dependencies, custom fields and
		// permissions below.
		UID_CODE = "UID02155A";
		DbName = ZZGeneral.DbName();
		_STATUS_DATA.OnInit(objHttpContext);
		// Stores the form and query codes in the status store so the later code that reads the
		// status can find them.
		_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
		_STATUS_DATA["ZZUSQL_CODE"] = "QID02155A";

		// Event and view codes from the status store; Render writes the view status and stage
		// back.
		ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
		ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
		LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
		ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
		ZZEventStage = _STATUS_DATA["ZZEventStage"];
		ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
		ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
		ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
		// Trans depends on DbName, so it has to come after the assignment above.
		Trans = new StreamContext(DbName);
		ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);
		XLiveManagement lm = XLiveManagement.getInstance();
		lm.DbName = DbName;
		// The logon ID comes from the live block named in the status store. The permission check
		// later uses this ID.
		ZZLOGON_ID = lm[ZZLiveBlock].getValue("LOGON_ID");
		// The language comes from the status store if present; otherwise the live block's
		// LOGON_LANG is used.
		if (LOGON_LANG == "")
		{
			LOGON_LANG = lm[ZZLiveBlock].getValue("LOGON_LANG");
		}
		// The converter needs the live block and Trans before setValue or getValue use it.
		_Convert.ZZLiveBlock = ZZLiveBlock;
		_Convert.Trans = Trans;
		// Replaces the field-initialized captions; DbName must be set before LoadCaption runs.
		_Captions = new ZZCaptions();
		_Captions.DbName = DbName;
		_DocsPermission.Trans = Trans;


		// dbTab builds the panels for this UID, and they replace the ones created at construction.
		dbTab tabs = new dbTab();
		tabs.UID_CODE = UID_CODE;
		tabs.Trans = Trans;
		tabs.Create();
		objWebPanels = tabs.Panels;
		#endregion
		oWindow.AddPanels(objWebPanels);
		oWindow.Trans = Trans;
		oWindow.ZZLiveBlock = ZZLiveBlock;
		oWindow.LOGON_LANG = LOGON_LANG;

		// Settings read through the shared Trans.
		ZZSetting Setting = new ZZSetting();
		Setting.Trans = Trans;
		_Captions.LoadCaption();
		_WebOption.Name = "Txt_Quick_Field";
		_WebOption.STATUS_CODE = "VIEW";
		_WebOption.VIEW_STATUS_CODE = "VIEW";
		// ZZLOOKUP_ANY_COLUMN is read with "YES" as its default. When true, the any-column option
		// is added before the per-column options.
		bool ZZLOOKUP_ANY_COLUMN = Setting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
		if (ZZLOOKUP_ANY_COLUMN)
		{
			_WebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE , "lbl_ZZLOOKUP_ANY_COLUMN"));
			_WebOption.STATUS_CODE = "HIDDEN";
			_WebOption.VIEW_STAGEU_CODE = "HIDDEN";
		}
					  // These option keys match the column names that Render joins for the
					  // any-column search.
					  _WebOption.Add("CATRTBM.CAT_CODE", _Captions.Caption(UID_CODE , "lbl_CAT_CODE"));
						_WebOption.Add("CATRTBM.CAT_NAME01", _Captions.Caption(UID_CODE , "lbl_CAT_NAME01"));
						_WebOption.Add("CATRTBM.CLASS_CODE", _Captions.Caption(UID_CODE , "lbl_CLASS_CODE"));
						_WebOption.Add("CATRTBM.MBC_CODE", _Captions.Caption(UID_CODE , "lbl_MBC_CODE"));
						_WebOption.Add("CATRTBM.UOM_CODE", _Captions.Caption(UID_CODE , "lbl_UOM_CODE"));
						_WebOption.Add("CATRTBM.UOM_ENG", _Captions.Caption(UID_CODE , "lbl_UOM_ENG"));
		// The lookup carries the option object, so the window gets both the search text and the
		// column choice.
		_WebLookup.UGET_CODE = "QDD02155A";
		_WebLookup.Trans = Trans;
		_WebLookup.DbName = DbName;
		_WebLookup.XWebOption = _WebOption;
		oWindow.AddLookUp(_WebLookup);

		// The option, dependency and custom-field helpers are only configured here. Each is
		// processed later, at its point of use.
		XOption objXOption = new XOption();
		objXOption.UID_CODE = UID_CODE;
		objXOption.Trans = Trans;

		XDepend objXDepend = new XDepend();
		objXDepend.UID_CODE = UID_CODE;
		objXDepend.Trans = Trans;

		ZZCDF objZZCDF = new ZZCDF();
		objZZCDF.UID_CODE = UID_CODE;
		objZZCDF.Trans = Trans;

		#region XForm Control
		// Each fixed field gets a name, length, decimals, status, compulsory flag, caption, span,
		// Index and layout flags before AddObject.
		oXForm = new XForm();
		oXForm.UID_CODE = UID_CODE;
		oXForm.DbName = DbName;
		// Fields of CATRTBM
		objCATRTBM_CAT_CODE.Name = "Txt_CATRTBM_CAT_CODE";
		objCATRTBM_CAT_CODE.OnBlurEvents = "";
		objCATRTBM_CAT_CODE.Length = 8;
		objCATRTBM_CAT_CODE.Height = 0;
		objCATRTBM_CAT_CODE.Decimal_Point = 0;
		// The code and name fields have an empty STATUS_CODE, while the others use ADDNEW,UPDATE.
		// Only the code field is compulsory.
		objCATRTBM_CAT_CODE.STATUS_CODE = "";
		objCATRTBM_CAT_CODE.Compulsory = true;
		objCATRTBM_CAT_CODE.Caption = _Captions.Caption(UID_CODE , "lbl_CAT_CODE");
		objCATRTBM_CAT_CODE.COLSPAN = 1;
		objCATRTBM_CAT_CODE.ROWSPAN = 1;
		// Index values rise by field: 102000 for the code up to 117000 for the check box.
		objCATRTBM_CAT_CODE.Index = 102000;
		objCATRTBM_CAT_CODE.NEW_LINE = true;
		objCATRTBM_CAT_CODE.NEW_CELL = true;
		objCATRTBM_CAT_CODE.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_CAT_CODE);
		objCATRTBM_CAT_NAME01.Name = "Txt_CATRTBM_CAT_NAME01";
		objCATRTBM_CAT_NAME01.OnBlurEvents = "";
		objCATRTBM_CAT_NAME01.Length = 40;
		objCATRTBM_CAT_NAME01.Height = 0;
		objCATRTBM_CAT_NAME01.Decimal_Point = 0;
		objCATRTBM_CAT_NAME01.STATUS_CODE = "";
		objCATRTBM_CAT_NAME01.Compulsory = false;
		objCATRTBM_CAT_NAME01.Caption = _Captions.Caption(UID_CODE , "lbl_CAT_NAME01");
		objCATRTBM_CAT_NAME01.COLSPAN = 4;
		objCATRTBM_CAT_NAME01.ROWSPAN = 1;
		objCATRTBM_CAT_NAME01.Index = 103000;
		objCATRTBM_CAT_NAME01.NEW_LINE = true;
		objCATRTBM_CAT_NAME01.NEW_CELL = true;
		objCATRTBM_CAT_NAME01.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_CAT_NAME01);
		objCATRTBM_CLASS_CODE.Name = "Txt_CATRTBM_CLASS_CODE";
		objCATRTBM_CLASS_CODE.OnBlurEvents = "";
		objCATRTBM_CLASS_CODE.Length = 8;
		objCATRTBM_CLASS_CODE.Height = 0;
		objCATRTBM_CLASS_CODE.Decimal_Point = 0;
		objCATRTBM_CLASS_CODE.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_CLASS_CODE.Compulsory = false;
		objCATRTBM_CLASS_CODE.Caption = _Captions.Caption(UID_CODE , "lbl_CLASS_CODE");
		objCATRTBM_CLASS_CODE.COLSPAN = 1;
		objCATRTBM_CLASS_CODE.ROWSPAN = 1;
		objCATRTBM_CLASS_CODE.Index = 107000;
		objCATRTBM_CLASS_CODE.NEW_LINE = true;
		objCATRTBM_CLASS_CODE.NEW_CELL = true;
		objCATRTBM_CLASS_CODE.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_CLASS_CODE);
		// Attaches a lookup browser for class codes. The OnBlurEvents assignment below replaces
		// the empty value set a few lines earlier.
		objCATRTBM_CLASS_CODE.Browser = objCATRTBM_CLASS_CODEBrw;
		objCATRTBM_CLASS_CODEBrw.UGET_CODE = "CLASS_CODE";
		objCATRTBM_CLASS_CODEBrw.Data_Viewer = "";
		objCATRTBM_CLASS_CODEBrw.ACTIVE_FIELD = "CLASSTM.CLASS_CODE";
		objCATRTBM_CLASS_CODE.OnBlurEvents = "RefreshData('CLASS_CODE','XREF','Txt_CATRTBM_CLASS_CODE');";
		objCATRTBM_CLASS_CODE.UGET_CODE = "CLASS_CODE";
		objCATRTBM_MBC_CODE.Name = "Txt_CATRTBM_MBC_CODE";
		objCATRTBM_MBC_CODE.OnBlurEvents = "";
		objCATRTBM_MBC_CODE.Length = 8;
		objCATRTBM_MBC_CODE.Height = 0;
		objCATRTBM_MBC_CODE.Decimal_Point = 0;
		objCATRTBM_MBC_CODE.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_MBC_CODE.Compulsory = false;
		objCATRTBM_MBC_CODE.Caption = _Captions.Caption(UID_CODE , "lbl_MBC_CODE");
		objCATRTBM_MBC_CODE.COLSPAN = 1;
		objCATRTBM_MBC_CODE.ROWSPAN = 1;
		objCATRTBM_MBC_CODE.Index = 108000;
		objCATRTBM_MBC_CODE.NEW_LINE = false;
		objCATRTBM_MBC_CODE.NEW_CELL = true;
		objCATRTBM_MBC_CODE.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_MBC_CODE);
		// OPT_CODE must be set before Process. The processed option list then feeds the MBC_CODE
		// option control.
		objXOption.OPT_CODE = "OPT_MBC_CLASS";
		objXOption.Process();
		objCATRTBM_MBC_CODE.Option = objXOption.Option;

		objCATRTBM_UOM_CODE.Name = "Txt_CATRTBM_UOM_CODE";
		objCATRTBM_UOM_CODE.OnBlurEvents = "";
		objCATRTBM_UOM_CODE.Length = 4;
		objCATRTBM_UOM_CODE.Height = 0;
		objCATRTBM_UOM_CODE.Decimal_Point = 0;
		objCATRTBM_UOM_CODE.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_UOM_CODE.Compulsory = false;
		objCATRTBM_UOM_CODE.Caption = _Captions.Caption(UID_CODE , "lbl_UOM_CODE");
		objCATRTBM_UOM_CODE.COLSPAN = 1;
		objCATRTBM_UOM_CODE.ROWSPAN = 1;
		objCATRTBM_UOM_CODE.Index = 109000;
		objCATRTBM_UOM_CODE.NEW_LINE = true;
		objCATRTBM_UOM_CODE.NEW_CELL = true;
		objCATRTBM_UOM_CODE.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_UOM_CODE);
		// Unit lookup browser; blur triggers RefreshData for this field's own name.
		objCATRTBM_UOM_CODE.Browser = objCATRTBM_UOM_CODEBrw;
		objCATRTBM_UOM_CODEBrw.UGET_CODE = "UOM_CODE";
		objCATRTBM_UOM_CODEBrw.Data_Viewer = "";
		objCATRTBM_UOM_CODEBrw.ACTIVE_FIELD = "UOMTBLM.UOM_CODE";
		objCATRTBM_UOM_CODE.OnBlurEvents = "RefreshData('UOM_CODE','XREF','Txt_CATRTBM_UOM_CODE');";
		objCATRTBM_UOM_CODE.UGET_CODE = "UOM_CODE";
		objCATRTBM_UOM_ENG.Name = "Txt_CATRTBM_UOM_ENG";
		objCATRTBM_UOM_ENG.OnBlurEvents = "";
		objCATRTBM_UOM_ENG.Length = 4;
		objCATRTBM_UOM_ENG.Height = 0;
		objCATRTBM_UOM_ENG.Decimal_Point = 0;
		objCATRTBM_UOM_ENG.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_UOM_ENG.Compulsory = false;
		objCATRTBM_UOM_ENG.Caption = _Captions.Caption(UID_CODE , "lbl_UOM_ENG");
		objCATRTBM_UOM_ENG.COLSPAN = 1;
		objCATRTBM_UOM_ENG.ROWSPAN = 1;
		objCATRTBM_UOM_ENG.Index = 110000;
		objCATRTBM_UOM_ENG.NEW_LINE = false;
		objCATRTBM_UOM_ENG.NEW_CELL = true;
		objCATRTBM_UOM_ENG.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_UOM_ENG);
		// Uses the same UGET_CODE and ACTIVE_FIELD as UOM_CODE, but its own browser and its own
		// name in RefreshData.
		objCATRTBM_UOM_ENG.Browser = objCATRTBM_UOM_ENGBrw;
		objCATRTBM_UOM_ENGBrw.UGET_CODE = "UOM_CODE";
		objCATRTBM_UOM_ENGBrw.Data_Viewer = "";
		objCATRTBM_UOM_ENGBrw.ACTIVE_FIELD = "UOMTBLM.UOM_CODE";
		objCATRTBM_UOM_ENG.OnBlurEvents = "RefreshData('UOM_CODE','XREF','Txt_CATRTBM_UOM_ENG');";
		objCATRTBM_UOM_ENG.UGET_CODE = "UOM_CODE";
		// Numeric fields have Length 15 and Decimal_Point 0.
		objCATRTBM_LEAD_TM.Name = "Txt_CATRTBM_LEAD_TM";
		objCATRTBM_LEAD_TM.OnBlurEvents = "";
		objCATRTBM_LEAD_TM.Length = 15;
		objCATRTBM_LEAD_TM.Height = 0;
		objCATRTBM_LEAD_TM.Decimal_Point = 0;
		objCATRTBM_LEAD_TM.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_LEAD_TM.Compulsory = false;
		objCATRTBM_LEAD_TM.Caption = _Captions.Caption(UID_CODE , "lbl_LEAD_TM");
		objCATRTBM_LEAD_TM.COLSPAN = 1;
		objCATRTBM_LEAD_TM.ROWSPAN = 1;
		objCATRTBM_LEAD_TM.Index = 111000;
		objCATRTBM_LEAD_TM.NEW_LINE = true;
		objCATRTBM_LEAD_TM.NEW_CELL = true;
		objCATRTBM_LEAD_TM.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_LEAD_TM);
		objCATRTBM_MIN_ORD.Name = "Txt_CATRTBM_MIN_ORD";
		objCATRTBM_MIN_ORD.OnBlurEvents = "";
		objCATRTBM_MIN_ORD.Length = 15;
		objCATRTBM_MIN_ORD.Height = 0;
		objCATRTBM_MIN_ORD.Decimal_Point = 0;
		objCATRTBM_MIN_ORD.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_MIN_ORD.Compulsory = false;
		objCATRTBM_MIN_ORD.Caption = _Captions.Caption(UID_CODE , "lbl_MIN_ORD");
		objCATRTBM_MIN_ORD.COLSPAN = 1;
		objCATRTBM_MIN_ORD.ROWSPAN = 1;
		objCATRTBM_MIN_ORD.Index = 113000;
		objCATRTBM_MIN_ORD.NEW_LINE = false;
		objCATRTBM_MIN_ORD.NEW_CELL = true;
		objCATRTBM_MIN_ORD.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_MIN_ORD);
		objCATRTBM_MIN_STK.Name = "Txt_CATRTBM_MIN_STK";
		objCATRTBM_MIN_STK.OnBlurEvents = "";
		objCATRTBM_MIN_STK.Length = 15;
		objCATRTBM_MIN_STK.Height = 0;
		objCATRTBM_MIN_STK.Decimal_Point = 0;
		objCATRTBM_MIN_STK.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_MIN_STK.Compulsory = false;
		objCATRTBM_MIN_STK.Caption = _Captions.Caption(UID_CODE , "lbl_MIN_STK");
		objCATRTBM_MIN_STK.COLSPAN = 1;
		objCATRTBM_MIN_STK.ROWSPAN = 1;
		objCATRTBM_MIN_STK.Index = 114000;
		objCATRTBM_MIN_STK.NEW_LINE = false;
		objCATRTBM_MIN_STK.NEW_CELL = true;
		objCATRTBM_MIN_STK.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_MIN_STK);
		objCATRTBM_PKG_ORD.Name = "Txt_CATRTBM_PKG_ORD";
		objCATRTBM_PKG_ORD.OnBlurEvents = "";
		objCATRTBM_PKG_ORD.Length = 15;
		objCATRTBM_PKG_ORD.Height = 0;
		objCATRTBM_PKG_ORD.Decimal_Point = 0;
		objCATRTBM_PKG_ORD.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_PKG_ORD.Compulsory = false;
		objCATRTBM_PKG_ORD.Caption = _Captions.Caption(UID_CODE , "lbl_PKG_ORD");
		objCATRTBM_PKG_ORD.COLSPAN = 1;
		objCATRTBM_PKG_ORD.ROWSPAN = 1;
		objCATRTBM_PKG_ORD.Index = 115000;
		objCATRTBM_PKG_ORD.NEW_LINE = true;
		objCATRTBM_PKG_ORD.NEW_CELL = true;
		objCATRTBM_PKG_ORD.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_PKG_ORD);
		objCATRTBM_BACK_FLUSH.Name = "Txt_CATRTBM_BACK_FLUSH";
		objCATRTBM_BACK_FLUSH.OnBlurEvents = "";
		// The check box has Length 0.
		objCATRTBM_BACK_FLUSH.Length = 0;
		objCATRTBM_BACK_FLUSH.Height = 0;
		objCATRTBM_BACK_FLUSH.Decimal_Point = 0;
		objCATRTBM_BACK_FLUSH.STATUS_CODE = "ADDNEW,UPDATE";
		objCATRTBM_BACK_FLUSH.Compulsory = false;
		objCATRTBM_BACK_FLUSH.Caption = _Captions.Caption(UID_CODE , "lbl_BACK_FLUSH");
		objCATRTBM_BACK_FLUSH.COLSPAN = 1;
		objCATRTBM_BACK_FLUSH.ROWSPAN = 1;
		objCATRTBM_BACK_FLUSH.Index = 117000;
		objCATRTBM_BACK_FLUSH.NEW_LINE = false;
		objCATRTBM_BACK_FLUSH.NEW_CELL = true;
		objCATRTBM_BACK_FLUSH.LINE_REVEAL = false;
		oXForm.AddObject(objCATRTBM_BACK_FLUSH);
		// Each custom-field row becomes a control by CDF_TP_CODE: D gives a date box, L a check
		// box, N a float box, and any other code a text box. Example: CDF_CODE X1 with type N
		// gives a WebFloatBox named Txt_CDF_X1.
		objZZCDF.Process();
		foreach(VContexts objVContext in objZZCDF.ZZCDFS)
		{
			 AComponent objAComponent;
			if (objVContext.getValue("CDF_TP_CODE") == "D")
			{ //DateTime
				objAComponent = new WebDateBox();
			}
			else if (objVContext.getValue("CDF_TP_CODE") == "L")
			{ //Boolean
				objAComponent = new WebCheckBox();
			}
			else if (objVContext.getValue("CDF_TP_CODE") == "N")
			{ //Numeric
				objAComponent = new WebFloatBox();
			}
			else
			{
				objAComponent = new WebTextBox();
			}
			objAComponent.Name = "Txt_CDF_" + objVContext.getValue("CDF_CODE");
			// Length, decimals, status and Index come from the row. Height is fixed at 1.
			objAComponent.Length = objVContext.getInteger("CDF_LENGTH");
			objAComponent.Height = 1;
			objAComponent.Decimal_Point = objVContext.getInteger("DECIMAL_POINT");
			objAComponent.STATUS_CODE = objVContext.getValue("STATUS_CODE");
			// A field is compulsory when its column is not nullable.
			objAComponent.Compulsory = ! objVContext.getBoolean("COLUMN_NULLABLE");
			// A non-empty LABEL_ID gives a translated caption; otherwise CDF_NAME01 is used as is.
			if (objVContext.getValue("LABEL_ID") != "")
			{
				objAComponent.Caption = _Captions.Caption(UID_CODE , objVContext.getValue("LABEL_ID"));
			}
			else
			{
				objAComponent.Caption = objVContext.getValue("CDF_NAME01");
			}
			objAComponent.COLSPAN = 1;
			objAComponent.ROWSPAN = 1;
			objAComponent.Index = objVContext.getInteger("ORDINAL");
			objAComponent.NEW_LINE = true;
			objAComponent.NEW_CELL = true;
			objAComponent.LINE_REVEAL = false;
			// The controls are also kept in _CDFComponents, so they can still be reached after being
			// handed to the form.
			_CDFComponents.Add(objAComponent);
			oXForm.AddObject(objAComponent);
		}
		// Fields of Security
		if ( _DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
		{
			// Security and audit captions are added with AuthObject, and only when the user has
			// the SECURITY_CODE right. Codes 1, 3 and 5, the right, and both audit dates start new
			// lines.
			objCATRTBM_USECURITY_CODE1.NEW_LINE = true;
			objCATRTBM_USECURITY_CODE1.Name = "Txt_CATRTBM_USECURITY_CODE1";
			objCATRTBM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE1");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE1);

			objCATRTBM_USECURITY_CODE2.Name = "Txt_CATRTBM_USECURITY_CODE2";
			objCATRTBM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE2");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE2);

			objCATRTBM_USECURITY_CODE3.NEW_LINE = true;
			objCATRTBM_USECURITY_CODE3.Name = "Txt_CATRTBM_USECURITY_CODE3";
			objCATRTBM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE3");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE3);

			objCATRTBM_USECURITY_CODE4.Name = "Txt_CATRTBM_USECURITY_CODE4";
			objCATRTBM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE4");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE4);

			objCATRTBM_USECURITY_CODE5.NEW_LINE = true;
			objCATRTBM_USECURITY_CODE5.Name = "Txt_CATRTBM_USECURITY_CODE5";
			objCATRTBM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE5");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE5);

			objCATRTBM_USECURITY_CODE6.Name = "Txt_CATRTBM_USECURITY_CODE6";
			objCATRTBM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_CODE6");
			oXForm.AuthObject(objCATRTBM_USECURITY_CODE6);

			objCATRTBM_USECURITY_RIGHT.NEW_LINE = true;
			objCATRTBM_USECURITY_RIGHT.Name = "Txt_CATRTBM_USECURITY_RIGHT";
			objCATRTBM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE,"lbl_USECURITY_RIGHT");
			oXForm.AuthObject(objCATRTBM_USECURITY_RIGHT);


			// Stays on the same line as the security right. Render sets its text to the current
			// stage.
			objCATRTBM_USTAGE_CODE.NEW_LINE = false;
			objCATRTBM_USTAGE_CODE.Name = "Txt_CATRTBM_USTAGE_CODE";
			objCATRTBM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE,"lbl_USTAGE_CODE");
			oXForm.AuthObject(objCATRTBM_USTAGE_CODE);

			objCATRTBM_UZADD_DATE.NEW_LINE = true;
			objCATRTBM_UZADD_DATE.Name = "Txt_CATRTBM_UZADD_DATE";
			objCATRTBM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE,"lbl_UZADD_DATE");
			oXForm.AuthObject(objCATRTBM_UZADD_DATE);

			objCATRTBM_UZADD_USER.Name = "Txt_CATRTBM_UZADD_USER";
			objCATRTBM_UZADD_USER.Caption = _Captions.Caption(UID_CODE,"lbl_UZADD_USER");
			oXForm.AuthObject(objCATRTBM_UZADD_USER);

			objCATRTBM_UZCHG_DATE.NEW_LINE = true;
			objCATRTBM_UZCHG_DATE.Name = "Txt_CATRTBM_UZCHG_DATE";
			objCATRTBM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE,"lbl_UZCHG_DATE");
			oXForm.AuthObject(objCATRTBM_UZCHG_DATE);

			objCATRTBM_UZCHG_USER.Name = "Txt_CATRTBM_UZCHG_USER";
			objCATRTBM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE,"lbl_UZCHG_USER");
			oXForm.AuthObject(objCATRTBM_UZCHG_USER);

		}
		// Fields of VFS(menu)
		
		objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
		// Its Index 102002 falls between the code at 102000 and the name at 103000.
		objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
		objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
		objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
		objDATA_VFS_UXDIR_CODE.Index = 102002;
		objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
		oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
		// Fields of Redirect
		objCATRTBM_XUID_CODE.NEW_LINE = true;
		// The fixed text means the form carries UID02155A regardless of the entity.
		objCATRTBM_XUID_CODE.Name = "Txt_CATRTBM_XUID_CODE";
		objCATRTBM_XUID_CODE.Caption =  _Captions.Caption(UID_CODE , "lbl_XUID_CODE");
		objCATRTBM_XUID_CODE.Text = "UID02155A";
		oXForm.AuthObject(objCATRTBM_XUID_CODE);

		_Captions.Caption(UID_CODE , "lbl_XUID_CODE");
		// Dependencies are added after all fields.
		objXDepend.Process();
		oXForm.AddXDepend(objXDepend.Depends);
		#endregion
		// The form goes to the window only after every field has been added.
		oWindow.AddWebForm(oXForm);
		#region WxfLook_Up CellsPanel
		// The list panel uses the same query code written to the status store, shows 15 rows per
		// page, and is initialized before WxfLook_Up is set.
		_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
		_WebCellsPanel.Name = "Wxf";
		_WebCellsPanel.UID_CODE = UID_CODE;
		_WebCellsPanel.USQL_CODE = "QID02155A";
		_WebCellsPanel.STATUS_CODE = "VIEW";
		_WebCellsPanel.IsRender = true;
		_WebCellsPanel.DbName = DbName;
		_WebCellsPanel.PageSize = 15;
		_WebCellsPanel.OnInit(objHttpContext);
		_WebCellsPanel.WxfLook_Up = true;
		// USQL_CODE was just set to a non-empty code, so the panel is added here.
		if (_WebCellsPanel.USQL_CODE != "")
		{
			oWindow.AddWxfPanel(_WebCellsPanel);
		}
		#endregion
		#region oWindow.OnInit
		oWindow.DbName = DbName;
		// The window initializes last, after its panels, lookup, form and list panel are in place.
		oWindow.OnInit(objHttpContext);
		#endregion
	}		
	/// <summary>
	/// Builds the toolbar and list filters from state set by OnInit and setValue, then renders.
	/// Trans must already exist.
	/// </summary>
	public void Render(HtmlTextWriter objTextWriter)
	{
		#region WebPanelsStage
		// Copies the list panel's view status and the current stage into this UID's panel.
		objWebPanels.setValue("UID02155A" , "view_status" , _WebCellsPanel.VIEW_STATUS); //update view_status
		objWebPanels["UID02155A" , "stage"] = ZZVIEW_STAGEU_CODE; //update stage

		#endregion
		#region oWindow.AddToolBar
		// Toolbar buttons depend on the entity's DATA_STATUS_CODE. The resulting button set goes
		// to the window below.
		dbToolbar toolbar = new dbToolbar();
		toolbar.BTNS_CODE = "UPDATE;";
		toolbar.UID_CODE = UID_CODE;
		toolbar.Trans = Trans;
		toolbar.DATA_STATUS_CODE = _UID02155AEntity.DATA_STATUS_CODE;
		toolbar.Process();
		objWebBTNS = toolbar.XWebBTNS;
		
		ZZBTNS objZZBTNS = new ZZBTNS();
		objZZBTNS.BTNS_CODE = "UID02155A_FUNS;Basic_VFS";
		objZZBTNS.UID_CODE = UID_CODE;
		objZZBTNS.BTN_CLASS_CODE = "FUNS";
		objZZBTNS.Trans = Trans;
		objZZBTNS.DATA_STATUS_CODE = _UID02155AEntity.DATA_STATUS_CODE;
		objZZBTNS.Process();
		if (objZZBTNS.BTNS != null)
		{
		}
		ZZBTNS objZZBTNS2 = new ZZBTNS();
		objZZBTNS2.BTNS_CODE = "ADVANCE;UID02155A";
		objZZBTNS2.UID_CODE = UID_CODE;
		objZZBTNS2.BTN_CLASS_CODE = "PRINT";
		objZZBTNS2.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
		objZZBTNS2.Trans = Trans;
		objZZBTNS2.DATA_STATUS_CODE = _UID02155AEntity.DATA_STATUS_CODE;
		objZZBTNS2.Process();
		if (objZZBTNS2.BTNS != null)
		{
		}
		oWindow.AddToolBar(objWebBTNS);
		#endregion

		#region Update all status to Windows
		// Writing the view codes back to the status store lets the next request read them again in
		// OnInit.
		objCATRTBM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;
		_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
		_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;
		oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
		oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;

		#endregion
		#region Update all status to WxfLook_Up
		// The list panel gets Trans, the view codes, the event arguments, and the entity's key as
		// its pointer.
		_WebCellsPanel.Trans = Trans;

		_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
		_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
		_WebCellsPanel.ZZEventArgs = ZZEventArgs;
		_WebCellsPanel.Pointer_Value = _UID02155AEntity.PK_DATA;
		if (_WebCellsPanel.USQL_CODE != "")
		{
			// Limits the list to rows whose CAT_CODE equals XCAT_CODE held in the UID02104A panel.
			_WebCellsPanel.AddSimpleWhereClause("CATRTBM", "CAT_CODE", objWebPanels["UID02104A", "XCAT_CODE"]);
			if (_WebOption.Text != "" && _WebLookup.Text != "")
			{
				// Builds ";CATRTBM.CAT_CODE;...;CATRTBM.UOM_ENG", with a leading ';', for the
				// any-column search.
				string fields = "";
				fields = fields + ";CATRTBM.CAT_CODE";
				fields = fields + ";CATRTBM.CAT_NAME01";
				fields = fields + ";CATRTBM.CLASS_CODE";
				fields = fields + ";CATRTBM.MBC_CODE";
				fields = fields + ";CATRTBM.UOM_CODE";
				fields = fields + ";CATRTBM.UOM_ENG";
				ZZTrace.Error(ZFILE_NAME , "lookup_xxxxxx" + _WebOption.Text);
				// Option text with a ';' is passed as a column list, ZZLOOKUP_ANY_COLUMN searches
				// the six joined columns, and anything else is one column. Example: option
				// CATRTBM.UOM_CODE with lookup KG gives AddXWhereClause("", "CATRTBM.UOM_CODE",
				// "KG").
				if (_WebOption.Text.IndexOf(";") >= 0)
				{
					_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
				}
				else if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
				{
					_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", fields, _WebLookup.Text);
				}
				else
				{
					_WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
				}
			}
		}
		#endregion
		// Processed after every where clause has been added, so the filters apply to this render.
		_WebCellsPanel.Process();

		#region Send QuickWindow object to Render
		// The window gets the shared Trans, the status store and the exceptions, then writes the
		// HTML.
		oWindow.Trans = Trans;
		oWindow.WindowsStatus = _STATUS_DATA;
		oWindow.Exceptions = Exceptions;
		oWindow.UID_CODE = "UID02155A";
		oWindow.Template = "";
		oWindow.Render(objTextWriter);
		#endregion
    }

    #region  Web Form Designer generated ViewMode.

   
	/// <summary>
	/// Shared by setValue, getValue and Render. Setting Entity replaces the object they all use.
	/// </summary>
	private UID02155AE _UID02155AEntity = new UID02155AE();
	public UID02155AE Entity {
		get {
			return _UID02155AEntity;
		}
		set {
			_UID02155AEntity = value;
		}
	}
	/// <summary>
	/// Reads and writes the lookup's search text that Render filters on.
	/// </summary>
	public string ZZLookup {
		get {
			return _WebLookup.Text;
		}
		set {
			_WebLookup.Text = value;
		}
	}

	/// <summary>
	/// Reads and writes the chosen option text that selects the search column.
	/// </summary>
	public string ZZWebOption {
		get {
			return _WebOption.Text;
		}
		set {
			_WebOption.Text = value;
		}
	}

	/// <summary>
	/// OnInit assigns new panels, so a value set before OnInit is replaced.
	/// </summary>
	public WebPanels ZZPanels {
		get {
			return objWebPanels;
		}
		set {
			objWebPanels = value;
		}
	}
	/// <summary>
	/// The list panel that Render shows, so the action can restore its view status.
	/// </summary>
	public WebCellsPanel ZZWxfPanel {
		get {
			return _WebCellsPanel;
		}
		set {
			_WebCellsPanel = value;
		}
	}
	/// <summary>
	/// OnInit overwrites this with ZZGeneral.DbName().
	/// </summary>
	public string DbName {
		get {
			return _DbName;
		}
		set {
			_DbName = value;
		}
	}
	/// <summary>
	/// OnInit overwrites this from the status store.
	/// </summary>
	public string ZZLiveBlock {
		get {
			return _ZZLiveBlock;
		}
		set {
			_ZZLiveBlock = value;
		}
	}

	/// <summary>
	/// Set from the live block in OnInit and used for the security permission check.
	/// </summary>
	public string ZZLOGON_ID {
		get {
			return _ZZLOGON_ID;
		}
		set {
			_ZZLOGON_ID = value;
		}
	}

	public string ZZEventOpts {
		get {
			return _ZZEventOpts;
		}
		set {
			_ZZEventOpts = value;
		}
	}
	/// <summary>
	/// Read in OnInit and stored back in Render, so a value set in between is what gets saved.
	/// </summary>
	public string ZZVIEW_STATUS_CODE {
		get {
			return _ZZVIEW_STATUS_CODE;
		}
		set {
			_ZZVIEW_STATUS_CODE = value;
		}
	}
	/// <summary>
	/// Also becomes the stage caption text and the panel stage in Render.
	/// </summary>
	public string ZZVIEW_STAGEU_CODE {
		get {
			return _ZZVIEW_STAGEU_CODE;
		}
		set {
			_ZZVIEW_STAGEU_CODE = value;
		}
	}
	public string ZZEventStatus {
		get {
			return _ZZEventStatus;
		}
		set {
			_ZZEventStatus = value;
		}
	}
	public string ZZEventStage {
		get {
			return _ZZEventStage;
		}
		set {
			_ZZEventStage = value;
		}
	}
	public string ZZEventArgs {
		get {
			return _ZZEventArgs;
		}
		set {
			_ZZEventArgs = value;
		}
	}



	/// <summary>
	/// Empty status values fall back to the live block's language in OnInit.
	/// </summary>
	public string LOGON_LANG {
		get {
			return _LOGON_LANG;
		}
		set {
			_LOGON_LANG = value;
		}
	}

	public string ATVT_CODE {
		get {
			return _ATVT_CODE;
		}
		set {
			_ATVT_CODE = value;
		}
	}
	/// <summary>
	/// Starts as "NONE". The toolbar in Render reads the entity's DATA_STATUS_CODE instead.
	/// </summary>
	public string DATA_STATUS_CODE {
		get {
			return _DATA_STATUS_CODE;
		}
		set {
			_DATA_STATUS_CODE = value;
		}
	}

    #endregion
		 #region Variable-name
		/// <summary>
		/// Reassigned to the same code at the start of OnInit.
		/// </summary>
		private string UID_CODE = "UID02155A";
		private string _ATVT_CODE = "";
		private string _DbName = "";
		private string _DATA_STATUS_CODE = "NONE";
		private string _LOGON_LANG = "";
		private string _ZZLiveBlock = "";
		private string _ZZEventOpts = "";
		private string _ZZVIEW_STATUS_CODE = "";
		private string _ZZVIEW_STAGEU_CODE = "";
		private string _ZZEventStatus = "";
		private string _ZZEventStage = "";
		private string _ZZEventArgs = "";
		private string _ZZLOGON_ID = "";

		#endregion
		/// <summary>
		/// Given the live block and Trans in OnInit before any conversion.
		/// </summary>
		private XConvert _Convert = new XConvert();
		/// <summary>
		/// Replaced in OnInit by a new instance with DbName set.
		/// </summary>
		private ZZCaptions _Captions = new ZZCaptions();
		private WebTextBox objCATRTBM_CAT_CODE = new WebTextBox();
		private WebTextBox objCATRTBM_CAT_NAME01 = new WebTextBox();
		private WebTextBox objCATRTBM_CLASS_CODE = new WebTextBox();
		private WebBrowser objCATRTBM_CLASS_CODEBrw = new WebBrowser();
		/// <summary>
		/// An option control rather than a text box, so it can take the processed option list.
		/// </summary>
		private WebOption objCATRTBM_MBC_CODE = new WebOption();
		private WebTextBox objCATRTBM_UOM_CODE = new WebTextBox();
		private WebBrowser objCATRTBM_UOM_CODEBrw = new WebBrowser();
		private WebTextBox objCATRTBM_UOM_ENG = new WebTextBox();
		private WebBrowser objCATRTBM_UOM_ENGBrw = new WebBrowser();
		/// <summary>
		/// Float boxes pair with the ToDecimal conversions in setValue.
		/// </summary>
		private WebFloatBox objCATRTBM_LEAD_TM = new WebFloatBox();
		private WebFloatBox objCATRTBM_MIN_ORD = new WebFloatBox();
		private WebFloatBox objCATRTBM_MIN_STK = new WebFloatBox();
		private WebFloatBox objCATRTBM_PKG_ORD = new WebFloatBox();
		/// <summary>
		/// The check box pairs with the ToBoolean conversion in setValue.
		/// </summary>
		private WebCheckBox objCATRTBM_BACK_FLUSH = new WebCheckBox();
	}
}
