-- TRANSPORTER company database: the business schema, the two procedures and the few rows the
-- screens need to run. MariaDB dialect, written from the SQL in the screens and reports
-- (src/Transporter/*.cs, src/Transporter/REPORT/*.cs); the program itself speaks T-SQL to the
-- SQL Server stand-in (stubs/SqlServer), which hands it to this database.
--
-- Apply:   mariadb TRANSPORTER < TRANSPORTER.sql
-- Server:  lower_case_table_names=1, utf8mb4_general_ci (names and text compare without case,
--          as on SQL Server's default collation).
-- Re-applying is safe: tables are created only when missing, views and procedures are
-- replaced, seed rows are added only when missing. The setup tables that REGISTEREDORGANIZATION
-- creates itself (PCSNP_CITY, PCSNP_STATE, PCSNP_CONNECTION, PCSNP_DRIVE, PCSNP_RPTFMT,
-- PCSNP_RPTPATH) are not in this script and are never touched by it.
--
-- Types: the screens pass every amount and quantity as text (often empty), so those columns are
-- varchar; dates go through Convert.ToDateTime, so they are datetime; Ref_Auto is read with
-- Convert.ToInt32 and compared with 1, so it is int.
--
-- Two table families: the PCSNP_* and TELRONO_* names come from two versions of the program.
-- Where one screen writes a table under one prefix and another reads it under the other, one
-- name is the table (the one most writes go to) and the other is a plain view of it
-- (select *), which MariaDB lets INSERT, UPDATE and DELETE go through.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Tables
-- ---------------------------------------------------------------------------------------------

-- Gate passes / challan notes. Written by GATEPASS (as PCSNP_GATEPASS), GATEPASSWOCHALLAN,
-- RACKRRENTRY, CHALLAN (ChallanBill) and MARKETPAYMENT (CH* columns, Status).
CREATE TABLE IF NOT EXISTS TELRONO_GATEPASS (
  ChallanNo        varchar(50)  NULL,
  DateChallan      datetime     NULL,
  RRNO             varchar(50)  NULL,
  Particular       varchar(150) NULL,
  VehicleNo        varchar(50)  NULL,
  FromLocation     varchar(150) NULL,
  ToLocation       varchar(150) NULL,
  BKG              varchar(50)  NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  ADVAMOUNT        varchar(50)  NULL,
  TAMT             varchar(50)  NULL,
  PAMT             varchar(50)  NULL,
  BAMT             varchar(50)  NULL,
  Status           varchar(20)  NULL,
  RRTYPE           varchar(20)  NULL,
  ChallanStatus    varchar(20)  NULL,
  UCLAIM           varchar(20)  NULL,
  ChallanRemark    varchar(255) NULL,
  Session          varchar(50)  NULL,
  EntryType        varchar(20)  NULL,
  VehicleOwner     varchar(150) NULL,
  Expenseshead     varchar(150) NULL,
  Expenses         varchar(50)  NULL,
  LabourPayment    varchar(50)  NULL,
  AdvanceDiesel    varchar(50)  NULL,
  Dala             varchar(50)  NULL,
  Fooding          varchar(50)  NULL,
  ExtraLabelOne    varchar(150) NULL,
  ExtraALOne       varchar(20)  NULL,
  ExtraValOne      varchar(50)  NULL,
  ExtraLabelTwo    varchar(150) NULL,
  ExtraALTwo       varchar(20)  NULL,
  ExtraValTwo      varchar(50)  NULL,
  OtherExpenses    varchar(50)  NULL,
  ChallanSubmit    varchar(20)  NULL,
  ChallanBill      varchar(20)  NULL,
  RREntryNo        varchar(50)  NULL,
  PartyName        varchar(150) NULL,
  Remark           varchar(255) NULL,
  CHFAIRAMT        varchar(50)  NULL,
  CHFAIRVAL        varchar(50)  NULL,
  CHUNLOADINGAMT   varchar(50)  NULL,
  CHUNLOADINGVAL   varchar(50)  NULL,
  CHGROSSAMT       varchar(50)  NULL,
  CHADVANCEAMT     varchar(50)  NULL,
  CHPMTDATE        datetime     NULL,
  KEY ix_gatepass_challan (ChallanNo, Session, EntryType),
  KEY ix_gatepass_rrentry (RREntryNo, Session),
  KEY ix_gatepass_date (Session, DateChallan)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Freight bill lines, one row per challan. Written by CHALLAN; read by CHALLANFORM, TIOREPORT
-- and (as PCSNP_CHALLAN) TRANSPORTATIONFORM.
CREATE TABLE IF NOT EXISTS TELRONO_CHALLAN (
  BILLNO           varchar(50)  NULL,
  BILLDATE         datetime     NULL,
  CHALLANNO        varchar(50)  NULL,
  CHALLANDATE      datetime     NULL,
  VEHICLENO        varchar(50)  NULL,
  PARTICULAR       varchar(150) NULL,
  FROMLOCATION     varchar(150) NULL,
  TOLOCATION       varchar(150) NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  KM               varchar(50)  NULL,
  FAMOUNT          varchar(50)  NULL,
  LOADING          varchar(50)  NULL,
  UNLOADING        varchar(50)  NULL,
  TOLL             varchar(50)  NULL,
  FAIR             varchar(50)  NULL,
  GAMOUNT          varchar(50)  NULL,
  TDSPER           varchar(50)  NULL,
  TDSAMT           varchar(50)  NULL,
  TAMOUNT          varchar(50)  NULL,
  BKG              varchar(50)  NULL,
  VEHICLEOWNER     varchar(150) NULL,
  SESSION          varchar(50)  NULL,
  ENTRYTYPE        varchar(20)  NULL,
  CONSIGNEE        varchar(150) NULL,
  CONSIGNOR        varchar(150) NULL,
  KEY ix_challan_bill (BILLNO, SESSION, ENTRYTYPE),
  KEY ix_challan_challan (CHALLANNO, SESSION)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Rack bill lines, one row per route line. Written by GENERATEBILL; read by BILLFORM (as
-- TELRONO_GENERATEBILL).
CREATE TABLE IF NOT EXISTS PCSNP_GENERATEBILL (
  BILLNO           varchar(50)  NULL,
  RRNO             varchar(50)  NULL,
  BILLDATE         datetime     NULL,
  PARTICULAR       varchar(150) NULL,
  FROMLOCATION     varchar(150) NULL,
  TOLOCATION       varchar(150) NULL,
  BKG              varchar(50)  NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  DISTANCE         varchar(50)  NULL,
  AMOUNT           varchar(50)  NULL,
  GAMOUNT          varchar(50)  NULL,
  TDSPER           varchar(50)  NULL,
  TDSAMT           varchar(50)  NULL,
  TAMOUNT          varchar(50)  NULL,
  SESSION          varchar(50)  NULL,
  KEY ix_generatebill_bill (BILLNO, SESSION),
  KEY ix_generatebill_rr (RRNO, SESSION)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Market payment lines, one row per challan. Written by MARKETPAYMENT; read by
-- MKTPAMTPRINTFORM and MKTPMTSAVEREPORT. FIRM is selected but never written (stays NULL).
CREATE TABLE IF NOT EXISTS TELRONO_MARKETPAYMENT (
  MPNO             varchar(50)  NULL,
  MPDATE           datetime     NULL,
  CHALLANNO        varchar(50)  NULL,
  VEHICLENO        varchar(50)  NULL,
  VEHICLEOWNER     varchar(150) NULL,
  FROMLOCATION     varchar(150) NULL,
  TOLOCATION       varchar(150) NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  FAIRAMT          varchar(50)  NULL,
  FAIRVAL          varchar(50)  NULL,
  UNLOADAMT        varchar(50)  NULL,
  UNLOADVAL        varchar(50)  NULL,
  GROSSAMT         varchar(50)  NULL,
  ADVANCEAMT       varchar(50)  NULL,
  PMTDATE          datetime     NULL,
  STATUS           varchar(20)  NULL,
  SESSION          varchar(50)  NULL,
  FIRM             varchar(150) NULL,
  KEY ix_marketpayment_mp (MPNO, SESSION),
  KEY ix_marketpayment_challan (CHALLANNO, SESSION)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- RR (railway receipt) stock entries. No screen in the tree writes them; read by RACKRRENTRY,
-- BILLFORM, RACKRRENTRYFORM, and (as PCSNP_STOCKENTRY) GENERATEBILL and SEFORM.
CREATE TABLE IF NOT EXISTS TELRONO_STOCKENTRY (
  RRNo             varchar(50)  NULL,
  DateRR           datetime     NULL,
  Particular       varchar(150) NULL,
  BKG              varchar(50)  NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  WGNO             varchar(50)  NULL,
  GBAG             varchar(50)  NULL,
  DBAG             varchar(50)  NULL,
  OBAG             varchar(50)  NULL,
  OBAGHEAD         varchar(150) NULL,
  LEXPENSE         varchar(50)  NULL,
  SEXPENSE         varchar(50)  NULL,
  OEXPHEAD         varchar(150) NULL,
  OEXPENSE         varchar(50)  NULL,
  Rate             varchar(50)  NULL,
  Amount           varchar(50)  NULL,
  Remark           varchar(255) NULL,
  Session          varchar(50)  NULL,
  KEY ix_stockentry_rr (RRNo, Session)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- RR labour entries and their labour-load lines. Read only, by RRLABOURENTRYFORM.
CREATE TABLE IF NOT EXISTS TELRONO_RRLABOURENTRY (
  RRNo             varchar(50)  NULL,
  DateRR           datetime     NULL,
  Particular       varchar(150) NULL,
  BKG              varchar(50)  NULL,
  BAG              varchar(50)  NULL,
  MT               varchar(50)  NULL,
  GBAG             varchar(50)  NULL,
  DBAG             varchar(50)  NULL,
  OBAG             varchar(50)  NULL,
  WGNO             varchar(50)  NULL,
  OBAGHEAD         varchar(150) NULL,
  Session          varchar(50)  NULL,
  KEY ix_rrlabourentry_rr (RRNo, Session)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TELRONO_RRLABOURLOAD (
  LRRNO            varchar(50)  NULL,
  LLABOURNAME      varchar(150) NULL,
  LLOCATION        varchar(150) NULL,
  LWAGON           varchar(50)  NULL,
  LRSWAGON         varchar(50)  NULL,
  LWAGONTOTAL      varchar(50)  NULL,
  LBAGLOAD         varchar(50)  NULL,
  LRSBAG           varchar(50)  NULL,
  LBAGTOTAL        varchar(50)  NULL,
  LTYPE            varchar(20)  NULL,
  LSESSION         varchar(50)  NULL,
  KEY ix_rrlabourload_rr (LRRNO, LSESSION)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Document counters. One row per numbered document and session: the screen shows
-- Prefix + Reference_No (Reference_No is the next number, zero-padded text) and, after a NEW
-- save, writes back Reference_No + 1 at the same width. Ref_Auto = 1 means automatic numbering.
-- CHALLAN and MARKETPAYMENT match the code in both Transaction_Description and Location;
-- RACKRRENTRY reads by Transaction_Description and updates by both; GENERATEBILL (as
-- PCSNP_TRANSACTION_TYPE) and the two procedures use Transaction_Description only.
CREATE TABLE IF NOT EXISTS TELRONO_TRANSACTION_TYPE (
  Transaction_Description varchar(100) NULL,
  Location         varchar(100) NULL,
  Session          varchar(50)  NULL,
  Ref_Auto         int          NULL,
  Prefix           varchar(20)  NULL,
  Reference_No     varchar(30)  NULL,
  KEY ix_transaction_type (Transaction_Description, Session)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- The firm. Every screen and report takes the first row with User_Level='T' as the firm name.
CREATE TABLE IF NOT EXISTS TELRONO_ORGANIZATION (
  Organization_Name varchar(150) NULL,
  User_Level       varchar(20)  NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Look-up lists (autocomplete, kg per bag, route rates). No screen writes them.
CREATE TABLE IF NOT EXISTS TELRONO_PARTICULAR (
  Particular       varchar(150) NULL,
  PBKG             varchar(50)  NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TELRONO_LOCATION (
  Location         varchar(150) NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS TELRONO_ROUTE (
  FROMLOCATION     varchar(150) NULL,
  TOLOCATION       varchar(150) NULL,
  DISTANCE         varchar(50)  NULL,
  FAIR             varchar(50)  NULL,
  LOADING          varchar(50)  NULL,
  UNLOADING        varchar(50)  NULL,
  KEY ix_route (FROMLOCATION, TOLOCATION)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Views: the other prefix's name for each shared table
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_GATEPASS AS SELECT * FROM TELRONO_GATEPASS;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_CHALLAN AS SELECT * FROM TELRONO_CHALLAN;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW TELRONO_GENERATEBILL AS SELECT * FROM PCSNP_GENERATEBILL;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_STOCKENTRY AS SELECT * FROM TELRONO_STOCKENTRY;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_TRANSACTION_TYPE AS SELECT * FROM TELRONO_TRANSACTION_TYPE;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_ORGANIZATION AS SELECT * FROM TELRONO_ORGANIZATION;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_PARTICULAR AS SELECT * FROM TELRONO_PARTICULAR;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_LOCATION AS SELECT * FROM TELRONO_LOCATION;
CREATE OR REPLACE SQL SECURITY INVOKER VIEW PCSNP_ROUTE AS SELECT * FROM TELRONO_ROUTE;

-- ---------------------------------------------------------------------------------------------
-- Procedures (GATEPASSWOCHALLAN numbers its entries through these)
-- ---------------------------------------------------------------------------------------------
-- The counter is the TELRONO_TRANSACTION_TYPE row with Transaction_Description =
-- @Transaction_Description ('ENTRY(W/O CHALLAN)') and Session = @Session. @SubFirm and @Firm
-- (the firm name) are accepted and not used: one database holds one firm.
--
-- GETRACKENTRYWOCSERIES(IN Transaction_Description, IN Session, IN SubFirm, IN Firm,
--                       OUT CurrNo varchar(30))
--   The number a NEW entry will get, for display: CurrNo = Prefix + Reference_No. Does not
--   advance the counter. NULL when the session has no counter row (the form then shows an empty
--   number and refuses to save).
-- GETCURRRACKENTRYWOCSERIES(IN Transaction_Description, IN Session, IN SubFirm, IN Firm,
--                           OUT CurrPrefix varchar(30), OUT CurrNo varchar(30))
--   Takes that number for the save: CurrPrefix = Prefix, CurrNo = Reference_No (the form stores
--   CurrPrefix + CurrNo, the same text the first procedure showed) and advances the counter the
--   way the screens do: the first run of digits + 1, zero-padded to the same width
--   ("00041" -> "00042", "999" -> "1000"). Runs in its own transaction with the row locked.
-- Parameter names are the ones the form passes, so a call by name maps onto them.

DELIMITER //

CREATE OR REPLACE PROCEDURE GETRACKENTRYWOCSERIES(
  IN  Transaction_Description varchar(100),
  IN  Session   varchar(50),
  IN  SubFirm   varchar(150),
  IN  Firm      varchar(150),
  OUT CurrNo    varchar(30))
  SQL SECURITY INVOKER
BEGIN
  SET CurrNo = (SELECT CONCAT(IFNULL(t.Prefix, ''), t.Reference_No)
                  FROM TELRONO_TRANSACTION_TYPE t
                 WHERE t.Transaction_Description = Transaction_Description
                   AND t.Session = Session
                 ORDER BY t.Reference_No DESC
                 LIMIT 1);
END //

CREATE OR REPLACE PROCEDURE GETCURRRACKENTRYWOCSERIES(
  IN  Transaction_Description varchar(100),
  IN  Session   varchar(50),
  IN  SubFirm   varchar(150),
  IN  Firm      varchar(150),
  OUT CurrPrefix varchar(30),
  OUT CurrNo    varchar(30))
  SQL SECURITY INVOKER
BEGIN
  DECLARE v_prefix varchar(30) DEFAULT NULL;
  DECLARE v_no     varchar(30) DEFAULT NULL;
  DECLARE v_digits varchar(30);
  DECLARE v_next   varchar(30);
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_no = NULL;
  DECLARE EXIT HANDLER FOR SQLEXCEPTION
  BEGIN
    ROLLBACK;
    RESIGNAL;
  END;

  START TRANSACTION;
  SELECT IFNULL(t.Prefix, ''), t.Reference_No INTO v_prefix, v_no
    FROM TELRONO_TRANSACTION_TYPE t
   WHERE t.Transaction_Description = Transaction_Description
     AND t.Session = Session
   ORDER BY t.Reference_No DESC
   LIMIT 1
   FOR UPDATE;
  -- (no row: CurrPrefix and CurrNo come back NULL and nothing is advanced)

  SET v_digits = REGEXP_SUBSTR(IFNULL(v_no, ''), '[0-9]+');
  IF v_digits <> '' THEN
    SET v_next = CAST(CAST(v_digits AS DECIMAL(30, 0)) + 1 AS CHAR);
    SET v_next = LPAD(v_next, GREATEST(CHAR_LENGTH(v_digits), CHAR_LENGTH(v_next)), '0');
    UPDATE TELRONO_TRANSACTION_TYPE t
       SET t.Reference_No = v_next
     WHERE t.Transaction_Description = Transaction_Description
       AND t.Session = Session
       AND t.Reference_No = v_no;
  END IF;
  COMMIT;

  SET CurrPrefix = v_prefix;
  SET CurrNo = v_no;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Seed rows: only what a screen cannot run without
-- ---------------------------------------------------------------------------------------------
-- Counters are per session: every screen reads its counter with Session = the session typed on
-- the main window (LOGIN.label13). These are for session '2026-2027'; another session needs its
-- own rows (re-apply with: mariadb --init-command="SET @seed_session='2027-2028'" TRANSPORTER
-- < TRANSPORTER.sql).
SET @seed_session = COALESCE(@seed_session, '2026-2027');

INSERT INTO TELRONO_TRANSACTION_TYPE (Transaction_Description, Location, Session, Ref_Auto, Prefix, Reference_No)
SELECT s.code, s.code, @seed_session, 1, s.prefix, '00001'
  FROM (          SELECT 'TBILL'  AS code, 'TB-'  AS prefix   -- CHALLAN: transportation bill
        UNION ALL SELECT 'IFBILL',          'IF-'             -- CHALLAN: PELROTOR bill
        UNION ALL SELECT 'OBILL',           'OB-'             -- CHALLAN: other bill
        UNION ALL SELECT 'LBILL',           'LB-'             -- CHALLAN: loading bill
        UNION ALL SELECT 'BBILL',           'BT-'             -- CHALLAN: bilty
        UNION ALL SELECT 'WBILL',           'WB-'             -- CHALLAN: wheat bill
        UNION ALL SELECT 'SBILL',           'SB-'             -- CHALLAN: soda bill
        UNION ALL SELECT 'MPMT',            'MP-'             -- MARKETPAYMENT
        UNION ALL SELECT 'BILL',            'RB-'             -- GENERATEBILL (rack bill)
        UNION ALL SELECT 'RACKRR',          'RK-'             -- RACKRRENTRY (rack RR entry)
        UNION ALL SELECT 'ENTRY(W/O CHALLAN)', 'WOC-'         -- GATEPASSWOCHALLAN (procedures)
       ) s
 WHERE NOT EXISTS (SELECT 1 FROM TELRONO_TRANSACTION_TYPE t
                    WHERE t.Transaction_Description = s.code AND t.Session = @seed_session);

INSERT INTO TELRONO_ORGANIZATION (Organization_Name, User_Level)
SELECT 'TRANSPORTER', 'T' FROM DUAL
 WHERE NOT EXISTS (SELECT 1 FROM TELRONO_ORGANIZATION WHERE User_Level = 'T');
