-- Key database (Keydata.mdb) as SQLite: created by the OleDb stand-in when the file is missing.
CREATE TABLE TC_InitData (
    client_code INT,
    section_index INT
);
