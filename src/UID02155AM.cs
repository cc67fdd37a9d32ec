/*
 * Maintains rows of the CATRTBM table behind the UID02155A screen: it checks them, fills default
 * values, reads them one at a time or as a result grid, and adds, updates and deletes them.
 * Initialize must run first, after the base class's ZZLiveBlock, Trans and ZZLOGON_ID are set,
 * because it copies them into the helper objects that every other method relies on. AddNew and
 * Update both run Verify before they write anything, and every method reports problems by adding a
 * LogisticException to the entity's Exceptions list and returning the entity rather than throwing.
 * All these methods share one _DataPermission helper, and Verify leaves its TABLE_NAME pointing at
 * CLASSTM or UOMTBLM, so AddNew and Update set it back to CATRTBM before they use it.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;
using Dot.StreamObject;

namespace Ixlelin.UserPanel {
  public class UID02155AM : BLogic {
    const string IXLELIN_EDITION = "MIN";
    const string ZFILE_NAME = "UID02155AM";
    /// <summary>
    /// These three are scratch fields that Verify, Update and Delete overwrite on each call, so
    /// what they hold is only meaningful within that call; Retrieves declares its own local
    /// objRetrieveEntity but still writes to the objCondition field.
    /// </summary>
    CriteriaRetrieve objRetrieveEntity;
    List<EntityObject> objEntityContainer;
    Condition objCondition;
    ZZDefault objDefault = new ZZDefault();
    /// <summary>
    /// Shared by every method. Its Condition calls work against whichever TABLE_NAME was set last,
    /// so any code that queries a table must set TABLE_NAME just before it uses the helper.
    /// </summary>
    ZZDataPermission _DataPermission = new ZZDataPermission();
    ZZDocsPermission _DocsPermission = new ZZDocsPermission();
    ZZSetting _Setting = new ZZSetting();
    XConvert _Convert = new XConvert();
    public UID02155AM() {

      // getDefault in Default looks up values under this screen code.
      objDefault.UID_CODE = "UID02155A";

    }
    /// <summary>
    /// Copies the session, transaction and logon id into each helper object, then loads the user's
    /// data rights for CATRTBM once. The helpers cannot reach the database until this has run.
    /// </summary>
    public void Initialize() {
      objDefault.ZZLiveBlock = this.ZZLiveBlock;
      objDefault.Trans = this.Trans;
      objDefault.ZZLOGON_ID = this.ZZLOGON_ID;

      _Convert.ZZLiveBlock = ZZLiveBlock;
      _Convert.Trans = Trans;

      _DataPermission.ZZLiveBlock = ZZLiveBlock;
      _DataPermission.Trans = Trans;
      _DataPermission.TABLE_NAME = "CATRTBM";
      _DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;
      _DataPermission.DataAccessRight();
      _DocsPermission.ZZLiveBlock = ZZLiveBlock;
      _DocsPermission.Trans = Trans;
      _Setting.ZZLOGON_ID = this.ZZLOGON_ID;
      _Setting.Trans = this.Trans;
    }
    /// <summary>
    /// Trims CAT_CODE and requires it, then checks that any non-empty CLASS_CODE and UOM_CODE exist
    /// in their own tables. Errors pile up in Exceptions instead of ending the method early, so a
    /// single call reports every bad field. An empty CLASS_CODE or UOM_CODE is not looked up at
    /// all.
    /// </summary>
    public UID02155AE Verify(UID02155AE _Entity) {
      _Entity.CAT_CODE = _Entity.CAT_CODE.Trim();
      if (Util.IsNullOrEmpty(_Entity.CAT_CODE)) {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataMiss", ""));
      }
      if (!Util.IsNullOrEmpty(_Entity.CLASS_CODE)) {
        // A missing row and an unverified row both give DataNotFd with the code as detail. On
        // success the stored CLASS_CODE is written back, so the entity carries the value exactly
        // as the table holds it.
        objRetrieveEntity = new CriteriaRetrieve(typeof(CLASSTMEntity));
        objRetrieveEntity.Top = 1;
        objCondition = objRetrieveEntity.NewCondition();
        objCondition.Equals("CLASS_CODE", _Entity.CLASS_CODE);
        _DataPermission.TABLE_NAME = "CLASSTM";
        // Applies the user's read rights on CLASSTM, so a class outside those rights counts as not
        // found.
        _DataPermission.AccessCondition(objCondition);
        objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
        if (objEntityContainer.Count == 0) {
          _Entity.Exceptions.Add(new LogisticException("CLASS_CODE", "DataNotFd", _Entity.CLASS_CODE));
        }
        else {
          CLASSTMEntity oCLASSTMEntity = (CLASSTMEntity)objEntityContainer[0];
          if (!(oCLASSTMEntity.Verified)) {
            _Entity.Exceptions.Add(new LogisticException("CLASS_CODE", "DataNotFd", _Entity.CLASS_CODE));
          }
          else {
            _Entity.CLASS_CODE = oCLASSTMEntity.CLASS_CODE;
          }
        }
      }
      if (!Util.IsNullOrEmpty(_Entity.UOM_CODE)) {
        // Works the same way as the CLASS_CODE check above, but runs against UOMTBLM.
        objRetrieveEntity = new CriteriaRetrieve(typeof(UOMTBLMEntity));
        objRetrieveEntity.Top = 1;
        objCondition = objRetrieveEntity.NewCondition();
        objCondition.Equals("UOM_CODE", _Entity.UOM_CODE);
        _DataPermission.TABLE_NAME = "UOMTBLM";
        _DataPermission.AccessCondition(objCondition);
        objEntityContainer = Trans.RetrieveEntitys(objRetrieveEntity);
        if (objEntityContainer.Count == 0) {
          _Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
        }
        else {
          UOMTBLMEntity oUOMTBLMEntity = (UOMTBLMEntity)objEntityContainer[0];
          if (!(oUOMTBLMEntity.Verified)) {
            _Entity.Exceptions.Add(new LogisticException("UOM_CODE", "DataNotFd", _Entity.UOM_CODE));
          }
          else {
            _Entity.UOM_CODE = oUOMTBLMEntity.UOM_CODE;
          }
        }
      }
      return _Entity;
    }
    /// <summary>
    /// Builds a new list in input order. The items in it are the same objects that were passed in,
    /// changed in place by the single-entity Verify.
    /// </summary>
    public List<UID02155AE> Verify(List<UID02155AE> _Entitys) {
      List<UID02155AE> Outputs = new List<UID02155AE>();
      foreach (UID02155AE _Entity in _Entitys) {
        Outputs.Add(Verify(_Entity));
      }
      return Outputs;
    }
    /// <summary>
    /// Each listed field is replaced with whatever objDefault.getDefault returns for that field
    /// name and its current value. CAT_CODE is not part of this, so the key is never defaulted.
    /// </summary>
    public UID02155AE Default(UID02155AE _Entity) {
      _Entity.CAT_NAME01 = objDefault.getDefault("CAT_NAME01", _Entity.CAT_NAME01);
      _Entity.CLASS_CODE = objDefault.getDefault("CLASS_CODE", _Entity.CLASS_CODE);
      _Entity.MBC_CODE = objDefault.getDefault("MBC_CODE", _Entity.MBC_CODE);
      _Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
      _Entity.UOM_ENG = objDefault.getDefault("UOM_ENG", _Entity.UOM_ENG);
      _Entity.LEAD_TM = objDefault.getDefault("LEAD_TM", _Entity.LEAD_TM);
      _Entity.MIN_ORD = objDefault.getDefault("MIN_ORD", _Entity.MIN_ORD);
      _Entity.MIN_STK = objDefault.getDefault("MIN_STK", _Entity.MIN_STK);
      _Entity.PKG_ORD = objDefault.getDefault("PKG_ORD", _Entity.PKG_ORD);
      _Entity.BACK_FLUSH = objDefault.getDefault("BACK_FLUSH", _Entity.BACK_FLUSH);
      return _Entity;
    }
    /// <summary>
    /// Same pattern as the list form of Verify: the entities come back in order and have been
    /// changed in place.
    /// </summary>
    public List<UID02155AE> Default(List<UID02155AE> _Entitys) {
      List<UID02155AE> Outputs = new List<UID02155AE>();
      foreach (UID02155AE _Entity in _Entitys) {
        Outputs.Add(Default(_Entity));
      }
      return Outputs;
    }
    /// <summary>
    /// Runs the saved query QID02155A with up to three filters added by the caller. Each result row
    /// goes into a Wxf grid, and each grid row gets a PK_DATA key string built from that row's
    /// primary-key columns.
    /// </summary>
    public UID02155AE Search(XEventArgs objEventArgs, UID02155AE _Entity) 
    {
      if (!_DocsPermission.AccessRight("UID02155A", ZZLOGON_ID, "ACCESS"))
      {
        _Entity.Exceptions.Add( new LogisticException("UID02155A", "NotAccessRight", "" ));
        return _Entity;
      }

      ZZSQLStatement oZZSQLStatement = new ZZSQLStatement();
      oZZSQLStatement.Trans = Trans;
      oZZSQLStatement.UID_CODE = "UID02155A";
      oZZSQLStatement.ZZLiveBlock = ZZLiveBlock;
      oZZSQLStatement.Restrict = objEventArgs.Top+1;
      oZZSQLStatement.Process("QID02155A");
      ZZQLite oZZQLite = oZZSQLStatement.oZZQLite;
      // Each Tn/Vn pair from the event data adds one extra where clause to the statement before
      // Make builds the SQL.
      oZZQLite.AddXWhereClause( "", objEventArgs.Data["T1"], objEventArgs.Data["V1"] );
      oZZQLite.AddXWhereClause( "", objEventArgs.Data["T2"], objEventArgs.Data["V2"] );
      oZZQLite.AddXWhereClause( "", objEventArgs.Data["T3"], objEventArgs.Data["V3"] );
      oZZQLite.Make();
      QueryRows oQueryRows = new QueryRows(Trans);
      oQueryRows.CommandText = oZZQLite.SQLStatement;
      // The reader is capped like Restrict above, at one row more than the requested page size.
      oQueryRows.Top = objEventArgs.Top+1;
      oQueryRows.Open();

      Wxf oWxf = new Wxf();
      oWxf.XDeclareStart();
      // Columns are declared in AttributeMappings order. The row loop below reads oQueryRows by
      // position in that same order, so the two must stay aligned.
      foreach (AttributeMapping oAttributeMapping in oZZQLite.AttributeMappings) {
        oWxf.XDeclare(oAttributeMapping);
      }
      oWxf.XDeclareFinal();

      ZZCOLUMN oZZCOLUMN = new ZZCOLUMN();
      oZZCOLUMN.Trans = Trans;

      // PK_DATA joins one Base64 piece per primary-key column with '|'. For key columns A=1 and
      // B=x it becomes Base64("A=1") + "|" + Base64("B=x"). A row with no key columns gets an
      // empty string.
      String tmpPK_DATA;
      while (!oQueryRows.EOF) {
        tmpPK_DATA = "";
        oWxf.AddNew();
        int iColumn = 0;
        foreach (AttributeMapping oAttributeMapping in oZZQLite.AttributeMappings) {
          object objValue = oQueryRows[iColumn];
          oWxf[oAttributeMapping.Name] = objValue;
          // Loads the metadata for this table and column so that PK_COLUMN_BIT can be tested.
          oZZCOLUMN.getDefault(oAttributeMapping.TableName, oAttributeMapping.ColumnName);
          if (oZZCOLUMN.PK_COLUMN_BIT) {
            if (tmpPK_DATA != "") {
              tmpPK_DATA += "|";
            }
            tmpPK_DATA += ZZGeneral.Base64Encoder(oAttributeMapping.ColumnName + "=" + objValue);
          }
          iColumn += 1;
        }
        oWxf.PK_DATA = tmpPK_DATA;
        oWxf.Update();
        oQueryRows.MoveNext();
      }
      oQueryRows.Close();
      _Entity.Wxf = oWxf;
      return _Entity;
    }
    /// <summary>
    /// Loads at most one CATRTBM row into the entity. objEventArgs.UDEF_CODE picks the sort
    /// direction and the filter: FIRST, LAST, NEXT, PREV, CANCEL, LOOKUP, ACTIVETAB, or the default
    /// case for a direct key read.
    /// </summary>
    public UID02155AE Retrieves(XEventArgs objEventArgs, UID02155AE _Entity) {
      if (!_DocsPermission.AccessRight("UID02155A", ZZLOGON_ID, "ACCESS"))
      {
        _Entity.Exceptions.Add( new LogisticException("UID02155A", "NotAccessRight", "" ));
        return _Entity;
      }

      CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(CATRTBMEntity));
      objRetrieveEntity.Top = objEventArgs.Top;
      objCondition = objRetrieveEntity.NewCondition();

      // The ZZOrderByAsc setting decides the base direction, with "YES" as the fallback; true
      // means ascending on CAT_CODE. LAST and PREV reverse it, so that their wanted row sorts
      // first.
      bool tmpOrderBy = _Setting.getBoolean("ZZOrderByAsc", "YES");
      switch (objEventArgs.UDEF_CODE) {
        case "FIRST":
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
        case "LAST":
          objRetrieveEntity.OrderBy("CAT_CODE", !tmpOrderBy);
          break;
        case "NEXT":
          // NEXT takes P_DATA as its anchor when P_DATA is set, and CAT_CODE otherwise. With
          // ascending order and an anchor of "B", the condition is CAT_CODE > "B" sorted
          // ascending, so the nearest later code comes first.
          if (_Entity.P_DATA == "") {
            if (tmpOrderBy) {
              objCondition.GreaterThan("CAT_CODE", _Entity.CAT_CODE);
            }
            else {
              objCondition.LessThan("CAT_CODE", _Entity.CAT_CODE);
            }
          }
          else {
            if (tmpOrderBy) {
              objCondition.GreaterThan("CAT_CODE", _Entity.P_DATA);
            }
            else {
              objCondition.LessThan("CAT_CODE", _Entity.P_DATA);
            }
          }
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
        case "PREV":
          // With ascending order and CAT_CODE "B", the condition is CAT_CODE < "B" sorted
          // descending, so the nearest earlier code comes first.
          if (tmpOrderBy) {
            objCondition.LessThan("CAT_CODE", _Entity.CAT_CODE);
          }
          else {
            objCondition.GreaterThan("CAT_CODE", _Entity.CAT_CODE);
          }
          objRetrieveEntity.OrderBy("CAT_CODE", !tmpOrderBy);
          break;
        case "CANCEL":
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
        case "LOOKUP":
          ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
          ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
          String tmpLOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
          String tmpLOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];
          // The ';' appended here makes the split end with an empty element, which IsColumnName
          // rejects. For example, "CAT_CODE;CAT_NAME01" splits into "CAT_CODE", "CAT_NAME01" and
          // "", and only the first two are used.
          tmpLOOKUP_COLUMN_NAME += ";";
          char[] _Split = { ';' };
          string[] oColumnNames = tmpLOOKUP_COLUMN_NAME.Split(_Split);
          int iColumn;
          string _LOOKUP_COLUMN_NAME;
          for (iColumn = 0; iColumn < oColumnNames.Length; iColumn++) {
            _LOOKUP_COLUMN_NAME = oColumnNames[iColumn];
            // Skips names that contain anything other than letters, digits, '_' or '.', such as
            // spaces or quotes. These names are passed straight to Expression.
            if (!IsColumnName(_LOOKUP_COLUMN_NAME)) {
              continue;
            }
            if (objEventArgs.Data.Count > 1) {
              Condition objOrCondition = objCondition.NewCondition();
              objOrCondition.Expression(_LOOKUP_COLUMN_NAME, tmpLOOKUP_DATA);
            }
            else {
              objCondition.Expression(_LOOKUP_COLUMN_NAME, tmpLOOKUP_DATA);
            }
          }
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
        case "ACTIVETAB":
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
        default:
          // With an empty CAT_CODE no filter is added, and the first row in the chosen order is
          // returned.
          if (_Entity.CAT_CODE != "") {
            objCondition.Equals("CAT_CODE", _Entity.CAT_CODE);
          }
          objRetrieveEntity.OrderBy("CAT_CODE", tmpOrderBy);
          break;
      }

      // Adds the user's read restrictions to the condition before the query runs.
      _DataPermission.AccessCondition(objCondition);
      if (!Util.IsNullOrEmpty(_Entity.CAT_CODE)) {
        objCondition.Equals("CAT_CODE", _Entity.CAT_CODE);
      }

      List<CATRTBMEntity> CATRTBM = Trans.RetrieveEntitys<CATRTBMEntity>(objRetrieveEntity);
      ZZTrace.Debug(ZFILE_NAME, "...123456..." + "[" + CATRTBM.Count);

      // An empty result maps to DataEOF for NEXT, DataBOF for PREV and DataBlank for FIRST or
      // LAST, and the entity is returned without any fields changed.
      if (CATRTBM.Count == 0 && objEventArgs.UDEF_CODE == "NEXT"){
        _Entity.Exceptions.Add( new LogisticException("CAT_CODE", "DataEOF", "DataEOF" ));
        return _Entity;
      }
      if (CATRTBM.Count == 0 && objEventArgs.UDEF_CODE == "PREV"){
        _Entity.Exceptions.Add( new LogisticException("CAT_CODE", "DataBOF", "DataBOF" ));
        return _Entity;
      }
      if (CATRTBM.Count == 0 && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST")){
        _Entity.Exceptions.Add( new LogisticException("CAT_CODE", "DataBlank", "DataBlank" ));
        return _Entity;
      }
      // For LOOKUP and ACTIVETAB an empty result is not an error, and the entity goes back as it
      // came in. For CANCEL the entity is marked Verified without any data being copied into it.
      if (CATRTBM.Count == 0 && objEventArgs.UDEF_CODE == "LOOKUP")
      {
      }
      else if (CATRTBM.Count == 0 && objEventArgs.UDEF_CODE == "ACTIVETAB")
      {
      }
      else if (CATRTBM.Count == 0)
      {
        if (objEventArgs.UDEF_CODE == "CANCEL")
        {
          _Entity.DATA_STATUS_CODE = "Verified";
        }
      }
      else 
      {
        // Only the first row is used. The audit dates are turned into strings by _Convert, and
        // DATA_STATUS_CODE is set to Verified to show that the entity now mirrors a stored row.
        CATRTBMEntity oCATRTBMEntity = CATRTBM[0];
        ZZTrace.IXLELIN_DEBUG_LOG = true;
        _Entity.CAT_CODE = oCATRTBMEntity.CAT_CODE;
        _Entity.CAT_NAME01 = oCATRTBMEntity.CAT_NAME01;
        _Entity.CLASS_CODE = oCATRTBMEntity.CLASS_CODE;
        _Entity.MBC_CODE = oCATRTBMEntity.MBC_CODE;
        _Entity.UOM_CODE = oCATRTBMEntity.UOM_CODE;
        _Entity.UOM_ENG = oCATRTBMEntity.UOM_ENG;
        _Entity.LEAD_TM = oCATRTBMEntity.LEAD_TM;
        _Entity.MIN_ORD = oCATRTBMEntity.MIN_ORD;
        _Entity.MIN_STK = oCATRTBMEntity.MIN_STK;
        _Entity.PKG_ORD = oCATRTBMEntity.PKG_ORD;
        _Entity.BACK_FLUSH = oCATRTBMEntity.BACK_FLUSH;
        _Entity.UZADD_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZADD_DATE);
        _Entity.UZADD_USER = oCATRTBMEntity.ZADD_USER;
        _Entity.UZCHG_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZCHG_DATE);
        _Entity.UZCHG_USER = oCATRTBMEntity.ZCHG_USER;
        _Entity.USECURITY_CODE1 = oCATRTBMEntity.ZSECURITY_CODE1;
        _Entity.USECURITY_CODE2 = oCATRTBMEntity.ZSECURITY_CODE2;
        _Entity.USECURITY_CODE3 = oCATRTBMEntity.ZSECURITY_CODE3;
        _Entity.USECURITY_CODE4 = oCATRTBMEntity.ZSECURITY_CODE4;
        _Entity.USECURITY_CODE5 = oCATRTBMEntity.ZSECURITY_CODE5;
        _Entity.USECURITY_CODE6 = oCATRTBMEntity.ZSECURITY_CODE6;
        _Entity.DATA_STATUS_CODE = "Verified";
      }
      return _Entity;
    }
    /// <summary>
    /// Needs the ADDNEW right and a clean Verify. It then refuses keys that already exist, stamps
    /// the add date, add user and security codes, and saves a new CATRTBM row.
    /// </summary>
    public UID02155AE AddNew(UID02155AE _Entity) {
      if (!_DocsPermission.AccessRight("UID02155A", ZZLOGON_ID, "ADDNEW")) {
        _Entity.Exceptions.Add( new LogisticException("UID02155A", "NotAddnewRight", "" ));
        return _Entity;
      }
      _Entity.ATVT_CODE = "ADDNEW";
      _Entity = Verify(_Entity);
      if (_Entity.Exceptions.Count > 0) {
        return _Entity;
      }
      CATRTBMEntity oCATRTBMEntity = new CATRTBMEntity();

      oCATRTBMEntity.CAT_CODE = _Entity.CAT_CODE;
      // Reads by key into the entity that holds only CAT_CODE. Verified coming back true means the
      // key is already taken.
      Trans.RetrieveEntity(oCATRTBMEntity);
      if (oCATRTBMEntity.Verified) {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataExist", _Entity.CAT_CODE));
        return _Entity;
      }
      oCATRTBMEntity.ZADD_DATE = DateTime.Now;
      oCATRTBMEntity.ZADD_USER = ZZLOGON_ID;

      _DataPermission.TABLE_NAME = "CATRTBM";
      // Rights are loaded again because Verify moved TABLE_NAME. The new row inherits the user's
      // security codes and SECURITY_RIGHT from them.
      _DataPermission.DataAccessRight();
      oCATRTBMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
      oCATRTBMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
      oCATRTBMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
      oCATRTBMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
      oCATRTBMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
      oCATRTBMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
      oCATRTBMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");

      // The audit and security values are echoed to the caller's entity before the save, so the
      // response shows what was stamped on the new row.
      _Entity.UZADD_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZADD_DATE);
      _Entity.UZADD_USER = oCATRTBMEntity.ZADD_USER;
      _Entity.UZCHG_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZCHG_DATE);
      _Entity.UZCHG_USER = oCATRTBMEntity.ZCHG_USER;
      _Entity.USECURITY_CODE1 = oCATRTBMEntity.ZSECURITY_CODE1;
      _Entity.USECURITY_CODE2 = oCATRTBMEntity.ZSECURITY_CODE2;
      _Entity.USECURITY_CODE3 = oCATRTBMEntity.ZSECURITY_CODE3;
      _Entity.USECURITY_CODE4 = oCATRTBMEntity.ZSECURITY_CODE4;
      _Entity.USECURITY_CODE5 = oCATRTBMEntity.ZSECURITY_CODE5;
      _Entity.USECURITY_CODE6 = oCATRTBMEntity.ZSECURITY_CODE6;

      oCATRTBMEntity.CLASS_CODE = _Entity.CLASS_CODE;
      oCATRTBMEntity.MBC_CODE = _Entity.MBC_CODE;
      oCATRTBMEntity.UOM_CODE = _Entity.UOM_CODE;
      oCATRTBMEntity.UOM_ENG = _Entity.UOM_ENG;
      oCATRTBMEntity.LEAD_TM = _Entity.LEAD_TM;
      oCATRTBMEntity.MIN_ORD = _Entity.MIN_ORD;
      oCATRTBMEntity.MIN_STK = _Entity.MIN_STK;
      oCATRTBMEntity.PKG_ORD = _Entity.PKG_ORD;
      oCATRTBMEntity.BACK_FLUSH = _Entity.BACK_FLUSH;
      Trans.SaveChanges(oCATRTBMEntity);
      _Entity.DATA_STATUS_CODE = "Verified";
      return _Entity;
    }
    /// <summary>
    /// Needs the UPDATE right, a non-empty CAT_CODE and a clean Verify. It overwrites the data
    /// fields together with the change date and change user. The add audit fields and security
    /// codes stay as they were stored.
    /// </summary>
    public UID02155AE Update(UID02155AE _Entity) {
      if (!_DocsPermission.AccessRight("UID02155A", ZZLOGON_ID, "UPDATE")) {
        _Entity.Exceptions.Add( new LogisticException("UID02155A", "NotUpdateRight", "" ));
        return _Entity;
      }
      _Entity.ATVT_CODE = "UPDATE";
      if (_Entity.CAT_CODE == "") {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataMiss", ""));
      }
      _Entity = Verify(_Entity);
      if (_Entity.Exceptions.Count > 0) {
        return _Entity;
      }

      objRetrieveEntity = new CriteriaRetrieve(typeof(CATRTBMEntity));
      objCondition = objRetrieveEntity.NewCondition();
      objCondition.Equals("CAT_CODE", _Entity.CAT_CODE);
      // Limits the lookup to rows this user may update. A row outside those rights comes back as
      // DataNotFd, the same as a missing one. Verify may have left TABLE_NAME on CLASSTM or
      // UOMTBLM, so it is set back to CATRTBM first.
      _DataPermission.TABLE_NAME = "CATRTBM";
      _DataPermission.UpdateCondition(objCondition);

      // A null result and an unverified result both give DataNotFd with an empty detail, and
      // nothing is saved.
      EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
      if (objEntity != null) {
        CATRTBMEntity oCATRTBMEntity = (CATRTBMEntity)objEntity;
        if (oCATRTBMEntity.Verified) {
          oCATRTBMEntity.ZCHG_DATE = DateTime.Now;
          oCATRTBMEntity.ZCHG_USER = ZZLOGON_ID;
          oCATRTBMEntity.CLASS_CODE = _Entity.CLASS_CODE;
          oCATRTBMEntity.MBC_CODE = _Entity.MBC_CODE;
          oCATRTBMEntity.UOM_CODE = _Entity.UOM_CODE;
          oCATRTBMEntity.UOM_ENG = _Entity.UOM_ENG;
          oCATRTBMEntity.LEAD_TM = _Entity.LEAD_TM;
          oCATRTBMEntity.MIN_ORD = _Entity.MIN_ORD;
          oCATRTBMEntity.MIN_STK = _Entity.MIN_STK;
          oCATRTBMEntity.PKG_ORD = _Entity.PKG_ORD;
          oCATRTBMEntity.BACK_FLUSH = _Entity.BACK_FLUSH;
          Trans.SaveChanges(oCATRTBMEntity);

          _Entity.UZADD_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZADD_DATE);
          _Entity.UZADD_USER = oCATRTBMEntity.ZADD_USER;
          _Entity.UZCHG_DATE = _Convert.ToDateTimeString(oCATRTBMEntity.ZCHG_DATE);
          _Entity.UZCHG_USER = oCATRTBMEntity.ZCHG_USER;
          _Entity.USECURITY_CODE1 = oCATRTBMEntity.ZSECURITY_CODE1;
          _Entity.USECURITY_CODE2 = oCATRTBMEntity.ZSECURITY_CODE2;
          _Entity.USECURITY_CODE3 = oCATRTBMEntity.ZSECURITY_CODE3;
          _Entity.USECURITY_CODE4 = oCATRTBMEntity.ZSECURITY_CODE4;
          _Entity.USECURITY_CODE5 = oCATRTBMEntity.ZSECURITY_CODE5;
          _Entity.USECURITY_CODE6 = oCATRTBMEntity.ZSECURITY_CODE6;
          _Entity.DATA_STATUS_CODE = "Verified";
        }
        else {
          _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataNotFd", ""));
        }
      }
      else {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataNotFd", ""));
      }
      return _Entity;
    }
    /// <summary>
    /// Needs the DELETE right and a non-empty CAT_CODE. It then deletes the matching row that the
    /// user's delete rights allow.
    /// </summary>
    public UID02155AE Delete(UID02155AE _Entity) {
      if (!_DocsPermission.AccessRight("UID02155A", ZZLOGON_ID, "DELETE")) {
        _Entity.Exceptions.Add( new LogisticException("UID02155A", "NotDeleteRight", "" ));
        return _Entity;
      }
      _Entity.ATVT_CODE = "DELETE";
      if (_Entity.CAT_CODE == "") {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataMiss", ""));
        return _Entity;
      }

      objRetrieveEntity = new CriteriaRetrieve(typeof(CATRTBMEntity));
      objCondition = objRetrieveEntity.NewCondition();
      objCondition.Equals("CAT_CODE", _Entity.CAT_CODE);
      // Restricts the lookup to rows this user may delete. A row outside those rights reports
      // DataNotFd, the same as a missing one.
      _DataPermission.DeleteCondition( objCondition );

      EntityObject objEntity = Trans.RetrieveEntity(objRetrieveEntity);
      if (objEntity != null) {
        if (objEntity.Verified) {
          Trans.DeleteEntity(objEntity);
        }
        else {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataNotFd", ""));
        return _Entity;
        }
      }
      else {
        _Entity.Exceptions.Add(new LogisticException("CAT_CODE", "DataNotFd", "" ));
      }
      return _Entity;
    }
    /// <summary>
    /// A hook for screen-specific actions; it returns the entity unchanged.
    /// </summary>
    public UID02155AE UserDefine(XEventArgs objEventArgs, UID02155AE _Entity) {
      return _Entity;
    }
    /// <summary>
    /// Returns false for null or an empty name, and true only when every character after trimming
    /// is a letter, a digit, '_' or '.'.
    /// </summary>
    private static bool IsColumnName(string _Name) {
      if (_Name == null || _Name.Trim() == "") {
        return false;
      }
      foreach (char c in _Name.Trim()) {
        if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.')) {
          return false;
        }
      }
      return true;
    }
  }
}
