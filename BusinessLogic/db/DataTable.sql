-- Schema and seed data of the customer grid (schema dbo, the names the entities use).
CREATE SCHEMA dbo;

CREATE TABLE dbo.countries (
    "countryId" int PRIMARY KEY,
    country text COLLATE "und-x-icu" NOT NULL
);

CREATE TABLE dbo.customers (
    "customerID" int PRIMARY KEY,
    company text COLLATE "und-x-icu",
    "accountNo" text COLLATE "und-x-icu",
    "contactPerson" text COLLATE "und-x-icu",
    phone text COLLATE "und-x-icu",
    fax text COLLATE "und-x-icu",
    email text COLLATE "und-x-icu",
    city text COLLATE "und-x-icu",
    region text COLLATE "und-x-icu",
    "countryId" int REFERENCES dbo.countries,
    balance int
);

INSERT INTO dbo.countries VALUES (1, 'Germany'), (2, 'Mexico'), (3, 'UK'), (4, 'Sweden'), (5, 'France'), (6, 'Poland');

INSERT INTO dbo.customers VALUES
(1, 'Alfreds Futterkiste', 'AC-1001', 'Maria Anders', '030-0074321', '030-0076545', 'maria@alfreds.de', 'Berlin', 'Berlin', 1, 1200),
(2, 'Ana Trujillo Emparedados', 'AC-1002', 'Ana Trujillo', '(5) 555-4729', '(5) 555-3745', 'ana@trujillo.mx', 'Mexico City', 'CDMX', 2, 350),
(3, 'Antonio Moreno Taqueria', 'AC-1003', 'Antonio Moreno', '(5) 555-3932', '(5) 555-3933', 'antonio@moreno.mx', 'Mexico City', 'CDMX', 2, 0),
(4, 'Around the Horn', 'AC-1004', 'Thomas Hardy', '(171) 555-7788', '(171) 555-6750', 'thomas@horn.co.uk', 'London', 'England', 3, 5400),
(5, 'Berglunds snabbkop', 'AC-1005', 'Christina Berglund', '0921-12 34 65', '0921-12 34 67', 'christina@berglunds.se', 'Lulea', 'Norrbotten', 4, 800),
(6, 'Blauer See Delikatessen', 'AC-1006', 'Hanna Moos', '0621-08460', '0621-08924', 'hanna@blauersee.de', 'Mannheim', 'Baden-Wurttemberg', 1, 2500),
(7, 'Blondel pere et fils', 'AC-1007', 'Frederique Citeaux', '88.60.15.31', '88.60.15.32', 'frederique@blondel.fr', 'Strasbourg', NULL, 5, 100),
(8, 'Bon app', 'AC-1008', 'Laurence Lebihan', '91.24.45.40', '91.24.45.41', 'laurence@bonapp.fr', 'Marseille', 'Provence', 5, 4300),
(9, 'B''s Beverages', 'AC-1009', 'Victoria Ashworth', '(171) 555-1212', '(171) 555-1213', 'victoria@bsbev.co.uk', 'London', 'England', 3, 150),
(10, 'Centro comercial Moctezuma', 'AC-1010', 'Francisco Chang', '(5) 555-3392', '(5) 555-7293', 'francisco@moctezuma.mx', 'Mexico City', 'CDMX', 2, 75),
(11, 'Drachenblut Delikatessen', 'AC-1011', 'Sven Ottlieb', '0241-039123', '0241-059428', 'sven@drachenblut.de', 'Aachen', 'NRW', 1, 990),
(12, 'Du monde entier', 'AC-1012', 'Janine Labrune', '40.67.88.88', '40.67.89.89', 'janine@dumonde.fr', 'Nantes', 'Pays de la Loire', 5, 620),
(13, 'Eastern Connection', 'AC-1013', 'Ann Devon', '(171) 555-0297', '(171) 555-3373', 'ann@eastern.co.uk', 'London', 'England', 3, 3100),
(14, 'Folk och fa HB', 'AC-1014', 'Maria Larsson', '0695-34 67 21', '0695-34 67 22', 'maria@folkochfa.se', 'Bracke', 'Jamtland', 4, 1750),
(15, 'Frankenversand', 'AC-1015', 'Peter Franken', '089-0877310', '089-0877451', 'peter@frankenversand.de', 'Munchen', 'Bayern', 1, 6000),
(16, 'France restauration', 'AC-1016', 'Carine Schmitt', '40.32.21.21', '40.32.21.20', 'carine@francerest.fr', 'Nantes', 'Pays de la Loire', 5, 210),
(17, 'Island Trading', 'AC-1017', 'Helen Bennett', '(198) 555-8888', '(198) 555-8889', 'helen@island.co.uk', 'Cowes', 'Isle of Wight', 3, 1450),
(18, 'Koniglich Essen', 'AC-1018', 'Philip Cramer', '0555-09876', '0555-09877', 'philip@koniglich.de', 'Brandenburg', 'Brandenburg', 1, 2750),
(19, 'La maison d''Asie', 'AC-1019', 'Annette Roulet', '61.77.61.10', '61.77.61.11', 'annette@maisonasie.fr', 'Toulouse', 'Occitanie', 5, 430),
(20, 'Lehmanns Marktstand', 'AC-1020', 'Renate Messner', '069-0245984', '069-0245874', 'renate@lehmanns.de', 'Frankfurt', 'Hessen', 1, 3900),
(21, 'Morgenstern Gesundkost', 'AC-1021', 'Alexander Feuer', '0342-023176', '0342-023177', 'alexander@morgenstern.de', 'Leipzig', 'Sachsen', 1, 560),
(22, 'North/South', 'AC-1022', 'Simon Crowther', '(171) 555-7733', '(171) 555-2530', 'simon@northsouth.co.uk', 'London', 'England', 3, 890),
(23, 'Ottilies Kaseladen', 'AC-1023', 'Henriette Pfalzheim', '0221-0644327', '0221-0765721', 'henriette@ottilies.de', 'Koln', 'NRW', 1, 1300),
(24, 'Pericles Comidas clasicas', 'AC-1024', 'Guillermo Fernandez', '(5) 552-3745', '(5) 545-3745', 'guillermo@pericles.mx', 'Mexico City', 'CDMX', 2, 1000),
(25, 'QUICK-Stop', 'AC-1025', 'Horst Kloss', '0372-035188', '0372-035189', 'horst@quickstop.de', 'Cunewalde', 'Sachsen', 1, 7200),
(26, 'Seven Seas Imports', 'AC-1026', 'Hari Kumar', '(171) 555-1717', '(171) 555-5646', 'hari@sevenseas.co.uk', 'London', 'England', 3, 2200),
(27, 'Specialites du monde', 'AC-1027', 'Dominique Perrier', '(1) 47.55.60.10', '(1) 47.55.60.20', 'dominique@specialites.fr', 'Paris', 'Ile-de-France', 5, 40),
(28, 'Tortuga Restaurante', 'AC-1028', 'Miguel Angel Paolino', '(5) 555-2933', '(5) 555-2934', 'miguel@tortuga.mx', 'Mexico City', 'CDMX', 2, 1000),
(29, 'Vins et alcools Chevalier', 'AC-1029', 'Paul Henriot', '26.47.15.10', '26.47.15.11', 'paul@chevalier.fr', 'Reims', 'Grand Est', 5, 1000),
(30, 'Wolski Zajazd', 'AC-1030', 'Zbyszek Piestrzeniewicz', '(26) 642-7012', '(26) 642-7555', 'zbyszek@wolski.pl', 'Warszawa', 'Mazowieckie', NULL, 500);
