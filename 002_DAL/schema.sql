-- 数据库结构: every table that the DAL's SQL names; the ids are numbered by the database.
drop table if exists DEPT;
drop table if exists JOB;
drop table if exists EMPLOYEE;
drop table if exists NOTICE;
drop table if exists TASK;
drop table if exists ACTIVE;
drop table if exists ACTIVEINFO;
drop table if exists FILES;
create table DEPT(deptID integer primary key autoincrement, deptName text, deptText text);
create table JOB(jobID integer primary key autoincrement, deptID integer, jobName text, jobText text);
create table EMPLOYEE(employeeID integer primary key autoincrement, employeeName text, pwd text, userLevel text, state text, mobile text);
create table NOTICE(noteID integer primary key autoincrement, employeeID integer, noteName text, noteInfo text, noteTime datetime);
create table TASK(taskID integer primary key autoincrement, taskName text, taskInfo text, getTime datetime, taskState text);
create table ACTIVE(activeID integer primary key autoincrement, activeName text, activeInfo text, activeAgreeNum integer);
create table ACTIVEINFO(ID integer primary key autoincrement, activeID integer, employeeID integer);
create table FILES(fileID integer primary key autoincrement, fileName text, filePath text);
