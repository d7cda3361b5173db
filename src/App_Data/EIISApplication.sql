-- EIISApplication database: the tables the jobs use, in DDL that SQLite reads (the SQL Server Compact stand-in
-- keeps the data in SQLite). Make the database file with: sqlite3 src/App_Data/EIISApplication.sdf < src/App_Data/EIISApplication.sql

create table ProjectInfo (
    ProjectID uniqueidentifier not null primary key,
    ProjectName nvarchar(800) not null,
    JianSheGuiMo nvarchar(1000),
    YeZhu varchar(500),
    YeZhu_Name varchar(500),
    TotalTzje money not null,
    ProjectXZ varchar(100),
    ZiJinLaiYuan varchar(100),
    ZuGuanBm varchar(200),
    ZuGuanBm_Name varchar(500),
    Kgrq datetime,
    Jgrq datetime,
    ProjectNo varchar(100),
    JianSheAddress varchar(300),
    BeiAnRq datetime,
    jbr varchar(100),
    HyFL varchar(100),
    Jssx varchar(100),
    ProjectSort varchar(100),
    WcFlag bit not null,
    OwnerProjectMC varchar(500),
    ProjectType varchar(100),
    ProxyUnit varchar(500),
    ProxyUnit_Name varchar(500),
    SiGongUnit varchar(500),
    JianLiUnit varchar(500),
    ProjectLxr varchar(500),
    LxPhone varchar(500),
    JianAnZaoJia money,
    HeTongZaoJia money,
    QianQiSxBljd nvarchar(2000),
    QianQiSxTjzy nvarchar(2000),
    GcXinXianJd nvarchar(2000),
    ChunZaiWenTi ntext,
    XianCanTjzcy nvarchar(2000),
    Xxtsyjjjjd nvarchar(2000),
    BeiAnNo varchar(100),
    IsZyProject bit not null
);

create table ProjectDetail (
    IndexID uniqueidentifier not null primary key,
    ProjectID uniqueidentifier not null,
    lx_ba_sjsj datetime,
    lx_ba_unit varchar(200),
    lx_ba_wh varchar(200),
    lx_ba_tjsj datetime,
    lx_ba_tjyy varchar(500),
    lx_ba_fjpath nvarchar(2000),
    ky_sjsj datetime,
    ky_unit varchar(200),
    ky_wh varchar(200),
    ky_tjsj datetime,
    ky_tjyy varchar(500),
    ky_fjpath nvarchar(2000),
    ks_sjsj datetime,
    ks_unit varchar(200),
    ks_wh varchar(200),
    ks_tjsj datetime,
    ks_tjyy varchar(500),
    ks_fjpath nvarchar(2000),
    gh_sjsj datetime,
    gh_unit varchar(200),
    gh_wh varchar(200),
    gh_tjsj datetime,
    gh_tjyy varchar(500),
    gh_fjpath nvarchar(2000),
    hp_sjsj datetime,
    hp_unit varchar(200),
    hp_wh varchar(200),
    hp_tjsj datetime,
    hp_tjyy varchar(500),
    hp_fjpath nvarchar(2000),
    gd_sjsj datetime,
    gd_unit varchar(200),
    gd_wh varchar(200),
    gd_tjsj datetime,
    gd_tjyy varchar(200),
    gd_fjpath nvarchar(2000),
    cs_sjsj datetime,
    cs_unit varchar(200),
    cs_wh varchar(200),
    cs_tjsj datetime,
    cs_tjyy varchar(200),
    cs_fjpath nvarchar(2000),
    gcjssshzlgl ntext,
    wzcghzjapsy ntext,
    ztb ntext
);

create table Project_NJH (
    IndexID uniqueidentifier not null primary key,
    ProjectID uniqueidentifier not null,
    jhYear int not null,
    SndLjwctzje money not null,
    tzje money not null,
    dwje money not null,
    XinXiangJd varchar(500),
    [explain] ntext,
    Sjtzje money not null,
    Sjdwje money not null,
    Wcqk varchar(1000),
    createTime datetime not null,
    createMemID uniqueidentifier not null,
    yzshflag bit not null,
    yzyj varchar(2000),
    zgbmshflag bit not null,
    zgbmyj varchar(2000),
    fgwshflag bit not null,
    fgwyj varchar(2000),
    fjPath text
);

create table Project_YJH (
    IndexID uniqueidentifier not null primary key,
    ProjectID uniqueidentifier not null,
    jhYear int not null,
    jhMonth int not null,
    tzje money not null,
    dwje money not null,
    [explain] ntext,
    Sjtzje money not null,
    Sjdwje money not null,
    createTime datetime not null,
    createMemID uniqueidentifier not null,
    TudiFyje money not null,
    jhContent ntext,
    Wcqk ntext,
    ChunZaiWenTi ntext,
    Xxtsyjjjjd ntext,
    QianQiSxBljd ntext,
    yzshflag bit not null,
    yzyj varchar(2000),
    zgbmshflag bit not null,
    zgbmyj varchar(2000),
    fgwshflag bit not null,
    fgwyj varchar(2000),
    fjPath text
);

create table App_Report_Table (
    id integer primary key autoincrement,
    p_id int not null,
    table_name varchar(100),
    fields varchar(1000),
    relation varchar(1000),
    orderby varchar(1000),
    f_orderby varchar(1000)
);

create table app_examine_value_compute_model_details (
    id integer primary key autoincrement,
    value_compute_model_id int not null,
    segment_start_value float not null,
    segment_end_value float not null,
    expressions nvarchar(2000)
);

create table app_assets_parameter (
    id integer primary key autoincrement,
    parametername nvarchar(200),
    parametertype int,
    parameterunit nvarchar(50),
    varcharlength int,
    enumeratevalues nvarchar(2000),
    parentid bigint,
    selectflag int
);

create table App_Mail_Size (
    MemberID uniqueidentifier not null primary key,
    MaxSize bigint not null,
    UseSize bigint not null,
    UnuseSize bigint not null
);

create table app_mail_receive (
    id uniqueidentifier not null primary key,
    sendmember uniqueidentifier,
    size bigint not null
);

create table app_mail_send (
    id uniqueidentifier not null primary key,
    sendmember uniqueidentifier,
    size bigint not null
);

create table app_mail_draft (
    id uniqueidentifier not null primary key,
    sendmember uniqueidentifier,
    size bigint not null
);

create table app_mail_index (
    id uniqueidentifier not null primary key,
    mailid uniqueidentifier not null,
    inceptmember uniqueidentifier not null,
    isfull bit not null
);

create table App_RecentContact_Group (
    ID uniqueidentifier not null primary key,
    Name varchar(8000) not null,
    MemberID uniqueidentifier not null
);

create table App_RecentContact (
    GroupID uniqueidentifier not null,
    MemberID uniqueidentifier not null,
    ContactID uniqueidentifier not null,
    ContactName varchar(8000) not null,
    CityCode varchar(8000) not null,
    ContactDate datetime not null,
    primary key (MemberID, ContactID)
);

create table App_InfoCenter_Directory (
    ID uniqueidentifier not null primary key,
    Title nvarchar(200) not null,
    Code varchar(100)
);

create table App_InfoCenter_Document (
    ID uniqueidentifier not null primary key,
    DirectoryID uniqueidentifier not null,
    Title nvarchar(500) not null,
    PDate datetime not null,
    DisabledDate datetime not null
);

create table App_Messages (
    ID uniqueidentifier not null primary key,
    MemberID uniqueidentifier not null,
    Title nvarchar(200) not null,
    Caption nvarchar(500) not null,
    URL nvarchar(1000),
    ValidTime datetime not null
);

create table App_SMS_Task (
    ID uniqueidentifier not null primary key,
    Mobile varchar(50) not null,
    Content nvarchar(1000) not null,
    Enabled bit not null,
    IsSend bit not null,
    SendTime datetime
);

create table App_SMS_Receive (
    ID uniqueidentifier not null primary key,
    Mobile varchar(50) not null,
    Content nvarchar(1000) not null,
    ReceiveTime datetime not null
);
