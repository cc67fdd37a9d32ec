-- The rows of screen UID02155A in the framework's tables: its list query, button set, captions and options.
INSERT INTO ZZSQL (USQL_CODE, SQL_TEXT) VALUES ('QID02155A',
  'SELECT CATRTBM.CAT_CODE, CATRTBM.CAT_NAME01, CATRTBM.CLASS_CODE, CATRTBM.MBC_CODE, CATRTBM.UOM_CODE, CATRTBM.UOM_ENG FROM CATRTBM');
INSERT INTO ZZBTNS (BTNS_CODE, EVENT_ARGS, CAPTION, NEED_DATA) VALUES
  ('UPDATE', 'RETRIEVE:FIRST', 'First', 'NO'), ('UPDATE', 'RETRIEVE:PREV', 'Previous', 'NO'),
  ('UPDATE', 'RETRIEVE:NEXT', 'Next', 'NO'), ('UPDATE', 'RETRIEVE:LAST', 'Last', 'NO'),
  ('UPDATE', 'RETRIEVE:KEY', 'Retrieve', 'NO'), ('UPDATE', 'RETRIEVE:CANCEL', 'Cancel', 'NO'),
  ('UPDATE', 'RETRIEVE:ACTIVETAB', 'Back to tab', 'NO'), ('UPDATE', 'DEFAULT', 'Defaults', 'NO'),
  ('UPDATE', 'ADDNEW', 'Add', 'NO'), ('UPDATE', 'UPDATE', 'Update', 'YES'), ('UPDATE', 'DELETE', 'Delete', 'YES'),
  ('UPDATE', 'USERDEF:UID02155A', 'Action', 'NO');
INSERT INTO ZZCAPTION (UID_CODE, LABEL_ID, CAPTION) VALUES
  ('UID02155A', 'lbl_ZZLOOKUP_ANY_COLUMN', 'Any column'), ('UID02155A', 'lbl_CAT_CODE', 'Item code'),
  ('UID02155A', 'lbl_CAT_NAME01', 'Item name'), ('UID02155A', 'lbl_CLASS_CODE', 'Class'),
  ('UID02155A', 'lbl_MBC_CODE', 'Make or buy'), ('UID02155A', 'lbl_UOM_CODE', 'Unit'),
  ('UID02155A', 'lbl_UOM_ENG', 'Purchase unit'), ('UID02155A', 'lbl_LEAD_TM', 'Lead time'),
  ('UID02155A', 'lbl_MIN_ORD', 'Minimum order'), ('UID02155A', 'lbl_MIN_STK', 'Minimum stock'),
  ('UID02155A', 'lbl_PKG_ORD', 'Order package'), ('UID02155A', 'lbl_BACK_FLUSH', 'Backflush'),
  ('UID02155A', 'lbl_USECURITY_CODE1', 'Security code 1'), ('UID02155A', 'lbl_USECURITY_CODE2', 'Security code 2'),
  ('UID02155A', 'lbl_USECURITY_CODE3', 'Security code 3'), ('UID02155A', 'lbl_USECURITY_CODE4', 'Security code 4'),
  ('UID02155A', 'lbl_USECURITY_CODE5', 'Security code 5'), ('UID02155A', 'lbl_USECURITY_CODE6', 'Security code 6'),
  ('UID02155A', 'lbl_USECURITY_RIGHT', 'Security right'), ('UID02155A', 'lbl_USTAGE_CODE', 'Stage'),
  ('UID02155A', 'lbl_UZADD_DATE', 'Added on'), ('UID02155A', 'lbl_UZADD_USER', 'Added by'),
  ('UID02155A', 'lbl_UZCHG_DATE', 'Changed on'), ('UID02155A', 'lbl_UZCHG_USER', 'Changed by'),
  ('UID02155A', 'lbl_UXDIR_CODE', 'Folder'), ('UID02155A', 'lbl_XUID_CODE', 'Screen');
INSERT INTO ZZOPTION (OPT_CODE, OPT_KEY, OPT_NAME) VALUES
  ('OPT_MBC_CLASS', 'M', 'Make'), ('OPT_MBC_CLASS', 'B', 'Buy'), ('OPT_MBC_CLASS', 'C', 'Consigned');
