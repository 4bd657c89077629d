-- The licence database: the licence of this installation (CoreService reads its holder's mail).
CREATE TABLE IF NOT EXISTS licence (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Mail VARCHAR(255) NOT NULL
);
