/*
 * Web action for the UID02155A page that ties a view (UID02155AV), a model (UID02155AM) and a
 * UID02155AE entity together. OnInit must run first: it loads request state into the view and
 * copies the database name, event arguments and status into the base action. Process then opens a
 * writable StreamContext, shares it with the model and calls base.Process, rolling back on error
 * and closing it in every case. Each On* override calls one model method. On zero exceptions it
 * commits, or for retrieve and user-defined events only accepts the result, then moves the entity
 * and stage codes to the view. Render writes the view out.
 */
using System;
using Ixlelin.Framework.Business;   
using Dot.StreamObject;          
using System.Web;
using System.Web.UI;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;

namespace Ixlelin.UserPanel
{
	public class UID02155AUI : Ixlelin.Framework.Business.BaseAction
	{
		/// <summary>
		/// Tag passed as the source to every ZZTrace call in this class.
		/// </summary>
		private const string ZFILE_NAME = "UID02155AC";
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// Shared by OnRetrieve and OnUserDef: fields set there are what the model receives in
		/// Retrieves and UserDefine.
		/// </summary>
		private Ixlelin.Framework.Business.XEventArgs _XEventArgs = new Ixlelin.Framework.Business.XEventArgs();
		private UID02155AM  _UID02155AM = new UID02155AM();
		private Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
		private Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();
		private Ixlelin.Framework.UI.WebCellsPanel oWebWxfPanel = new Ixlelin.Framework.UI.WebCellsPanel();
		private Ixlelin.Framework.ZZCaptions  _Captions = new Ixlelin.Framework.ZZCaptions();
		private UID02155AV _UID02155AV = new UID02155AV(); 

		public UID02155AUI()
		{

		}

		/// <summary>
		/// Builds the lookup or key data for the event code, always retrieves through the model,
		/// and accepts the result only when the model marks it "Verified". No commit happens here.
		/// </summary>
		public override void OnRetrieve(string cDefined_Code)
		{
			this._XEventArgs.UDEF_CODE = (cDefined_Code);
			UID02155AE oEntity = this._UID02155AV.Entity;
			// LOOKUP has three cases: a named column, the ZZLOOKUP_ANY_COLUMN marker, or no column
			// at all, which falls back to CAT_CODE.
			if (cDefined_Code == "LOOKUP")
			{
				if (this._UID02155AV.ZZWebOption != "")
				{
					if (this._UID02155AV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN")
					{
						this._XEventArgs.Data["LOOKUP_DATA"] = (this._UID02155AV.ZZLookup);
						this._XEventArgs.Data["LOOKUP_COLUMN_NAME"] = (this._UID02155AV.ZZWebOption);
						// Saving the lookup text and column under the "UID02155A" panel key lets a
						// later ACTIVETAB event restore them.
						this._UID02155AV.ZZPanels["UID02155A", "lookup"] = this._UID02155AV.ZZLookup;
						this._UID02155AV.ZZPanels["UID02155A", "column"] = this._UID02155AV.ZZWebOption;       
					}
					else
					{
						// Builds a list with a ';' before each name, covering only the six string
						// columns. It begins ";CATRTBM.CAT_CODE;CATRTBM.CAT_NAME01" and ends
						// ";CATRTBM.UOM_ENG".
						string strLookup = "";
						strLookup += ";CATRTBM.CAT_CODE";      
						strLookup += ";CATRTBM.CAT_NAME01";      
						strLookup += ";CATRTBM.CLASS_CODE";      
						strLookup += ";CATRTBM.MBC_CODE";      
						strLookup += ";CATRTBM.UOM_CODE";      
						strLookup += ";CATRTBM.UOM_ENG";      
						this._XEventArgs.Data["LOOKUP_DATA"] = (this._UID02155AV.ZZLookup);
						this._XEventArgs.Data["LOOKUP_COLUMN_NAME"] = (strLookup);     
						this._UID02155AV.ZZPanels["UID02155A", "lookup"] = this._UID02155AV.ZZLookup;       
						// The marker is stored rather than the built list, so ACTIVETAB restores
						// the marker and the list is rebuilt on the next LOOKUP.
						this._UID02155AV.ZZPanels["UID02155A", "column"] = "ZZLOOKUP_ANY_COLUMN";  
					}
				}
				else
				{
					this._XEventArgs.Data["LOOKUP_DATA"] = (this._UID02155AV.ZZLookup);
					this._XEventArgs.Data["LOOKUP_COLUMN_NAME"] = ("CAT_CODE");
					this._UID02155AV.ZZPanels["UID02155A", "lookup"] = this._UID02155AV.ZZLookup;       
					// The empty column choice is stored, so a later ACTIVETAB restores the CAT_CODE
					// lookup.
					this._UID02155AV.ZZPanels["UID02155A", "column"] = this._UID02155AV.ZZWebOption;       
				}
			}
			else if (cDefined_Code == "PICKUP")
			{
				// ZZEventOpts is split into '|'-separated pairs with name and value divided at
				// '=', and DecodeBase64 is set; CAT_CODE is then read by name.
				Spliter oSpliter = new Spliter(this._UID02155AV.ZZEventOpts);
				oSpliter.Separator = ('|'); 
				oSpliter.Separatorb = ('=');
				oSpliter.DecodeBase64 = true;
				oSpliter.Split();
				oEntity.CAT_CODE = (oSpliter["CAT_CODE"]);
			}
			else if (cDefined_Code == "ACTIVETAB")
			{
				// Restores the lookup, column, stage and view status saved under the "UID02155A"
				// panel key.
				this._UID02155AV.ZZLookup = this._UID02155AV.ZZPanels["UID02155A","lookup"];
				this._UID02155AV.ZZWebOption = this._UID02155AV.ZZPanels["UID02155A", "column"];
				this._UID02155AV.ZZEventStage = (this._UID02155AV.ZZPanels["UID02155A", "stage"]);
				this._UID02155AV.ZZWxfPanel.VIEW_STATUS =( this._UID02155AV.ZZPanels.getVContexts("UID02155A", "view_status"));
				// The key comes from the "UID02104A" panel's XCAT_CODE entry, not from this page's
				// own state.
				oEntity.CAT_CODE =(this._UID02155AV.ZZPanels["UID02104A", "XCAT_CODE"]);
			}
			// This runs for every event code, so CAT_CODE is always the UID02104A panel value when
			// Retrieves is called, replacing anything set above.
			oEntity.CAT_CODE = (this._UID02155AV.ZZPanels["UID02104A", "XCAT_CODE"]);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
			// If the status is not "Verified", the view keeps its previous entity and status codes
			// but still receives the new exception list.
			oEntity = this._UID02155AM.Retrieves(this._XEventArgs, oEntity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE); 
			foreach (Dot.StreamObject.LogisticException oEx in oEntity.Exceptions)
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oEx.Name + " - " + oEx.Logistic + " - " + oEx.Refx);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count "+oEntity.Exceptions.Count); 
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, oEntity.CAT_CODE); 
			if (cDefined_Code == "LOOKUP")
			{
				if (oEntity.DATA_STATUS_CODE == "Verified")
				{
					this._UID02155AV.Entity = oEntity;
					this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus; 
					this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
				}              
			}
			else
			{
				if (oEntity.DATA_STATUS_CODE == "Verified")
				{
					this._UID02155AV.Entity = oEntity;
					this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus; 
					this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
				}            
			}
			// Runs on every path, so the view always shows this call's exceptions, an empty list
			// after a clean retrieve.
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		/// <summary>
		/// Applies model defaults to the view's entity. On zero exceptions it commits, then the
		/// view takes the result and the event status and stage.
		/// </summary>
		public override void OnDefault()
		{ 
			UID02155AE oEntity = this._UID02155AM.Default(this._UID02155AV.Entity);
			if (oEntity.Exceptions.Count == 0)
			{
				// Commit comes before the view takes the entity, so the view is only updated with
				// work that was committed.
				base.Trans.Commit();
				this._UID02155AV.Entity = oEntity;
				this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus; 
				this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
			}          
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		/// <summary>
		/// Same pattern as OnDefault, built around the model's Update, with the status and
		/// exception details traced.
		/// </summary>
		public override void OnUpdate()
		{
			UID02155AE oEntity = this._UID02155AM.Update(this._UID02155AV.Entity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE); 
			foreach (Dot.StreamObject.LogisticException oEx in oEntity.Exceptions)
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oEx.Name + " - " + oEx.Logistic + " - " + oEx.Refx);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count "+oEntity.Exceptions.Count); 
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				this._UID02155AV.Entity = oEntity;
				this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus;
				this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
			}          
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		/// <summary>
		/// Same pattern as OnUpdate, built around the model's AddNew.
		/// </summary>
		public override void OnAddNew()
		{
			UID02155AE oEntity = this._UID02155AM.AddNew(this._UID02155AV.Entity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME,"...123456...DATA_STATUS_CODE2 " + oEntity.DATA_STATUS_CODE); 
			foreach (Dot.StreamObject.LogisticException oEx in oEntity.Exceptions)
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + oEx.Name + " - " + oEx.Logistic + " - " + oEx.Refx);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count "+oEntity.Exceptions.Count); 
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				this._UID02155AV.Entity = oEntity;
				this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus; 
				this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
			}          
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		public override void OnDelete()
		{
			// After a clean delete and commit, OnRetrieve("NEXT") runs. "NEXT" matches none of its
			// branches, so it just retrieves by the UID02104A XCAT_CODE value and keeps the result
			// if "Verified".
			UID02155AE oEntity = this._UID02155AM.Delete(this._UID02155AV.Entity);
			if (oEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				this.OnRetrieve("NEXT");
				this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus; 
				this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
			} 		  
			// Replaces the list OnRetrieve just set, so the page shows the delete's exceptions.
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		/// <summary>
		/// Passes the action code, defined code, current view status and the sender "UID02155A" to
		/// the model's UserDefine. This handler commits nothing itself.
		/// </summary>
		public override void OnUserDef(string cAction_Code, string cDefined_Code)
		{
			this._XEventArgs.UDEF_CODE = (cDefined_Code);
			this._XEventArgs.Events = (cAction_Code);
			this._XEventArgs.STATUS_CODE = this._UID02155AV.ZZVIEW_STATUS_CODE;
			this._XEventArgs.Sender = "UID02155A";
			UID02155AE oEntity = this._UID02155AM.UserDefine(this._XEventArgs,this._UID02155AV.Entity);
			if (oEntity.Exceptions.Count == 0)
			{
			  this._UID02155AV.Entity = oEntity;
			  this._UID02155AV.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZEventStatus;
			  this._UID02155AV.ZZVIEW_STAGEU_CODE = this._UID02155AV.ZZEventStage;
			  Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);            
			}
			this._UID02155AV.Exceptions = oEntity.Exceptions;
		}

		public override void Process()
		{
			try
			{
				// A new writable context is made per Process call, and DbName must already be set
				// by OnInit.
				base.Trans = new Dot.StreamObject.StreamContext(this.DbName);
				base.Trans.Writeable = true;
				// The model shares this context, so its writes are part of the same commit or
				// rollback done by the handlers and the catch blocks.
				this._UID02155AM.Trans = base.Trans;
				// ZZLiveBlock is copied before Initialize so the model has it during
				// initialisation.
				this._UID02155AM.ZZLiveBlock = this._UID02155AV.ZZLiveBlock;
				this._UID02155AM.Initialize();
				base.Process();
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Process");
			}
			catch (Dot.StreamObject.LogisticException oEx)
			{
				// A LogisticException goes into the view's list before rollback; a failure during
				// rollback is only traced.
				this._UID02155AV.Exceptions.Add(oEx);
				Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, oEx);
				try
				{
					base.Trans.RollBack();
				}
				catch (Exception ex)
				{
					Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, ex);
				}
			}
			catch (Exception ex)
			{
				// Any other error is shown as well, so the page does not read as a success.
				this._UID02155AV.Exceptions.Add(new Dot.StreamObject.LogisticException("UID02155A", ex.GetType().Name, ex.Message));
				// Traced before the rollback attempt, so the original error is logged even if
				// rollback fails.
				Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, ex);
				try
				{
					base.Trans.RollBack();
				}
				catch (Exception)
				{
				}
			}
			finally
			{
				// Close runs on success and on both error paths.
				base.Trans.Close();
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Finally");
			}
		}

		/// <summary>
		/// The view must be initialised from the HttpContext first, because DbName, event
		/// arguments, view status and logon id are all read from it. setValue runs last.
		/// </summary>
		public override void OnInit(System.Web.HttpContext objHttpContext)
		{
			_UID02155AV.OnInit(objHttpContext);
			base.DbName = (this._UID02155AV.DbName);
			base.ZZEventArgs = (this._UID02155AV.ZZEventArgs);
			base.ZZVIEW_STATUS_CODE = this._UID02155AV.ZZVIEW_STATUS_CODE;
			this._UID02155AM.ZZLOGON_ID = this._UID02155AV.ZZLOGON_ID;
			this._UID02155AV.setValue();
		}

		/// <summary>
		/// getValue runs before the view renders, so the view's values are gathered before output.
		/// </summary>
		public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			this._UID02155AV.getValue();
			this._UID02155AV.Render(objTextWriter);
		}
	}
}
