-- The Unicorn database (the product's own): application settings, processes, shops, shop settings.
-- Re-runnable: tools/database.sh loads it, and so does the service at its start (ExecuteSqlFile).

-- The application settings: one row.
CREATE TABLE IF NOT EXISTS applicationsettings (
  Id INT NOT NULL PRIMARY KEY,
  MailWarningMail VARCHAR(1000) NOT NULL DEFAULT '',
  PingProblemCounter INT NOT NULL DEFAULT 0,
  FirewallProblemCounter INT NOT NULL DEFAULT 0,
  ClrProblemCounter INT NOT NULL DEFAULT 0,
  RunnerActive INT NOT NULL DEFAULT 0,
  CoreLutzMode INT NOT NULL DEFAULT 0
);
INSERT IGNORE INTO applicationsettings (Id) VALUES (1);

-- What happened (Type: a DatabaseProcessTypes name), and its state once handled.
CREATE TABLE IF NOT EXISTS process (
  Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Type VARCHAR(64) NOT NULL,
  Data TEXT NULL,
  State VARCHAR(32) NULL,
  Created DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The last service state of each program on each machine.
CREATE TABLE IF NOT EXISTS processinformation (
  Application VARCHAR(255) NOT NULL,
  HardwareHash VARCHAR(64) NOT NULL,
  ServiceState INT NOT NULL,
  Information TEXT NULL,
  Updated DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (Application, HardwareHash)
);

CREATE TABLE IF NOT EXISTS shop (
  UnicornShopId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MarketId BIGINT NOT NULL,
  IsActive TINYINT(1) NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS shopsettings (
  UnicornShopId BIGINT NOT NULL PRIMARY KEY
);

-- A shop's plugin configuration: per option (Name: a PluginConfigOptions name) its entries as one JSON object,
-- e.g. VersandDienstleister: {"DHL": {"Tracking_Target": "...%%SENDUNGSNUMMER%%...", "Tracking_Target_ohne_PLZ": "..."}}.
CREATE TABLE IF NOT EXISTS pluginconfig (
  ShopId INT NOT NULL,
  Name VARCHAR(64) NOT NULL,
  Value TEXT NULL,
  PRIMARY KEY (ShopId, Name)
);

-- An article's attributes in a shop, one row per language (SpracheId: the Wawi's language; Inherited: taken from
-- the parent article). ArtikelId is the Wawi article's key.
CREATE TABLE IF NOT EXISTS artikelattribut (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ArtikelId INT NOT NULL,
  ShopId INT NOT NULL,
  SpracheId INT NOT NULL,
  IsoCode VARCHAR(10) NOT NULL,
  Name VARCHAR(255) NULL,
  Wert TEXT NULL,
  Inherited TINYINT(1) NOT NULL DEFAULT 0
);

-- Categories, articles and their links as the shops see them (each read by the class of its name, U...).
CREATE TABLE IF NOT EXISTS UKategorie (Id INT NOT NULL PRIMARY KEY, ParentId INT NOT NULL DEFAULT -1, WawiId BIGINT NULL);
CREATE TABLE IF NOT EXISTS UShopKategorie (IdShop INT NOT NULL, IdKategorie INT NOT NULL, Level INT NOT NULL DEFAULT 0, PRIMARY KEY (IdShop, IdKategorie));
CREATE TABLE IF NOT EXISTS UArtikel (Id INT NOT NULL PRIMARY KEY, WawiId BIGINT NULL, IsMainArticle TINYINT(1) NOT NULL DEFAULT 0, ParentId INT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS UKategorieArtikel (IdArtikel INT NOT NULL, IdKategorie INT NOT NULL, PRIMARY KEY (IdArtikel, IdKategorie));
CREATE TABLE IF NOT EXISTS UArtikelWawiArticle (IdArticle INT NOT NULL PRIMARY KEY, WawiId BIGINT NOT NULL);

-- Features and attributes as the shops name them, by the Wawi's kMerkmal (attributes also by kAttribut).
CREATE TABLE IF NOT EXISTS UMerkmal (Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, kMerkmal INT NOT NULL, Name VARCHAR(255) NULL);
CREATE TABLE IF NOT EXISTS UAttribut (Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, kMerkmal INT NOT NULL, kAttribut INT NOT NULL, Name VARCHAR(255) NULL);

-- Pictures of variations in the shops: per variation and language (the picture itself in bBild), and those a
-- variation value (cWert of teigenschaftwert) already has in a shop (kShop of tshop, found by its address cURL).
CREATE TABLE IF NOT EXISTS eigenschaft_pict (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  kEigenschaft INT NOT NULL,
  cImageURL VARCHAR(255) NOT NULL,
  cSprache VARCHAR(10) NOT NULL,
  cTyp VARCHAR(10) NULL,
  bBild LONGBLOB NULL
);
CREATE TABLE IF NOT EXISTS eigenschaftwert_pict (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  kEigenschaftWert INT NOT NULL,
  kShop INT NOT NULL,
  cPfad VARCHAR(255) NOT NULL
);
CREATE TABLE IF NOT EXISTS teigenschaftwert (kEigenschaftWert INT NOT NULL AUTO_INCREMENT PRIMARY KEY, cWert VARCHAR(255) NOT NULL);
CREATE TABLE IF NOT EXISTS tshop (kShop INT NOT NULL AUTO_INCREMENT PRIMARY KEY, cURL VARCHAR(255) NULL);
