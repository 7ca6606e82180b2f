-- Schema and sample data of the assembly line database (tblModel, tblTask), as the LINQ to SQL mapping in
-- Modeldb.cs and Taskdb.cs reads it. Make the database file the program reads with:
--   sqlite3 LVTNDB.sdf < db/LVTNDB.sql

CREATE TABLE tblModel (
    FFctyComb     NVARCHAR(16),
    FIEOPEngID    DECIMAL(10,0) NOT NULL PRIMARY KEY,
    FProdID       DECIMAL(10,0),
    FVERNO        DECIMAL(10,0),
    FDesc         NVARCHAR(50),
    Fneed_zcl     DECIMAL(10,0),
    Fslc_s        DECIMAL(10,2),
    Fneedrs_tot   DECIMAL(10,2),
    FAllowance    DECIMAL(10,2),
    FWorking_Hour DECIMAL(10,2),
    FTaktTime     DECIMAL(10,2),
    FBuilder      NVARCHAR(50),
    FBDate        NVARCHAR(50),
    FReviser      NVARCHAR(50),
    FRDate        NVARCHAR(50),
    FReleaser     NVARCHAR(50),
    FReleaseDate  NVARCHAR(50),
    FTransfer     NVARCHAR(50),
    FTransferDate NVARCHAR(50)
);

CREATE TABLE tblTask (
    FFactory          NVARCHAR(16)  NOT NULL,
    FIEOPENGID        DECIMAL(10,0) NOT NULL REFERENCES tblModel (FIEOPEngID),
    FSEQNO            DECIMAL(3,0)  NOT NULL,
    FTaskName         NVARCHAR(100),
    FStdTime          DECIMAL(18,2),
    FTaskTechLvl      NCHAR(1),
    FTaskTechScl      NCHAR(1),
    FMCMainID         NVARCHAR(3)   NOT NULL,
    FMCSubID          NVARCHAR(3)   NOT NULL,
    FMCTypeName       NVARCHAR(50)  NOT NULL,
    FTaskPrecedence1  DECIMAL(3,0),
    FTaskPrecedence2  DECIMAL(3,0),
    FTaskPrecedence3  DECIMAL(3,0),
    FTaskPrecedence4  DECIMAL(3,0),
    FTaskPrecedence5  DECIMAL(3,0),
    PRIMARY KEY (FFactory, FIEOPENGID, FSEQNO)
);

INSERT INTO tblModel (FFctyComb, FIEOPEngID, FDesc, FTaktTime) VALUES
    ('F1', 1, 'Model 1', 50.00),
    ('F1', 2, 'Model 2', 30.00),
    ('F1', 201, 'Model 201', 50.00),
    ('F1', 202, 'Model 202', 45.00),
    ('F1', 203, 'Model 203', 50.00),
    ('F1', 204, 'Model 204', 60.00),
    ('F1', 205, 'Model 205', 60.00),
    ('F1', 301, 'Model 301', 50.00),
    ('F1', 302, 'Model 302', 50.00),
    ('F1', 303, 'Model 303', 60.00),
    ('F1', 304, 'Model 304', 60.00),
    ('F1', 305, 'Model 305', 45.00),
    ('F1', 306, 'Model 306', 30.00),
    ('F1', 701, 'Model 701', 30.00),
    ('F1', 702, 'Model 702', 50.00),
    ('F1', 703, 'Model 703', 45.00),
    ('F1', 704, 'Model 704', 30.00),
    ('F1', 705, 'Model 705', 40.00),
    ('F1', 706, 'Model 706', 50.00),
    ('F1', 1001, 'Model 1001', 60.00),
    ('F1', 1002, 'Model 1002', 40.00),
    ('F1', 1003, 'Model 1003', 45.00),
    ('F1', 1004, 'Model 1004', 50.00),
    ('F1', 1005, 'Model 1005', 50.00),
    ('F1', 1006, 'Model 1006', 45.00);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1, 1, 'Task 1', 9.9, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1, 2, 'Task 2', 17.0, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1, 3, 'Task 3', 25.7, 'M1', '1', 'Sewing', 2, NULL, NULL, NULL, NULL),
    ('F1', 1, 4, 'Task 4', 28.4, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1, 5, 'Task 5', 30.0, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL),
    ('F1', 1, 6, 'Task 6', 12.9, 'M2', '2', 'Overlock', 3, 5, NULL, NULL, NULL),
    ('F1', 1, 7, 'Task 7', 87.7, 'M1', '1', 'Sewing', 6, NULL, NULL, NULL, NULL),
    ('F1', 1, 8, 'Task 8', 24.2, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 2, 1, 'Task 1', 22.0, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 2, 2, 'Task 2', 64.5, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 2, 3, 'Task 3', 10.1, 'M1', '1', 'Sewing', 1, 2, NULL, NULL, NULL),
    ('F1', 2, 4, 'Task 4', 7.2, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 2, 5, 'Task 5', 14.7, 'M2', '2', 'Overlock', 2, NULL, NULL, NULL, NULL),
    ('F1', 2, 6, 'Task 6', 12.3, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 201, 1, 'Task 1', 36.6, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 201, 2, 'Task 2', 23.5, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 201, 3, 'Task 3', 25.5, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 201, 4, 'Task 4', 10.7, 'M3', '3', 'Pressing', 2, 3, NULL, NULL, NULL),
    ('F1', 201, 5, 'Task 5', 28.4, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL),
    ('F1', 201, 6, 'Task 6', 37.4, 'M1', '1', 'Sewing', 3, NULL, NULL, NULL, NULL),
    ('F1', 201, 7, 'Task 7', 92.4, 'M2', '2', 'Overlock', 4, 5, NULL, NULL, NULL),
    ('F1', 201, 8, 'Task 8', 18.3, 'M2', '2', 'Overlock', 3, 4, 5, 6, 7);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 202, 1, 'Task 1', 27.9, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 202, 2, 'Task 2', 35.1, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 202, 3, 'Task 3', 31.2, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 202, 4, 'Task 4', 93.8, 'M2', '2', 'Overlock', 2, NULL, NULL, NULL, NULL),
    ('F1', 202, 5, 'Task 5', 23.3, 'M2', '2', 'Overlock', 2, NULL, NULL, NULL, NULL),
    ('F1', 202, 6, 'Task 6', 22.6, 'M2', '2', 'Overlock', 4, NULL, NULL, NULL, NULL),
    ('F1', 202, 7, 'Task 7', 22.5, 'M2', '2', 'Overlock', 5, NULL, NULL, NULL, NULL),
    ('F1', 202, 8, 'Task 8', 17.0, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL),
    ('F1', 202, 9, 'Task 9', 17.1, 'M1', '1', 'Sewing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 203, 1, 'Task 1', 35.8, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 203, 2, 'Task 2', 15.5, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 203, 3, 'Task 3', 35.6, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 203, 4, 'Task 4', 12.8, 'M1', '1', 'Sewing', 2, 3, NULL, NULL, NULL),
    ('F1', 203, 5, 'Task 5', 7.6, 'M1', '1', 'Sewing', 2, NULL, NULL, NULL, NULL),
    ('F1', 203, 6, 'Task 6', 28.3, 'M2', '2', 'Overlock', 5, NULL, NULL, NULL, NULL),
    ('F1', 203, 7, 'Task 7', 20.7, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 203, 8, 'Task 8', 14.4, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 203, 9, 'Task 9', 109.6, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL),
    ('F1', 203, 10, 'Task 10', 10.3, 'M3', '3', 'Pressing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 204, 1, 'Task 1', 26.7, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 204, 2, 'Task 2', 28.1, 'M3', '3', 'Pressing', 1, NULL, NULL, NULL, NULL),
    ('F1', 204, 3, 'Task 3', 139.5, 'M3', '3', 'Pressing', 1, 2, NULL, NULL, NULL),
    ('F1', 204, 4, 'Task 4', 45.9, 'M1', '1', 'Sewing', 1, 2, NULL, NULL, NULL),
    ('F1', 204, 5, 'Task 5', 47.9, 'M2', '2', 'Overlock', 3, 4, NULL, NULL, NULL),
    ('F1', 204, 6, 'Task 6', 9.3, 'M2', '2', 'Overlock', 4, NULL, NULL, NULL, NULL),
    ('F1', 204, 7, 'Task 7', 24.3, 'M2', '2', 'Overlock', 6, NULL, NULL, NULL, NULL),
    ('F1', 204, 8, 'Task 8', 28.9, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 205, 1, 'Task 1', 23.0, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 205, 2, 'Task 2', 19.1, 'M3', '3', 'Pressing', 1, NULL, NULL, NULL, NULL),
    ('F1', 205, 3, 'Task 3', 43.1, 'M3', '3', 'Pressing', 1, 2, NULL, NULL, NULL),
    ('F1', 205, 4, 'Task 4', 34.9, 'M1', '1', 'Sewing', 1, 2, NULL, NULL, NULL),
    ('F1', 205, 5, 'Task 5', 40.1, 'M1', '1', 'Sewing', 2, 4, NULL, NULL, NULL),
    ('F1', 205, 6, 'Task 6', 30.1, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 205, 7, 'Task 7', 13.1, 'M1', '1', 'Sewing', 5, 6, NULL, NULL, NULL),
    ('F1', 205, 8, 'Task 8', 124.0, 'M1', '1', 'Sewing', 6, 7, NULL, NULL, NULL),
    ('F1', 205, 9, 'Task 9', 30.6, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 301, 1, 'Task 1', 31.3, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 301, 2, 'Task 2', 11.5, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 301, 3, 'Task 3', 13.4, 'M1', '1', 'Sewing', 1, 2, NULL, NULL, NULL),
    ('F1', 301, 4, 'Task 4', 25.3, 'M2', '2', 'Overlock', 2, 3, NULL, NULL, NULL),
    ('F1', 301, 5, 'Task 5', 97.7, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 301, 6, 'Task 6', 22.2, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 301, 7, 'Task 7', 37.7, 'M3', '3', 'Pressing', 4, 5, NULL, NULL, NULL),
    ('F1', 301, 8, 'Task 8', 10.2, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 301, 9, 'Task 9', 26.3, 'M3', '3', 'Pressing', 6, 8, NULL, NULL, NULL),
    ('F1', 301, 10, 'Task 10', 14.7, 'M1', '1', 'Sewing', 7, 9, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 302, 1, 'Task 1', 20.8, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 302, 2, 'Task 2', 19.6, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 302, 3, 'Task 3', 98.5, 'M1', '1', 'Sewing', 2, NULL, NULL, NULL, NULL),
    ('F1', 302, 4, 'Task 4', 25.4, 'M3', '3', 'Pressing', 1, 2, NULL, NULL, NULL),
    ('F1', 302, 5, 'Task 5', 39.5, 'M2', '2', 'Overlock', 2, 4, NULL, NULL, NULL),
    ('F1', 302, 6, 'Task 6', 15.9, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 302, 7, 'Task 7', 36.5, 'M3', '3', 'Pressing', 5, 6, NULL, NULL, NULL),
    ('F1', 302, 8, 'Task 8', 12.1, 'M3', '3', 'Pressing', 7, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 303, 1, 'Task 1', 29.8, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 303, 2, 'Task 2', 43.7, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 303, 3, 'Task 3', 40.6, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 303, 4, 'Task 4', 110.2, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 303, 5, 'Task 5', 38.8, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL),
    ('F1', 303, 6, 'Task 6', 24.5, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL),
    ('F1', 303, 7, 'Task 7', 29.7, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL),
    ('F1', 303, 8, 'Task 8', 22.4, 'M1', '1', 'Sewing', 6, 7, NULL, NULL, NULL),
    ('F1', 303, 9, 'Task 9', 21.6, 'M2', '2', 'Overlock', 6, 7, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 304, 1, 'Task 1', 39.3, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 304, 2, 'Task 2', 18.6, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 304, 3, 'Task 3', 38.5, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 304, 4, 'Task 4', 136.5, 'M1', '1', 'Sewing', 2, 3, NULL, NULL, NULL),
    ('F1', 304, 5, 'Task 5', 24.5, 'M1', '1', 'Sewing', 3, NULL, NULL, NULL, NULL),
    ('F1', 304, 6, 'Task 6', 34.9, 'M1', '1', 'Sewing', 4, 5, NULL, NULL, NULL),
    ('F1', 304, 7, 'Task 7', 28.8, 'M2', '2', 'Overlock', 6, NULL, NULL, NULL, NULL),
    ('F1', 304, 8, 'Task 8', 14.1, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 305, 1, 'Task 1', 11.4, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 305, 2, 'Task 2', 26.4, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 305, 3, 'Task 3', 10.5, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 305, 4, 'Task 4', 8.9, 'M3', '3', 'Pressing', 1, 3, NULL, NULL, NULL),
    ('F1', 305, 5, 'Task 5', 34.8, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 305, 6, 'Task 6', 99.5, 'M3', '3', 'Pressing', 4, NULL, NULL, NULL, NULL),
    ('F1', 305, 7, 'Task 7', 33.9, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 305, 8, 'Task 8', 15.1, 'M3', '3', 'Pressing', 6, 7, NULL, NULL, NULL),
    ('F1', 305, 9, 'Task 9', 26.9, 'M1', '1', 'Sewing', 6, NULL, NULL, NULL, NULL),
    ('F1', 305, 10, 'Task 10', 13.4, 'M3', '3', 'Pressing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 306, 1, 'Task 1', 22.1, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 306, 2, 'Task 2', 9.6, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 306, 3, 'Task 3', 16.4, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 306, 4, 'Task 4', 8.2, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 306, 5, 'Task 5', 21.6, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 306, 6, 'Task 6', 19.9, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 306, 7, 'Task 7', 61.6, 'M1', '1', 'Sewing', 4, 6, NULL, NULL, NULL),
    ('F1', 306, 8, 'Task 8', 17.3, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL),
    ('F1', 306, 9, 'Task 9', 10.1, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL),
    ('F1', 306, 10, 'Task 10', 13.4, 'M2', '2', 'Overlock', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 701, 1, 'Task 1', 5.5, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 701, 2, 'Task 2', 50.4, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 701, 3, 'Task 3', 11.6, 'M1', '1', 'Sewing', 2, NULL, NULL, NULL, NULL),
    ('F1', 701, 4, 'Task 4', 21.8, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 701, 5, 'Task 5', 5.2, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 701, 6, 'Task 6', 18.1, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 701, 7, 'Task 7', 9.3, 'M3', '3', 'Pressing', 4, NULL, NULL, NULL, NULL),
    ('F1', 701, 8, 'Task 8', 21.9, 'M3', '3', 'Pressing', 7, NULL, NULL, NULL, NULL),
    ('F1', 701, 9, 'Task 9', 4.5, 'M3', '3', 'Pressing', 7, NULL, NULL, NULL, NULL),
    ('F1', 701, 10, 'Task 10', 6.6, 'M2', '2', 'Overlock', 7, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 702, 1, 'Task 1', 37.5, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 702, 2, 'Task 2', 24.0, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 702, 3, 'Task 3', 29.7, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 702, 4, 'Task 4', 12.6, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 702, 5, 'Task 5', 32.1, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 702, 6, 'Task 6', 82.1, 'M3', '3', 'Pressing', 3, 5, NULL, NULL, NULL),
    ('F1', 702, 7, 'Task 7', 32.0, 'M3', '3', 'Pressing', 4, 6, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 703, 1, 'Task 1', 25.3, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 703, 2, 'Task 2', 20.2, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 703, 3, 'Task 3', 33.9, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 703, 4, 'Task 4', 10.5, 'M3', '3', 'Pressing', 1, 2, NULL, NULL, NULL),
    ('F1', 703, 5, 'Task 5', 76.0, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 703, 6, 'Task 6', 10.8, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 703, 7, 'Task 7', 9.6, 'M2', '2', 'Overlock', 5, NULL, NULL, NULL, NULL),
    ('F1', 703, 8, 'Task 8', 32.1, 'M2', '2', 'Overlock', 5, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 704, 1, 'Task 1', 9.4, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 704, 2, 'Task 2', 19.1, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 704, 3, 'Task 3', 5.2, 'M2', '2', 'Overlock', 2, NULL, NULL, NULL, NULL),
    ('F1', 704, 4, 'Task 4', 10.8, 'M2', '2', 'Overlock', 2, 3, NULL, NULL, NULL),
    ('F1', 704, 5, 'Task 5', 61.2, 'M2', '2', 'Overlock', 4, NULL, NULL, NULL, NULL),
    ('F1', 704, 6, 'Task 6', 9.5, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 704, 7, 'Task 7', 22.7, 'M2', '2', 'Overlock', 5, NULL, NULL, NULL, NULL),
    ('F1', 704, 8, 'Task 8', 15.3, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL),
    ('F1', 704, 9, 'Task 9', 22.9, 'M1', '1', 'Sewing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 705, 1, 'Task 1', 21.2, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 705, 2, 'Task 2', 12.0, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 705, 3, 'Task 3', 21.8, 'M3', '3', 'Pressing', 1, NULL, NULL, NULL, NULL),
    ('F1', 705, 4, 'Task 4', 7.3, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 705, 5, 'Task 5', 68.8, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 705, 6, 'Task 6', 22.4, 'M2', '2', 'Overlock', 4, NULL, NULL, NULL, NULL),
    ('F1', 705, 7, 'Task 7', 19.1, 'M3', '3', 'Pressing', 4, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 706, 1, 'Task 1', 34.6, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 706, 2, 'Task 2', 39.6, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 706, 3, 'Task 3', 29.5, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 706, 4, 'Task 4', 22.7, 'M3', '3', 'Pressing', 1, 2, NULL, NULL, NULL),
    ('F1', 706, 5, 'Task 5', 39.9, 'M3', '3', 'Pressing', 3, 4, NULL, NULL, NULL),
    ('F1', 706, 6, 'Task 6', 116.3, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL),
    ('F1', 706, 7, 'Task 7', 19.0, 'M1', '1', 'Sewing', 5, NULL, NULL, NULL, NULL),
    ('F1', 706, 8, 'Task 8', 29.1, 'M1', '1', 'Sewing', 6, NULL, NULL, NULL, NULL),
    ('F1', 706, 9, 'Task 9', 18.5, 'M1', '1', 'Sewing', 6, 8, NULL, NULL, NULL),
    ('F1', 706, 10, 'Task 10', 34.1, 'M2', '2', 'Overlock', 9, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1001, 1, 'Task 1', 17.5, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1001, 2, 'Task 2', 11.5, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 1001, 3, 'Task 3', 11.5, 'M3', '3', 'Pressing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1001, 4, 'Task 4', 21.1, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 1001, 5, 'Task 5', 138.6, 'M1', '1', 'Sewing', 3, 4, NULL, NULL, NULL),
    ('F1', 1001, 6, 'Task 6', 30.7, 'M1', '1', 'Sewing', 4, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1002, 1, 'Task 1', 19.9, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1002, 2, 'Task 2', 16.8, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1002, 3, 'Task 3', 11.6, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1002, 4, 'Task 4', 18.4, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 1002, 5, 'Task 5', 25.3, 'M3', '3', 'Pressing', 3, 4, NULL, NULL, NULL),
    ('F1', 1002, 6, 'Task 6', 9.5, 'M3', '3', 'Pressing', 3, NULL, NULL, NULL, NULL),
    ('F1', 1002, 7, 'Task 7', 30.9, 'M3', '3', 'Pressing', 4, 6, NULL, NULL, NULL),
    ('F1', 1002, 8, 'Task 8', 68.6, 'M3', '3', 'Pressing', 6, 7, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1003, 1, 'Task 1', 10.2, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1003, 2, 'Task 2', 15.0, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1003, 3, 'Task 3', 20.8, 'M1', '1', 'Sewing', 2, NULL, NULL, NULL, NULL),
    ('F1', 1003, 4, 'Task 4', 34.7, 'M2', '2', 'Overlock', 2, 3, NULL, NULL, NULL),
    ('F1', 1003, 5, 'Task 5', 19.0, 'M2', '2', 'Overlock', 3, NULL, NULL, NULL, NULL),
    ('F1', 1003, 6, 'Task 6', 8.1, 'M3', '3', 'Pressing', 3, 5, NULL, NULL, NULL),
    ('F1', 1003, 7, 'Task 7', 26.3, 'M3', '3', 'Pressing', 5, 6, NULL, NULL, NULL),
    ('F1', 1003, 8, 'Task 8', 34.1, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 1003, 9, 'Task 9', 27.3, 'M3', '3', 'Pressing', 7, NULL, NULL, NULL, NULL),
    ('F1', 1003, 10, 'Task 10', 105.7, 'M3', '3', 'Pressing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1004, 1, 'Task 1', 33.7, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1004, 2, 'Task 2', 29.0, 'M2', '2', 'Overlock', 1, NULL, NULL, NULL, NULL),
    ('F1', 1004, 3, 'Task 3', 81.7, 'M3', '3', 'Pressing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1004, 4, 'Task 4', 11.7, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 1004, 5, 'Task 5', 14.9, 'M1', '1', 'Sewing', 2, 3, NULL, NULL, NULL),
    ('F1', 1004, 6, 'Task 6', 18.0, 'M1', '1', 'Sewing', 3, 5, NULL, NULL, NULL),
    ('F1', 1004, 7, 'Task 7', 28.0, 'M2', '2', 'Overlock', 5, 6, NULL, NULL, NULL),
    ('F1', 1004, 8, 'Task 8', 7.9, 'M2', '2', 'Overlock', 6, NULL, NULL, NULL, NULL),
    ('F1', 1004, 9, 'Task 9', 19.7, 'M3', '3', 'Pressing', 8, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1005, 1, 'Task 1', 11.8, 'M2', '2', 'Overlock', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1005, 2, 'Task 2', 27.7, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1005, 3, 'Task 3', 23.6, 'M1', '1', 'Sewing', 1, 2, NULL, NULL, NULL),
    ('F1', 1005, 4, 'Task 4', 89.5, 'M2', '2', 'Overlock', 2, 3, NULL, NULL, NULL),
    ('F1', 1005, 5, 'Task 5', 18.6, 'M1', '1', 'Sewing', 3, NULL, NULL, NULL, NULL),
    ('F1', 1005, 6, 'Task 6', 27.1, 'M1', '1', 'Sewing', 3, NULL, NULL, NULL, NULL);

INSERT INTO tblTask (FFactory, FIEOPENGID, FSEQNO, FTaskName, FStdTime, FMCMainID, FMCSubID, FMCTypeName,
    FTaskPrecedence1, FTaskPrecedence2, FTaskPrecedence3, FTaskPrecedence4, FTaskPrecedence5) VALUES
    ('F1', 1006, 1, 'Task 1', 23.5, 'M1', '1', 'Sewing', NULL, NULL, NULL, NULL, NULL),
    ('F1', 1006, 2, 'Task 2', 33.6, 'M1', '1', 'Sewing', 1, NULL, NULL, NULL, NULL),
    ('F1', 1006, 3, 'Task 3', 76.6, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 1006, 4, 'Task 4', 27.8, 'M3', '3', 'Pressing', 2, NULL, NULL, NULL, NULL),
    ('F1', 1006, 5, 'Task 5', 15.0, 'M3', '3', 'Pressing', 4, NULL, NULL, NULL, NULL),
    ('F1', 1006, 6, 'Task 6', 9.2, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 1006, 7, 'Task 7', 27.7, 'M3', '3', 'Pressing', 5, NULL, NULL, NULL, NULL),
    ('F1', 1006, 8, 'Task 8', 14.5, 'M3', '3', 'Pressing', 5, 6, NULL, NULL, NULL),
    ('F1', 1006, 9, 'Task 9', 28.0, 'M3', '3', 'Pressing', 7, 8, NULL, NULL, NULL);
