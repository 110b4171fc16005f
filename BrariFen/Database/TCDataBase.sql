-- Main database (TCDataBase.mdb) as SQLite: created by the OleDb stand-in when the file is missing.
-- Money is DECIMAL, flags INT 0/1, datetimes DATETIME holding 'yyyy-MM-dd HH:mm:ss' text,
-- text compares case-insensitively as in Jet.

CREATE TABLE TC_OperateMachine (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_num INT NOT NULL DEFAULT 0,
    operator_num INT,
    person_num TEXT COLLATE NOCASE,
    person_name TEXT COLLATE NOCASE,
    card_num INT NOT NULL DEFAULT 0,
    card_level INT NOT NULL DEFAULT 0,
    sell_mode INT NOT NULL DEFAULT 0,
    sell_type INT NOT NULL DEFAULT 0,
    use_count INT NOT NULL DEFAULT 0,
    operate_amt DECIMAL NOT NULL DEFAULT 0,
    less_amt DECIMAL NOT NULL DEFAULT 0,
    personal_operate_amt DECIMAL NOT NULL DEFAULT 0,
    personal_less_amt DECIMAL NOT NULL DEFAULT 0,
    month_subsidy_operate_amt DECIMAL NOT NULL DEFAULT 0,
    add_subsidy_operate_amt DECIMAL NOT NULL DEFAULT 0,
    month_subsidy_less_amt DECIMAL NOT NULL DEFAULT 0,
    add_subsidy_less_amt DECIMAL NOT NULL DEFAULT 0,
    giving_operate_amt DECIMAL NOT NULL DEFAULT 0,
    giving_less_amt DECIMAL NOT NULL DEFAULT 0,
    discount_giving_amt DECIMAL NOT NULL DEFAULT 0,
    is_error INT NOT NULL DEFAULT 0,
    is_refund INT NOT NULL DEFAULT 0,
    is_solve INT NOT NULL DEFAULT 0,
    operate_time DATETIME NOT NULL,
    solve_time DATETIME,
    department TEXT COLLATE NOCASE
);

CREATE TABLE TC_Person (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    person_num TEXT COLLATE NOCASE NOT NULL UNIQUE,
    person_name TEXT COLLATE NOCASE,
    department TEXT COLLATE NOCASE,
    card_num INT NOT NULL DEFAULT 0,
    card_level INT NOT NULL DEFAULT 0,
    guaranty DECIMAL DEFAULT 0,
    status INT NOT NULL DEFAULT 0,
    is_guaranty INT DEFAULT 0,
    is_balance INT DEFAULT 0,
    create_time DATETIME,
    destroy_time DATETIME,
    card_code INT DEFAULT 0,
    less_amt DECIMAL DEFAULT 0
);

CREATE TABLE TC_CardNo (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    create_time DATETIME
);

CREATE TABLE TC_OperateCard (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    person_num TEXT COLLATE NOCASE,
    card_num INT,
    type INT,
    operate_time DATETIME
);

CREATE TABLE TC_BackList (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    card_num INT,
    create_time DATETIME
);

CREATE TABLE TC_Subsidy (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    person_num TEXT COLLATE NOCASE,
    subsidy_date DATETIME NOT NULL,
    subsidy_type INT NOT NULL,
    subsidy_amt DECIMAL NOT NULL,
    is_obtain INT NOT NULL DEFAULT 0,
    obtain_time DATETIME,
    publish_time DATETIME
);

CREATE TABLE TC_Machine (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    serial_no INT,
    ip TEXT COLLATE NOCASE,
    port TEXT COLLATE NOCASE,
    com_name TEXT COLLATE NOCASE,
    baud_rate TEXT COLLATE NOCASE,
    m_password TEXT COLLATE NOCASE,
    connect_mode INT NOT NULL DEFAULT 0,
    type INT NOT NULL DEFAULT 0,
    use_place TEXT COLLATE NOCASE
);

CREATE TABLE TC_MachineConfig (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_id INT,
    sell_mode INT,
    sell_type INT,
    is_continue INT,
    is_language INT,
    sell_max_amount DECIMAL,
    card_level INT,
    title TEXT COLLATE NOCASE,
    is_open_login INT,
    is_use_password INT,
    weller_valid INT,
    is_chang_amt INT,
    is_limit_amt_count INT,
    is_limit_time INT,
    is_limit_day INT,
    is_min_limit_amt INT,
    is_discount INT,
    discount_type INT,
    discount_start_time TEXT COLLATE NOCASE DEFAULT '',
    discount_end_time TEXT COLLATE NOCASE DEFAULT '',
    is_subsidy INT,
    subsidy_start_day INT,
    subsidy_end_day INT,
    withdrawal_max_amt DECIMAL
);

CREATE TABLE TC_Discount (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_id INT,
    card_level INT,
    discount INT
);

CREATE TABLE TC_MachineLimit (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_id INT,
    time_id INT,
    card_level INT,
    limit_amt DECIMAL,
    limit_count INT
);

CREATE TABLE TC_MachineBalanceLimit (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_id INT,
    card_level INT,
    card_min_balance INT
);

CREATE TABLE TC_TimeSection (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    machine_id INT,
    time_name TEXT COLLATE NOCASE,
    start_hour INT,
    start_minute INT,
    start_next_day INT,
    end_hour INT,
    end_minute INT,
    end_next_day INT,
    fixed_amount DECIMAL
);

CREATE TABLE TC_Operator (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    operate_num INT,
    operate_name TEXT COLLATE NOCASE,
    o_password TEXT COLLATE NOCASE,
    operate_type INT
);

CREATE TABLE TC_Machine_Operator (
    machine_id INT,
    operator_id INT
);

CREATE TABLE TC_Part (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    part_num INT,
    part_name TEXT COLLATE NOCASE
);

CREATE TABLE TC_Giving (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    card_level INT,
    min_amt DECIMAL,
    max_amt DECIMAL,
    type INT,
    giving_amt DECIMAL
);

CREATE TABLE TC_CardSetting (
    card_level INT,
    is_clear_giving INT,
    is_withdrawal_subsidy INT,
    is_giving_rule INT,
    is_giving_level INT,
    amt_section_count INT
);

CREATE TABLE TC_CardReader (
    machine_name TEXT COLLATE NOCASE,
    com_name TEXT COLLATE NOCASE,
    baud_rate INT,
    is_buzzing INT
);

CREATE TABLE TC_InitData (
    client_code INT,
    section_index INT
);

CREATE TABLE Users (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    u_name TEXT COLLATE NOCASE,
    u_pwd TEXT COLLATE NOCASE,
    mark TEXT COLLATE NOCASE
);

INSERT INTO Users (u_name, u_pwd, mark) VALUES ('admin', 'admin', '系统管理员');
INSERT INTO TC_CardReader (machine_name, com_name, baud_rate, is_buzzing) VALUES ('读卡器', '/dev/ttyUSB9', 9600, 0);
INSERT INTO TC_CardSetting (card_level, is_clear_giving, is_withdrawal_subsidy, is_giving_rule, is_giving_level, amt_section_count) VALUES (10, 0, 0, 0, 0, 0);
INSERT INTO TC_Operator (operate_num, operate_name, o_password, operate_type) VALUES (1, '管理员', '0', 1);
INSERT INTO TC_Part (part_num, part_name) VALUES (1, '默认部门');
