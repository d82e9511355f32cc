-- BeeSuiteV5: the main database (an SQLite file named BeeSuiteV5.mdb, opened through stubs/).
-- Columns stand in the order that the program's INSERT ... VALUES statements fill.
CREATE TABLE Autoreply (Keyword TEXT, Message TEXT);
CREATE TABLE Templates (TemplateID INTEGER PRIMARY KEY, Template TEXT);
CREATE TABLE Outbox (ID INTEGER PRIMARY KEY AUTOINCREMENT, Mobile TEXT, Message TEXT, Status TEXT, Priority INTEGER, Via TEXT, SendOn DATETIME, MessageType TEXT);
CREATE TABLE ExamHeader (ExamID INTEGER, NameOfExam TEXT, NameOfSubject TEXT, Instructions TEXT, TotalQuestions INTEGER, Status TEXT, CreatedOn DATETIME, ModifiedOn DATETIME, EndInstruction TEXT);
CREATE TABLE ExamQuestions (QuestionID INTEGER, QuestionsmsID INTEGER, Question TEXT, Status TEXT, CreatedOn DATETIME, ModifiedOn DATETIME, ExamID INTEGER);
CREATE TABLE Groups (GroupId INTEGER PRIMARY KEY, GroupName TEXT);
CREATE TABLE TBLPROFILE (ID INTEGER, Name TEXT, NickName TEXT, Section TEXT, primarymobile TEXT, StudentID TEXT, ParentMobile TEXT, ParentName TEXT, Address TEXT, Remarks TEXT, School TEXT, Email TEXT, Level TEXT, Status TEXT, BirthDate TEXT, Age TEXT, Gender TEXT, CreatedOn DATETIME, ModifiedOn DATETIME);
CREATE TABLE GroupDetails (Id INTEGER, GroupId INTEGER, ProfileId INTEGER, Name TEXT, Mobile TEXT, CreatedOn DATETIME);
