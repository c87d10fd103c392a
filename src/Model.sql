-- PostgreSQL schema of the tables in Model.edmx.
CREATE TABLE "ACTIVITY_LOG" (
  "LOG_ID" serial PRIMARY KEY,
  "LOG_INFO" text,
  "LOG_START" timestamp,
  "FK_VM" integer,
  "LOG_TYPE" text
);
CREATE TABLE "ForensicCommands" (
  "CommandID" serial PRIMARY KEY,
  "Command" text,
  "Arguments" text,
  "FriendlyName" text
);
CREATE TABLE "HOST" (
  "HOST_ID" serial PRIMARY KEY,
  "FK_USER" integer,
  "REG_DATE" timestamp,
  "SYSTEM" text,
  "OS" text,
  "CPU" text,
  "RAM" text,
  "STORAGE" text,
  "ICON" text,
  "CORE" text,
  "LAST_UPDATE" timestamp,
  "FK_COUNTRY" integer,
  "STORAGE_USED" text,
  "Serial" text
);
CREATE TABLE "HOST_USEAGE" (
  "USEAGE_ID" serial PRIMARY KEY,
  "CPU" double precision,
  "MEMEORY" double precision,
  "FK_HOST" integer,
  "USEAGE_DATE" timestamp
);
CREATE TABLE "MACHINES" (
  "MACHINEID" serial PRIMARY KEY,
  "REG_DATE" timestamp,
  "OS" text,
  "CPU" text,
  "RAM" text,
  "STORAGE" text,
  "ICON" text,
  "CORE" text,
  "LAST_UPDATE" timestamp,
  "FK_HOST" integer,
  "VMSerial" text
);
CREATE TABLE "SystemInformation" (
  "SIID" serial PRIMARY KEY,
  "HandleCount" text,
  "SName" text,
  "PriorityNum" text,
  "ProcessId" text,
  "ThreadCount" text,
  "WorkingSetSize" text,
  "fk_restult_id" integer
);
CREATE TABLE "TASK_LIST" (
  "TsID" serial PRIMARY KEY,
  "ImageName" text,
  "PIDSession" text,
  "PName" text,
  "Sesion" text,
  "MemUsage" text,
  "fk_restult_id" integer
);
CREATE TABLE "USERS_MACHINES" (
  "LOG_ID" serial PRIMARY KEY,
  "MachineName" text,
  "Site" text,
  "Source" text,
  "Message" text,
  "Category" text,
  "EntryType" text,
  "EventID" text,
  "ReplacementStrings" text,
  "TimeGenerated" timestamp,
  "TimeWritten" timestamp,
  "fk_log_id" integer
);
CREATE TABLE "VM_RESULTS" (
  "RESULT_ID" serial PRIMARY KEY,
  "FK_MACHINE" integer,
  "FK_COMMAND" integer,
  "RESULT" text,
  "RESULT_DATE" timestamp,
  "fk_log_id" integer
);
