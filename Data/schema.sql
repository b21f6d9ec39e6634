-- The program's database, for SQLite: sqlite3 Data/GSTBilling2020.mdb < Data/schema.sql
CREATE TABLE CompanyTab (
    CompName TEXT,
    CompAdd1 TEXT,
    CompAdd2 TEXT,
    GSTNo TEXT
);

CREATE TABLE AccountTab (
    CustCode INTEGER DEFAULT 0,
    CustName TEXT,
    AcType INTEGER DEFAULT 0
);

CREATE TABLE ProductTab (
    ProdCode TEXT,
    ProdName TEXT,
    CatName TEXT,
    PurchasePrice REAL DEFAULT 0,
    SellingPrice REAL DEFAULT 0,
    GST INTEGER DEFAULT 0,
    ConvValue REAL DEFAULT 0
);

CREATE TABLE BillDetailTab (
    BillNo INTEGER DEFAULT 0,
    BillDate INTEGER DEFAULT 0,
    RowNo INTEGER DEFAULT 0,
    BillTranType INTEGER DEFAULT 0,
    CustCode INTEGER DEFAULT 0,
    FromAcName TEXT,
    ToAcNo INTEGER DEFAULT 0,
    ToAcName TEXT,
    ProdCode TEXT,
    ProdName TEXT,
    pPrice REAL DEFAULT 0,
    pQty REAL DEFAULT 0,
    sPrice REAL DEFAULT 0,
    sQty REAL DEFAULT 0,
    GST INTEGER DEFAULT 0,
    SGST REAL DEFAULT 0,
    CGST REAL DEFAULT 0,
    IGST REAL DEFAULT 0,
    Cess REAL DEFAULT 0,
    InTotAmt REAL DEFAULT 0,
    OutTotAmt REAL DEFAULT 0
);
