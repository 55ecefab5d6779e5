-- Tables of the ZALTALIO.DataAccess model (Model/ZALTALIO.ssdl), for SQLite.

CREATE TABLE AttributeExtendedInfo (
    AttributeExtendedID INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE CountryInfo (
    TwoLetterISO NVARCHAR NOT NULL PRIMARY KEY,
    ThreeLetterISO NVARCHAR,
    NumberISO SMALLINT,
    EnglishName NVARCHAR,
    ChineseName NVARCHAR,
    TaiwaneseName NVARCHAR,
    HongkongName NVARCHAR
);

CREATE TABLE ExchangeRateInfo (
    ExchangeRateID INTEGER PRIMARY KEY AUTOINCREMENT,
    CurrencyFrom NVARCHAR NOT NULL,
    CurrencyTo NVARCHAR NOT NULL,
    Rate DECIMAL(18,4) NOT NULL
);

CREATE TABLE OrderDetailInfo (
    OrderDetailID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderID INT NOT NULL,
    ProductCode NVARCHAR,
    Quantity INT NOT NULL,
    SalePrice DECIMAL(18,4) NOT NULL,
    TotalPrice DECIMAL(18,4),
    Status SMALLINT NOT NULL,
    OrderHoldingType SMALLINT,
    Remark NVARCHAR,
    CreatedDate DATETIME NOT NULL,
    ImportedDate DATETIME NOT NULL,
    LastUpdatedDate DATETIME NOT NULL
);

CREATE TABLE OrderInfo (
    OrderID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderCode NVARCHAR,
    SIPOrderID NVARCHAR,
    OrderSourceID INT NOT NULL,
    ShopID INT NOT NULL,
    ShippingMethodID INT,
    Email NVARCHAR,
    TotalPrice DECIMAL(18,4) NOT NULL,
    Quantity INT NOT NULL,
    ProductCost DECIMAL(18,4),
    CreatedDate DATETIME NOT NULL
);

CREATE TABLE OrderSourceInfo (
    SourceID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR,
    Code NVARCHAR,
    SyncEnabled BIT NOT NULL,
    SyncAssemblyName NVARCHAR,
    SyncTypeName NVARCHAR,
    EnableDelete BIT NOT NULL
);

CREATE TABLE ShippingLabelTemplateInfo (
    TemplateID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR,
    LabelHeight DECIMAL(18,4) NOT NULL,
    LabelWidth DECIMAL(18,4) NOT NULL,
    MarginBottom DECIMAL(18,4) NOT NULL,
    MarginLeft DECIMAL(18,4) NOT NULL,
    MarginRight DECIMAL(18,4) NOT NULL,
    MarginTop DECIMAL(18,4) NOT NULL,
    PrinterType SMALLINT NOT NULL,
    ShowItemID BIT NOT NULL,
    ShowItemTitle BIT NOT NULL,
    ShowLocalizedCountryName BIT NOT NULL,
    ReturnAddress NVARCHAR,
    TypeName NVARCHAR,
    IsCopy BIT NOT NULL,
    PostOfficePermissionNumber NVARCHAR,
    ShowBarcode BIT NOT NULL,
    ShowOrderCode BIT NOT NULL,
    ShowRemark BIT NOT NULL,
    ShowBorder BIT NOT NULL,
    ShowEmail BIT NOT NULL,
    PageHeight DECIMAL(18,4) NOT NULL,
    PageWidth DECIMAL(18,4) NOT NULL,
    ShowSKUIndex BIT NOT NULL,
    ShowShippingName BIT NOT NULL,
    ShowLabelIndex BIT NOT NULL,
    AddressFontSize DECIMAL(18,4) NOT NULL,
    SKUFontSize DECIMAL(18,4) NOT NULL,
    CountryFontSize DECIMAL(18,4) NOT NULL,
    Xaml NVARCHAR
);

CREATE TABLE ShippingMethodInfo (
    ShippingMethodID INTEGER PRIMARY KEY AUTOINCREMENT
);

CREATE TABLE ShopInfo (
    ShopID INTEGER PRIMARY KEY AUTOINCREMENT,
    ShopCode NVARCHAR,
    ShopName NVARCHAR,
    Password NVARCHAR,
    Remark NVARCHAR,
    Enabled BIT NOT NULL,
    Token NVARCHAR,
    OrderSourceID INT NOT NULL,
    TokenHardExpirationTime DATETIME,
    DeveloperPassword NVARCHAR,
    DeveloperLoginName NVARCHAR
);

CREATE TABLE SyncLogInfo (
    LogID INTEGER PRIMARY KEY AUTOINCREMENT,
    ShopID INT NOT NULL
);

CREATE TABLE InventoryChangedLogInfo (
    LogID INTEGER PRIMARY KEY AUTOINCREMENT,
    ProductID INT NOT NULL,
    SKU NVARCHAR,
    OldQuantity INT NOT NULL,
    NewQuantity INT NOT NULL,
    CreatedDate DATETIME NOT NULL,
    ActionType SMALLINT NOT NULL
);

CREATE TABLE ProductCategoryInfo (
    CategoryID INTEGER PRIMARY KEY AUTOINCREMENT,
    Name NVARCHAR,
    ParentID INT,
    DisplayOrder INT NOT NULL
);

CREATE TABLE ProuctInfo (
    ProductID INTEGER PRIMARY KEY AUTOINCREMENT,
    SKU NVARCHAR,
    Name NVARCHAR,
    Cost DECIMAL(18,4) NOT NULL,
    CategoryID INT
);
