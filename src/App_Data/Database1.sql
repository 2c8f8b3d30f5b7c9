CREATE TABLE admin (AId integer PRIMARY KEY, Name nvarchar, Passwor nvarchar);
CREATE TABLE movie (Id integer PRIMARY KEY, Name nvarchar, Price nvarchar, Image nvarchar, UId integer NOT NULL DEFAULT 0);
CREATE TABLE user (Id integer PRIMARY KEY, Name nvarchar, Password nvarchar, Age integer NOT NULL);
INSERT INTO admin VALUES (1, 'admin', 'admin');
INSERT INTO movie (Name, Price, Image) VALUES ('Inception', '50', 'blank.png'), ('Up', '40', 'blank.png');
