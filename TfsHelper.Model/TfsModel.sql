CREATE TABLE Workitems (
    WorkitemId INTEGER PRIMARY KEY,
    Title TEXT,
    Estimated REAL,
    Subtype TEXT,
    Scope TEXT,
    IterationPath TEXT
);

CREATE TABLE Meetings (
    MeetingId INTEGER PRIMARY KEY,
    Title TEXT,
    Place TEXT,
    Start DATETIME,
    Finish DATETIME
);

CREATE TABLE Times (
    TimeId INTEGER PRIMARY KEY,
    WorkitemId INTEGER NOT NULL,
    MeetingId INTEGER NOT NULL,
    Start DATETIME,
    Finish DATETIME
);
