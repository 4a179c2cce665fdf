-- Tables of the SyriTia Import module, as its code reads and writes them.
CREATE TABLE IF NOT EXISTS CoprarHdr (
  scn varchar(20) NOT NULL,
  vesselname varchar(50),
  voyno varchar(20),
  eta datetime,
  open_date datetime,
  closing_date datetime
);

CREATE TABLE IF NOT EXISTS Web_CoprarHdr (
  scn varchar(20) NOT NULL,
  refno varchar(20) NOT NULL,
  agent varchar(10),
  status varchar(1),
  trx_type varchar(3),
  submitted_date datetime
);

CREATE TABLE IF NOT EXISTS CoprarItem (
  scn varchar(20) NOT NULL,
  refno varchar(20) NOT NULL,
  containerno varchar(15) NOT NULL,
  cont_size varchar(2),
  cont_status varchar(1),
  cont_type varchar(10),
  seal_no varchar(20),
  gross_weight decimal(12,3),
  gross_weight_unit varchar(3),
  isDG tinyint(1),
  DG_Remark varchar(100),
  operator varchar(10),
  imo varchar(10),
  unno varchar(10),
  dg_class varchar(10),
  transhipment tinyint(1),
  temperature decimal(6,1),
  restow tinyint(1),
  customs tinyint(1),
  fumigation tinyint(1),
  stuffing tinyint(1)
);

CREATE TABLE IF NOT EXISTS ImportItem (
  scn varchar(20) NOT NULL,
  refno varchar(20),
  containerno varchar(15) NOT NULL,
  CustomK1No varchar(30),
  cylocation varchar(20),
  contStatus varchar(1),
  contType varchar(4),
  size varchar(2),
  tonnage decimal(12,3)
);

CREATE TABLE IF NOT EXISTS gatepass (
  scn varchar(20) NOT NULL,
  BookRefNo varchar(20),
  containerno varchar(15) NOT NULL,
  CustomNo varchar(30)
);

CREATE TABLE IF NOT EXISTS master_scn (
  internal_scn varchar(20) NOT NULL,
  scn_no varchar(20),
  vsl_name varchar(50),
  voy_no varchar(20),
  eta datetime,
  etd datetime,
  open_date datetime,
  closing_date datetime
);

CREATE TABLE IF NOT EXISTS master_port (code varchar(5) NOT NULL, name varchar(50));
CREATE TABLE IF NOT EXISTS master_trader (code varchar(10) NOT NULL, name varchar(50));
CREATE TABLE IF NOT EXISTS master_conttype (code varchar(10) NOT NULL, name varchar(50));
