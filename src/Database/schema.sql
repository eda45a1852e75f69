-- Telririo Main Database, SQLite form of the Access tables and saved queries the program reads.
CREATE TABLE [Customer Table] (ID INTEGER PRIMARY KEY, Customer TEXT, Password TEXT, [Vendor id] TEXT);
CREATE TABLE [Sounder Type Table] (ID INTEGER PRIMARY KEY, [Sounder Type] TEXT, [Max Messages] INTEGER, [Product id] TEXT, Customer TEXT);
CREATE TABLE [Gender Table] (ID INTEGER PRIMARY KEY, Gender TEXT);
CREATE TABLE [Application Table] (ID INTEGER PRIMARY KEY, Application TEXT);
CREATE TABLE [Certification Table] (ID INTEGER PRIMARY KEY, Certification TEXT);
CREATE TABLE [Language Table] (ID INTEGER PRIMARY KEY, Language TEXT);
CREATE TABLE [Message Table] (ID INTEGER PRIMARY KEY, Message TEXT, Description TEXT, [Wav File Name] TEXT,
  [Play Length] DATETIME, Customer TEXT, [Gender ID] INTEGER, [Application ID] INTEGER,
  [Certification ID] INTEGER, [Language ID] INTEGER, [Sounder Type ID] INTEGER);
CREATE TABLE [Project Table] (ID INTEGER PRIMARY KEY, [Project Name] TEXT);
CREATE TABLE [Program Set Table] (ID INTEGER PRIMARY KEY, [File Name] TEXT, [Project ID] INTEGER, [Sounder Type ID] INTEGER);
CREATE TABLE [Sequence Table] (ID INTEGER PRIMARY KEY AUTOINCREMENT, [Segment A] INTEGER, [Segment B] INTEGER,
  [Segment C] INTEGER, [Segment D] INTEGER);
CREATE TABLE [Program Set XRef] (ID INTEGER PRIMARY KEY AUTOINCREMENT, [Program Set ID] INTEGER, [Sequence ID] INTEGER);

-- One row per sequence of each program set, with the codes of its four segments.
CREATE VIEW [Program Set Table Query] AS
SELECT t.Customer AS Customer, p.[File Name] AS [File Name], p.ID AS ID,
  a.Message AS [Message Table.Message], b.Message AS [Message Table_1.Message],
  c.Message AS [Message Table_2.Message], d.Message AS [Message Table_3.Message],
  j.[Project Name] AS [Project Name], t.[Sounder Type] AS [Sounder Type]
FROM [Program Set Table] p
JOIN [Program Set XRef] x ON x.[Program Set ID] = p.ID
JOIN [Sequence Table] s ON s.ID = x.[Sequence ID]
JOIN [Message Table] a ON a.ID = s.[Segment A]
JOIN [Message Table] b ON b.ID = s.[Segment B]
JOIN [Message Table] c ON c.ID = s.[Segment C]
JOIN [Message Table] d ON d.ID = s.[Segment D]
LEFT JOIN [Project Table] j ON j.ID = p.[Project ID]
LEFT JOIN [Sounder Type Table] t ON t.ID = p.[Sounder Type ID];

-- Every segment of every sequence of each program set; [Sequence ID] gives the order.
CREATE VIEW [Program Set Table Query1] AS
SELECT p.[File Name] AS [File Name], s.ID AS [Sequence ID],
  a.Message AS [Message Table.Message], a.Description AS [Message Table.Description], a.ID AS [Message Table.ID],
  a.[Wav File Name] AS [Message Table.Wav File Name], a.[Play Length] AS [Message Table.Play Length],
  b.Message AS [Message Table_1.Message], b.Description AS [Message Table_1.Description], b.ID AS [Message Table_1.ID],
  b.[Wav File Name] AS [Message Table_1.Wav File Name], b.[Play Length] AS [Message Table_1.Play Length],
  c.Message AS [Message Table_2.Message], c.Description AS [Message Table_2.Description], c.ID AS [Message Table_2.ID],
  c.[Wav File Name] AS [Message Table_2.Wav File Name], c.[Play Length] AS [Message Table_2.Play Length],
  d.Message AS [Message Table_3.Message], d.Description AS [Message Table_3.Description], d.ID AS [Message Table_3.ID],
  d.[Wav File Name] AS [Message Table_3.Wav File Name], d.[Play Length] AS [Message Table_3.Play Length]
FROM [Program Set Table] p
JOIN [Program Set XRef] x ON x.[Program Set ID] = p.ID
JOIN [Sequence Table] s ON s.ID = x.[Sequence ID]
JOIN [Message Table] a ON a.ID = s.[Segment A]
JOIN [Message Table] b ON b.ID = s.[Segment B]
JOIN [Message Table] c ON c.ID = s.[Segment C]
JOIN [Message Table] d ON d.ID = s.[Segment D];

-- Messages with their lookup values.
CREATE VIEW [Message Table Query] AS
SELECT m.Message AS Message, m.Description AS Description, m.ID AS ID, m.[Wav File Name] AS [Wav File Name],
  m.[Play Length] AS [Play Length], a.Application AS Application, c.Certification AS Certification,
  g.Gender AS Gender, l.Language AS Language, m.Customer AS Customer
FROM [Message Table] m
LEFT JOIN [Application Table] a ON a.ID = m.[Application ID]
LEFT JOIN [Certification Table] c ON c.ID = m.[Certification ID]
LEFT JOIN [Gender Table] g ON g.ID = m.[Gender ID]
LEFT JOIN [Language Table] l ON l.ID = m.[Language ID];

-- Tones with the sounder type they belong to.
CREATE VIEW [Tones Selection Query] AS
SELECT m.Message AS Message, m.Description AS Description, m.ID AS ID, m.[Wav File Name] AS [Wav File Name],
  m.[Play Length] AS [Play Length], t.[Sounder Type] AS [Sounder Type]
FROM [Message Table] m JOIN [Sounder Type Table] t ON t.ID = m.[Sounder Type ID]
WHERE m.Message LIKE 'T%';
