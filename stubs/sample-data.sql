-- Stand-in for the customer database content shipped to users on the database update disk:
-- sample rows for running the program here. Load after src/Database/schema.sql.
-- Passwords: Ixdalin ixdalin29, Syleza syleza128. Play Length is a time of day.
INSERT INTO [Customer Table] VALUES (1,'Ixdalin','ixdalin29','1F3A'),(2,'Syleza','syleza128','2B4C');
INSERT INTO [Sounder Type Table] VALUES (1,'Syleza Wall',40,'0201','Syleza'),(2,'Syleza Ceiling',4,'0202','Syleza'),
 (3,'Ixdalin Base',32,'0101','Ixdalin');
INSERT INTO [Gender Table] VALUES (1,'Male'),(2,'Female'),(3,'None');
INSERT INTO [Application Table] VALUES (1,'Fire'),(2,'Evacuation'),(3,'Alert'),(4,'Test');
INSERT INTO [Certification Table] VALUES (1,'EN54-3'),(2,'UL 464'),(3,'None');
INSERT INTO [Language Table] VALUES (1,'English'),(2,'German'),(3,'French');
INSERT INTO [Project Table] VALUES (1,'Harbour Tower'),(2,'City Airport');
-- ID 1 is the blank segment; tones (T..) are shared and belong to one sounder type each.
INSERT INTO [Message Table] (ID,Message,Description,[Wav File Name],[Play Length],Customer,[Sounder Type ID]) VALUES
 (1,'B','Blank Segment','','1899-12-30 00:00:00','All',NULL),
 (2,'T01','Slow Whoop','SW_T01.wav','1899-12-30 00:00:03','All',1),
 (3,'T02','Continuous Tone','SW_T02.wav','1899-12-30 00:00:02','All',1),
 (4,'T01','Slow Whoop','SC_T01.wav','1899-12-30 00:00:03','All',2),
 (5,'T03','Pulsed Tone','SC_T03.wav','1899-12-30 00:00:02','All',2),
 (6,'T01','Alternating Tone','IX_T01.wav','1899-12-30 00:00:03','All',3),
 (7,'T02','Sweep Tone','IX_T02.wav','1899-12-30 00:00:02','All',3);
INSERT INTO [Message Table] (ID,Message,Description,[Wav File Name],[Play Length],Customer,
 [Gender ID],[Application ID],[Certification ID],[Language ID]) VALUES
 (10,'M0001','Fire alarm, evacuate now','SY_M0001.wav','1899-12-30 00:00:06','Syleza',1,1,1,1),
 (11,'M0002','Feueralarm, bitte verlassen','SY_M0002.wav','1899-12-30 00:00:07','Syleza',2,1,1,2),
 (12,'M0003','Attention please','SY_M0003.wav','1899-12-30 00:00:05','Syleza',2,3,3,1),
 (13,'M0004','This is a test message','SY_M0004.wav','1899-12-30 00:00:04','Syleza',1,4,3,1),
 (14,'M0005','Incident reported, stand by','SY_M0005.wav','1899-12-30 00:00:09','Syleza',2,2,1,3),
 (15,'M0006','All clear','SY_M0006.wav','1899-12-30 00:00:03','Syleza',1,3,3,2),
 (57,'M0001','Fire alarm, leave the building','IX_M0001.wav','1899-12-30 00:00:06','Ixdalin',2,1,1,1),
 (58,'M0002','Feueralarm, Gebaeude verlassen','IX_M0002.wav','1899-12-30 00:00:07','Ixdalin',2,1,1,2),
 (59,'M0003','Alert, please stand by','IX_M0003.wav','1899-12-30 00:00:04','Ixdalin',1,3,1,1),
 (60,'M0004','Long evacuation notice','IX_M0004.wav','1899-12-30 00:00:12','Ixdalin',1,2,1,1),
 (61,'M0005','Test message','IX_M0005.wav','1899-12-30 00:00:03','Ixdalin',2,4,3,3),
 (62,'M0029','BMW Tone','BMW4step.wav','1899-12-30 00:01:00','Ixdalin',3,4,1,1);
INSERT INTO [Program Set Table] VALUES (1,'Syleza Wall Standard',1,1),(2,'Syleza Ceiling Alarm',2,2),
 (3,'Ixdalin Default',1,3);
INSERT INTO [Sequence Table] VALUES (1,2,10,11,1),(2,12,13,1,1),(3,3,10,13,15),(4,4,14,1,1),(5,5,15,14,1),
 (6,6,57,59,1),(7,58,61,1,1),(8,62,1,1,1);
INSERT INTO [Program Set XRef] VALUES (1,1,1),(2,1,2),(3,1,3),(4,2,4),(5,2,5),(6,3,6),(7,3,7),(8,3,8);
