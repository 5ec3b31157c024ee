-- 产线数据 (production label records): the table frmMain.Production_Label.cs Insert_Label fills (32 values, in this order)
-- and Check_CompMode_Existing reads. SQL Server.
CREATE DATABASE DORMEVO_PR_DB;
GO
USE DORMEVO_PR_DB;
GO
CREATE TABLE LABEL_LIST (
    [压缩机型号]   NVARCHAR(50)  NOT NULL,  -- @comp_model
    [平台名称]     NVARCHAR(20),            -- @platform
    [匹数]         NVARCHAR(10),            -- @horse_power
    [输入功率]     FLOAT,                   -- @power (W)
    [制冷量]       FLOAT,                   -- @cap (W)
    [电压]         FLOAT,                   -- @voltage (V)
    [润滑油型号]   NVARCHAR(30),            -- @oil_type
    [初次注油]     INT,                     -- @init_oil (ml)
    [冷媒]         NVARCHAR(20),            -- @ref_name
    [电制]         NVARCHAR(30),            -- @electric
    [运行电容]     NVARCHAR(30),            -- @capacitor
    [最大运行电流] FLOAT,                   -- @amps (A)
    [堵转电流]     FLOAT,                   -- @lra (A)
    [MCC]          FLOAT,                   -- @moc (A)
    [排量]         FLOAT,                   -- @display (m3/h)
    [最大吸气压力] FLOAT,                   -- @max_suc_press
    [最大排气压力] FLOAT,                   -- @max_dis_press
    [接线盒]       NVARCHAR(20),            -- @terminal_box
    [压缩机重量]   FLOAT,                   -- @weight (kg)
    [日期1]        NVARCHAR(20),            -- @days
    [日期2]        NVARCHAR(20),
    [日期3]        NVARCHAR(20),
    [日期4]        NVARCHAR(20),
    [日期5]        NVARCHAR(20),
    [日期6]        NVARCHAR(20),
    [打印次数]     INT,                     -- 0
    [创建人]       NVARCHAR(50),            -- @user_name
    [创建时间]     NVARCHAR(20),            -- @create_time
    [日期7]        NVARCHAR(20),            -- @days
    [日期8]        NVARCHAR(20),            -- @days
    [已打印]       NCHAR(1),                -- 'N'
    [状态]         NVARCHAR(10)             -- '有效'
);
GO
