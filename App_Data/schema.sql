CREATE TABLE IF NOT EXISTS admin (ad_unm VARCHAR(50) PRIMARY KEY, ad_pass VARCHAR(50));
INSERT IGNORE INTO admin VALUES ('admin', 'admin');
CREATE TABLE IF NOT EXISTS city (ct_id INT AUTO_INCREMENT PRIMARY KEY, ct_nm VARCHAR(50));
CREATE TABLE IF NOT EXISTS area (ar_id BIGINT AUTO_INCREMENT PRIMARY KEY, ar_nm VARCHAR(50), ar_pin BIGINT);
CREATE TABLE IF NOT EXISTS resident (cr_id INT AUTO_INCREMENT PRIMARY KEY, cr_unm VARCHAR(50), cr_nm VARCHAR(50), cr_mob VARCHAR(15));
CREATE TABLE IF NOT EXISTS employee (ce_id INT AUTO_INCREMENT PRIMARY KEY, ce_unm VARCHAR(50), ce_nm VARCHAR(50), ce_mob VARCHAR(15));
-- sev_ser is 'Connection' or 'Complaint'; sev_doc is the document given, or 'Not Applicable'.
CREATE TABLE IF NOT EXISTS service (sev_ono VARCHAR(20) PRIMARY KEY, sev_ser VARCHAR(20), cr_unm VARCHAR(50), sev_detail VARCHAR(200),
    sev_doc VARCHAR(50), sev_start DATE, sev_status VARCHAR(20) DEFAULT 'Waiting', ce_unm VARCHAR(50));
CREATE TABLE IF NOT EXISTS timer (t_id INT AUTO_INCREMENT PRIMARY KEY, Emp_unm VARCHAR(50), t_time VARCHAR(50), sev_ono VARCHAR(20), t_len BIGINT);
