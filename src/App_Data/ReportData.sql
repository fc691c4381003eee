CREATE TABLE ReportData (id integer PRIMARY KEY, Status varchar(5) NOT NULL DEFAULT 'False');
