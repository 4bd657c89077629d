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
