-- Accelerator database schema (SQL Server / T-SQL), in its plainest working form.
--
-- Every table and column that the project's DataMaps classes name (XMaps : AB_DataMaps, am_LoadFieldMaps),
-- plus the few tables that only hand-written SQL names (FWNF) and the tables of NORSAVAN.Customer* and NORSAVAN.Order*.
-- Column types come from the entity properties the maps point at (string -> nvarchar(n) from AB_Length /
-- StringLength, int -> int, bool mapped with "Y"/"N" -> nvarchar(1), DateTime -> datetime, TimeSpan -> time,
-- Guid -> uniqueidentifier ...). Entity key properties (AB_Key) form the primary key; a map field marked as
-- identity (or an AB_AutoIncrement key) is IDENTITY(1,1). Key columns are NOT NULL, all others NULL.
-- Views named by the DALs (FWAPV01SY, FWMDV01SY, FWSBVSY ...) are query names inside the DALs, not tables.
--
-- Statements are separated by ';' (no GO). The seed rows at the end are what starting the program needs:
-- system 1, application 1 and module 1 (Jobs), the STARTUP init settings of system 1, and the user ADMIN
-- (password "admin", stored as the HMACSHA512 "A1" hash that AB_SecurityInitializationComponentForSQL
-- checks through AB_PasswordSecurity.am_HashPassword) in the Administrators group 90000000.


-- ====================================================================================================
-- Framework tables (FW*) and the NORSAVAN module tables that live in them
-- ====================================================================================================

-- AC_MultilingualExt: multilingual names/descriptions -- MExtMaps (src/NORSAVAN.MExtDataMaps/MExtMaps.cs)
CREATE TABLE [dbo].[AC_MultilingualExt] (
    [MultilingualExtId] uniqueidentifier NOT NULL,
    [ReferenceType] nvarchar(255) NULL,
    [ReferenceKey] nvarchar(255) NULL,
    [Culture] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_AC_MultilingualExt] PRIMARY KEY ([MultilingualExtId])
);

-- FWAP: applications -- ApplicationMMaps (src/NORSAVAN.ApplicationMDataMaps/ApplicationMMaps.cs)
CREATE TABLE [dbo].[FWAP] (
    [FWAPNO] int IDENTITY(1,1) NOT NULL,
    [FWAPUS] nvarchar(128) NULL,
    [FWAPNM] nvarchar(60) NULL,
    [FWAPDS] nvarchar(60) NULL,
    [FWAPENUI] nvarchar(1) NULL,
    [FWAPENWN] nvarchar(1) NULL,
    [FWAPENW3] nvarchar(1) NULL,
    [FWAPSYFL] nvarchar(1) NULL,
    [FWAPACFL] nvarchar(1) NULL,
    [FWAPACDT] int NULL,
    [FWAPACTM] int NULL,
    [FWAPACUS] nvarchar(10) NULL,
    [FWAPACSU] nvarchar(10) NULL,
    [FWAPACJB] nvarchar(10) NULL,
    [FWAPACJN] nvarchar(6) NULL,
    [FWAPCRDT] int NULL,
    [FWAPCRTM] int NULL,
    [FWAPCRUS] nvarchar(10) NULL,
    [FWAPCRSU] nvarchar(10) NULL,
    [FWAPCRJB] nvarchar(10) NULL,
    [FWAPCRJN] nvarchar(6) NULL,
    [FWAPLCDT] int NULL,
    [FWAPLCTM] int NULL,
    [FWAPLCUS] nvarchar(10) NULL,
    [FWAPLCSU] nvarchar(10) NULL,
    [FWAPLCJB] nvarchar(10) NULL,
    [FWAPLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWAP] PRIMARY KEY ([FWAPNO])
);

-- FWAS: assembly extensions -- AssemblyExtensionMaps (src/NORSAVAN.AssemblyExtensionDataMaps/AssemblyExtensionMaps.cs); NetAssemblyExtMaps (src/NORSAVAN.NetAssemblyExtDataMaps/NetAssemblyExtMaps.cs)
CREATE TABLE [dbo].[FWAS] (
    [FWASRFID] int NOT NULL,
    [FWASRFTYP] nvarchar(60) NOT NULL,
    [FWASTAG] nvarchar(128) NOT NULL,
    [FWASNM] nvarchar(128) NULL,
    [FWASVSN] nvarchar(128) NULL,
    [FWASNMSPC] nvarchar(128) NULL,
    [FWASPKTN] nvarchar(128) NULL,
    [FWASCLTR] nvarchar(128) NULL,
    [FWASCRDT] decimal(8,0) NULL,
    [FWASCRJB] nvarchar(10) NULL,
    [FWASCRJN] nvarchar(6) NULL,
    [FWASCRSU] nvarchar(10) NULL,
    [FWASCRTM] time NULL,
    [FWASCRUS] nvarchar(128) NULL,
    [FWASLCDT] decimal(8,0) NULL,
    [FWASLCJB] nvarchar(10) NULL,
    [FWASLCJN] nvarchar(6) NULL,
    [FWASLCSU] nvarchar(10) NULL,
    [FWASLCTM] time NULL,
    [FWASLCUS] nvarchar(128) NULL,
    CONSTRAINT [PK_FWAS] PRIMARY KEY ([FWASRFID], [FWASRFTYP], [FWASTAG])
);

-- FWAT: attachments -- AttachmentMaps (src/NORSAVAN.AttachmentDataMaps/AttachmentMaps.cs)
-- AB_AttachmentEntity is not in the repo: column types inferred from the hot-list table FWHL (same FLNM/FLKY/TTL/DTLTP columns), the map and the property names
CREATE TABLE [dbo].[FWAT] (
    [FWATID] int IDENTITY(1,1) NOT NULL,
    [FWATSYNO] int NULL,
    [FWATAPNO] int NULL,
    [FWATMDNO] int NULL,
    [FWATFLNM] nvarchar(60) NULL,
    [FWATFLKY] nvarchar(200) NULL,
    [FWATTTL] nvarchar(245) NULL,
    [FWATDTLTP] nvarchar(256) NULL,
    [FWATLSURL] nvarchar(max) NULL,
    [FWATATTY] nvarchar(255) NULL,
    [FWATATURL] nvarchar(max) NULL,
    [FWATATTTL] nvarchar(255) NULL,
    [FWATATMT] nvarchar(255) NULL,
    [FWATATSZ] bigint NULL,
    [FWATATCRDT] datetime NULL,
    [FWATCRDT] int NULL,
    [FWATCRSU] nvarchar(10) NULL,
    [FWATCRUS] nvarchar(10) NULL,
    [FWATLCDT] int NULL,
    [FWATLCSU] nvarchar(10) NULL,
    [FWATLCUS] nvarchar(10) NULL,
    [RelativeFilePath] nvarchar(max) NULL,
    [FileName] nvarchar(255) NULL,
    [StorageRoot] nvarchar(max) NULL,
    CONSTRAINT [PK_FWAT] PRIMARY KEY ([FWATID])
);

-- FWAW: application Windows extension (images) -- ApplicationWinExtMaps (src/NORSAVAN.ApplicationWinExtDataMaps/ApplicationWinExtMaps.cs)
CREATE TABLE [dbo].[FWAW] (
    [FWAWAPNO] int NOT NULL,
    [FWAWTCIC] nvarchar(60) NULL,
    [FWAWTOIC] nvarchar(60) NULL,
    [FWAWSMBM] nvarchar(60) NULL,
    [FWAWRSBM] nvarchar(1) NULL,
    [FWAWLGBM] nvarchar(60) NULL,
    [FWAWRLBM] nvarchar(1) NULL,
    [FWAWSCTY] nvarchar(10) NULL,
    [FWAWSYFL] nvarchar(1) NULL,
    [FWAWCRDT] int NULL,
    [FWAWCRTM] int NULL,
    [FWAWCRUS] nvarchar(10) NULL,
    [FWAWCRSU] nvarchar(10) NULL,
    [FWAWCRJB] nvarchar(10) NULL,
    [FWAWCRJN] nvarchar(6) NULL,
    [FWAWLCDT] int NULL,
    [FWAWLCTM] int NULL,
    [FWAWLCUS] nvarchar(10) NULL,
    [FWAWLCSU] nvarchar(10) NULL,
    [FWAWLCJB] nvarchar(10) NULL,
    [FWAWLCJN] nvarchar(6) NULL,
    [FWAWACFL] nvarchar(1) NULL,
    [FWAWACDT] int NULL,
    [FWAWACTM] int NULL,
    [FWAWACUS] nvarchar(10) NULL,
    [FWAWACSU] nvarchar(10) NULL,
    [FWAWACJB] nvarchar(10) NULL,
    [FWAWACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWAW] PRIMARY KEY ([FWAWAPNO])
);

-- FWBC: command bars -- CommandBarMaps (src/NORSAVAN.CommandBarDataMaps/CommandBarMaps.cs)
CREATE TABLE [dbo].[FWBC] (
    [FWBCNO] int NOT NULL,
    [FWBCTYPE] nvarchar(20) NULL,
    [FWBCNM] nvarchar(60) NULL,
    [FWBCDS] nvarchar(60) NULL,
    [FWBCCMP] nvarchar(10) NULL,
    [FWBC0SLT] nvarchar(20) NULL,
    [FWBC1SLT] nvarchar(20) NULL,
    [FWBCMSLT] nvarchar(20) NULL,
    [FWBCSYFL] nvarchar(1) NULL,
    [FWBCACFL] nvarchar(1) NULL,
    [FWBCACDT] int NULL,
    [FWBCACTM] int NULL,
    [FWBCACUS] nvarchar(10) NULL,
    [FWBCACSU] nvarchar(10) NULL,
    [FWBCACJB] nvarchar(10) NULL,
    [FWBCACJN] nvarchar(6) NULL,
    [FWBCCRDT] int NULL,
    [FWBCCRTM] int NULL,
    [FWBCCRUS] nvarchar(10) NULL,
    [FWBCCRSU] nvarchar(10) NULL,
    [FWBCCRJB] nvarchar(10) NULL,
    [FWBCCRJN] nvarchar(6) NULL,
    [FWBCLCDT] int NULL,
    [FWBCLCTM] int NULL,
    [FWBCLCUS] nvarchar(10) NULL,
    [FWBCLCSU] nvarchar(10) NULL,
    [FWBCLCJB] nvarchar(10) NULL,
    [FWBCLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWBC] PRIMARY KEY ([FWBCNO])
);

-- FWBE: command bar elements -- CommandBarElementsMaps (src/NORSAVAN.CommandBarElementsDataMaps/Entity.Refinement.cs)
CREATE TABLE [dbo].[FWBE] (
    [FWBEBCNO] int NOT NULL,
    [FWBETYPE] nvarchar(20) NOT NULL,
    [FWBESQNO] int NOT NULL,
    [FWBECRTP] nvarchar(20) NULL,
    [FWBECREX] nvarchar(20) NULL,
    [FWBERFNO] int NULL,
    [FWBECMID] nvarchar(20) NULL,
    [FWBECPID] int NULL,
    [FWBESMNO] int NULL,
    [FWBECHCK] nvarchar(5) NULL,
    [FWBECHGP] int NULL,
    [FWBESHIM] nvarchar(5) NULL,
    [FWBESHTX] nvarchar(5) NULL,
    [FWBE0SLT] nvarchar(1) NULL,
    [FWBE1SLT] nvarchar(1) NULL,
    [FWBEMSLT] nvarchar(1) NULL,
    [FWBEOPEN] nvarchar(1) NULL,
    [FWBENEW] nvarchar(1) NULL,
    [FWBESYFL] nvarchar(1) NULL,
    [FWBEACFL] nvarchar(1) NULL,
    [FWBEACDT] int NULL,
    [FWBEACTM] int NULL,
    [FWBEACUS] nvarchar(10) NULL,
    [FWBEACSU] nvarchar(10) NULL,
    [FWBEACJB] nvarchar(10) NULL,
    [FWBEACJN] nvarchar(6) NULL,
    [FWBECRDT] int NULL,
    [FWBECRTM] int NULL,
    [FWBECRUS] nvarchar(10) NULL,
    [FWBECRSU] nvarchar(10) NULL,
    [FWBECRJB] nvarchar(10) NULL,
    [FWBECRJN] nvarchar(6) NULL,
    [FWBELCDT] int NULL,
    [FWBELCTM] int NULL,
    [FWBELCUS] nvarchar(10) NULL,
    [FWBELCSU] nvarchar(10) NULL,
    [FWBELCJB] nvarchar(10) NULL,
    [FWBELCJN] nvarchar(6) NULL,
    [FWBEDISP] nvarchar(1) NULL,
    CONSTRAINT [PK_FWBE] PRIMARY KEY ([FWBEBCNO], [FWBETYPE], [FWBESQNO])
);

-- FWBR: command bar assignments -- AssignmentRefMaps (src/NORSAVAN.AssignmentRefDataMaps/AssignmentRefMaps.cs)
CREATE TABLE [dbo].[FWBR] (
    [FWBRTYPE] nvarchar(20) NOT NULL,
    [FWBRTPEX] nvarchar(20) NOT NULL,
    [FWBRRFNO] int NOT NULL,
    [FWBRBCNO] int NOT NULL,
    [FWBRSQNO] int NULL,
    [FWBRRPFL] nvarchar(1) NULL,
    [FWBRSYFL] nvarchar(1) NULL,
    [FWBRACFL] nvarchar(1) NULL,
    [FWBRACDT] int NULL,
    [FWBRACTM] int NULL,
    [FWBRACUS] nvarchar(10) NULL,
    [FWBRACSU] nvarchar(10) NULL,
    [FWBRACJB] nvarchar(10) NULL,
    [FWBRACJN] nvarchar(6) NULL,
    [FWBRCRDT] int NULL,
    [FWBRCRTM] int NULL,
    [FWBRCRUS] nvarchar(10) NULL,
    [FWBRCRSU] nvarchar(10) NULL,
    [FWBRCRJB] nvarchar(10) NULL,
    [FWBRCRJN] nvarchar(6) NULL,
    [FWBRLCDT] int NULL,
    [FWBRLCTM] int NULL,
    [FWBRLCUS] nvarchar(10) NULL,
    [FWBRLCSU] nvarchar(10) NULL,
    [FWBRLCJB] nvarchar(10) NULL,
    [FWBRLCJN] nvarchar(6) NULL,
    [FWBRLWIN] nvarchar(1) NULL,
    [FWBRLWEB] nvarchar(1) NULL,
    [FWBRWPF] nvarchar(1) NULL,
    [FWBRSILV] nvarchar(1) NULL,
    CONSTRAINT [PK_FWBR] PRIMARY KEY ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO])
);

-- FWCL: classes -- ClassMaps (src/NORSAVAN.ClassDataMaps/ClassMaps.cs)
CREATE TABLE [dbo].[FWCL] (
    [FWCLID] bigint NOT NULL,
    [FWCLNM] nvarchar(128) NULL,
    [FWCLDS] nvarchar(1024) NULL,
    [FWCLACFL] nvarchar(1) NULL,
    [FWCLCRDT] datetime NULL,
    [FWCLCRJB] nvarchar(10) NULL,
    [FWCLCRJN] nvarchar(6) NULL,
    [FWCLCRSU] nvarchar(10) NULL,
    [FWCLCRTM] time NULL,
    [FWCLCRUS] nvarchar(128) NULL,
    [FWCLLCDT] datetime NULL,
    [FWCLLCJB] nvarchar(10) NULL,
    [FWCLLCJN] nvarchar(6) NULL,
    [FWCLLCSU] nvarchar(10) NULL,
    [FWCLLCTM] time NULL,
    [FWCLLCUS] nvarchar(128) NULL,
    [FWCLDLDT] datetime NULL,
    [FWCLDLFL] nvarchar(1) NULL,
    [FWCLDLJB] nvarchar(10) NULL,
    [FWCLDLJN] nvarchar(6) NULL,
    [FWCLDLSU] nvarchar(10) NULL,
    [FWCLDLTM] time NULL,
    [FWCLDLUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWCL] PRIMARY KEY ([FWCLID])
);

-- FWCM: commands -- CommandMaps (src/NORSAVAN.CommandDataMaps/CommandMaps.cs)
CREATE TABLE [dbo].[FWCM] (
    [FWCMID] nvarchar(20) NOT NULL,
    [FWCMNM] nvarchar(60) NULL,
    [FWCMDS] nvarchar(60) NULL,
    [FWCMSMBM] nvarchar(60) NULL,
    [FWCMRSBM] nvarchar(1) NULL,
    [FWCMLGBM] nvarchar(60) NULL,
    [FWCMRLBM] nvarchar(1) NULL,
    [FWCMSCUT] nvarchar(20) NULL,
    [FWCMCXFL] nvarchar(1) NULL,
    [FWCMSYFL] nvarchar(255) NULL,
    [FWCMACFL] nvarchar(1) NULL,
    [FWCMACDT] int NULL,
    [FWCMACTM] int NULL,
    [FWCMACUS] nvarchar(10) NULL,
    [FWCMACSU] nvarchar(10) NULL,
    [FWCMACJB] nvarchar(10) NULL,
    [FWCMACJN] nvarchar(6) NULL,
    [FWCMCRDT] int NULL,
    [FWCMCRTM] int NULL,
    [FWCMCRUS] nvarchar(10) NULL,
    [FWCMCRSU] nvarchar(10) NULL,
    [FWCMCRJB] nvarchar(10) NULL,
    [FWCMCRJN] nvarchar(6) NULL,
    [FWCMLCDT] int NULL,
    [FWCMLCTM] int NULL,
    [FWCMLCUS] nvarchar(10) NULL,
    [FWCMLCSU] nvarchar(10) NULL,
    [FWCMLCJB] nvarchar(10) NULL,
    [FWCMLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWCM] PRIMARY KEY ([FWCMID])
);

-- FWCP: components -- ComponentMaps (src/NORSAVAN.ComponentDataMaps/ComponentMaps.cs)
CREATE TABLE [dbo].[FWCP] (
    [FWCPID] int NOT NULL,
    [FWCPRFNM] nvarchar(60) NULL,
    [FWCPNM] nvarchar(60) NULL,
    [FWCPDS] nvarchar(60) NULL,
    [FWCPCRUS] nvarchar(10) NULL,
    [FWCPCRDT] datetime NULL,
    [FWCPCRTM] time NULL,
    [FWCPCRJB] nvarchar(10) NULL,
    [FWCPCRJN] nvarchar(6) NULL,
    [FWCPCRSU] nvarchar(10) NULL,
    [FWCPLCUS] nvarchar(10) NULL,
    [FWCPLCDT] datetime NULL,
    [FWCPLCTM] time NULL,
    [FWCPLCJB] nvarchar(10) NULL,
    [FWCPLCJN] nvarchar(6) NULL,
    [FWCPLCSU] nvarchar(10) NULL,
    [FWCPDLFL] nvarchar(1) NULL,
    [FWCPDLUS] nvarchar(10) NULL,
    [FWCPDLDT] datetime NULL,
    [FWCPDLTM] time NULL,
    [FWCPDLJB] nvarchar(10) NULL,
    [FWCPDLJN] nvarchar(6) NULL,
    [FWCPDLSU] nvarchar(10) NULL,
    CONSTRAINT [PK_FWCP] PRIMARY KEY ([FWCPID])
);

-- FWCX: command extensions -- CommandExtensionMaps (src/NORSAVAN.CommandExtensionDataMaps/CommandExtensionMaps.cs)
CREATE TABLE [dbo].[FWCX] (
    [FWCXCMID] nvarchar(20) NOT NULL,
    [FWCXMDNO] int NOT NULL,
    [FWCXPATH] nvarchar(250) NULL,
    [FWCXCMD] nvarchar(250) NULL,
    [FWCXSYFL] nvarchar(1) NULL,
    [FWCXCRDT] int NULL,
    [FWCXCRTM] int NULL,
    [FWCXCRUS] nvarchar(10) NULL,
    [FWCXCRSU] nvarchar(10) NULL,
    [FWCXCRJB] nvarchar(10) NULL,
    [FWCXCRJN] nvarchar(6) NULL,
    [FWCXLCDT] int NULL,
    [FWCXLCTM] int NULL,
    [FWCXLCUS] nvarchar(10) NULL,
    [FWCXLCSU] nvarchar(10) NULL,
    [FWCXLCJB] nvarchar(10) NULL,
    [FWCXLCJN] nvarchar(6) NULL,
    [FWCXACFL] nvarchar(1) NULL,
    [FWCXACDT] int NULL,
    [FWCXACTM] int NULL,
    [FWCXACUS] nvarchar(10) NULL,
    [FWCXACSU] nvarchar(10) NULL,
    [FWCXACJB] nvarchar(10) NULL,
    [FWCXACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWCX] PRIMARY KEY ([FWCXCMID], [FWCXMDNO])
);

-- FWEN: environment settings -- EnvironmentSettingsMaps (src/NORSAVAN.EnvironmentSettingsDataMaps/EnvironmentSettingsMaps.cs)
CREATE TABLE [dbo].[FWEN] (
    [FWENNAME] nvarchar(256) NOT NULL,
    [FWENVL] nvarchar(1024) NULL,
    CONSTRAINT [PK_FWEN] PRIMARY KEY ([FWENNAME])
);

-- FWFA: framework authorisations (security) -- FrameworkAuthMaps (src/NORSAVAN.FrameworkAuthDataMaps/FrameworkAuthMaps.cs)
CREATE TABLE [dbo].[FWFA] (
    [FWFAID] int NOT NULL,
    [FWFAUGID] int NULL,
    [FWFALV] int NULL,
    [FWFAPID] int NULL,
    [FWFAOBTY] nvarchar(60) NULL,
    [FWFAFWKY] nvarchar(20) NULL,
    [FWFAINEX] nvarchar(7) NULL,
    [FWFASC] nvarchar(1) NULL,
    [FWFASYFL] nvarchar(1) NULL,
    [FWFACRDT] datetime NULL,
    [FWFACRTM] time NULL,
    [FWFACRUS] nvarchar(128) NULL,
    [FWFACRSU] nvarchar(10) NULL,
    [FWFACRJB] nvarchar(10) NULL,
    [FWFACRJN] nvarchar(6) NULL,
    [FWFALCDT] datetime NULL,
    [FWFALCTM] time NULL,
    [FWFALCUS] nvarchar(128) NULL,
    [FWFALCSU] nvarchar(10) NULL,
    [FWFALCJB] nvarchar(10) NULL,
    [FWFALCJN] nvarchar(6) NULL,
    [FWFADLFL] nvarchar(1) NULL,
    [FWFADLDT] datetime NULL,
    [FWFADLTM] time NULL,
    [FWFADLUS] nvarchar(10) NULL,
    [FWFADLSU] nvarchar(10) NULL,
    [FWFADLJB] nvarchar(10) NULL,
    [FWFADLJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWFA] PRIMARY KEY ([FWFAID])
);

-- FWFL: folders / favourites -- FoldersMaps (src/NORSAVAN.FoldersDataMaps/FoldersMaps.cs)
CREATE TABLE [dbo].[FWFL] (
    [FWFLID] int NOT NULL,
    [FWFLNM] nvarchar(60) NULL,
    [FWFLNMUC] nvarchar(60) NULL,
    [FWFLPID] int NULL,
    [FWFLTP] nvarchar(10) NULL,
    [FWFLUS] nvarchar(128) NULL,
    [FWFLSYNO] int NULL,
    [FWFLAPNO] int NULL,
    [FWFLMDNO] int NULL,
    [FWFLFLNM] nvarchar(60) NULL,
    [FWFLFLKY] nvarchar(200) NULL,
    [FWFLTTL] nvarchar(245) NULL,
    [FWFLCTRL] nvarchar(20) NULL,
    [FWFLDTLTP] nvarchar(256) NULL,
    [FWFLCRDT] int NULL,
    [FWFLCRTM] int NULL,
    [FWFLCRUS] nvarchar(10) NULL,
    [FWFLCRSU] nvarchar(10) NULL,
    [FWFLCRJB] nvarchar(10) NULL,
    [FWFLCRJN] nvarchar(6) NULL,
    [FWFLLCDT] int NULL,
    [FWFLLCTM] int NULL,
    [FWFLLCUS] nvarchar(10) NULL,
    [FWFLLCSU] nvarchar(10) NULL,
    [FWFLLCJB] nvarchar(10) NULL,
    [FWFLLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWFL] PRIMARY KEY ([FWFLID])
);

-- FWGR: group options -- GroupOptionMaps (src/NORSAVAN.GroupOptionDataMaps/GroupOptionMaps.Copy.cs)
CREATE TABLE [dbo].[FWGR] (
    [FWGROGID] int NOT NULL,
    [FWGROPID] int NOT NULL,
    [FWGRDSPSQ] int NULL,
    [FWGRCRDT] datetime NULL,
    [FWGRCRJB] nvarchar(10) NULL,
    [FWGRCRJN] nvarchar(6) NULL,
    [FWGRCRSU] nvarchar(10) NULL,
    [FWGRCRTM] time NULL,
    [FWGRCRUS] nvarchar(10) NULL,
    [FWGRLCDT] datetime NULL,
    [FWGRLCJB] nvarchar(10) NULL,
    [FWGRLCJN] nvarchar(6) NULL,
    [FWGRLCSU] nvarchar(10) NULL,
    [FWGRLCTM] time NULL,
    [FWGRLCUS] nvarchar(10) NULL,
    [UPDATE_IDENT] decimal(18,4) NULL,
    CONSTRAINT [PK_FWGR] PRIMARY KEY ([FWGROGID], [FWGROPID])
);

-- FWGU: group -> user links -- GroupUsersMaps (src/NORSAVAN.GroupUsersDataMaps/GroupUsersMaps.cs)
-- Column types from GroupUsersEntity (src/NORSAVAN.GroupUsersDataEntity/GroupUsersEntity.cs)
-- primary key inferred: group ID + user ID
CREATE TABLE [dbo].[FWGU] (
    [FWGUUGID] int NOT NULL,
    [FWGUUSID] int NOT NULL,
    [FWGUCLID] bigint NULL,
    [FWGUPRSQ] int NULL,
    [FWGUSC] nvarchar(1) NULL,
    [FWGUSYFL] nvarchar(1) NULL,
    [FWGUCRDT] datetime NULL,
    [FWGUCRTM] time NULL,
    [FWGUCRUS] nvarchar(128) NULL,
    [FWGUCRSU] nvarchar(10) NULL,
    [FWGUCRJB] nvarchar(10) NULL,
    [FWGUCRJN] nvarchar(6) NULL,
    [FWGULCDT] datetime NULL,
    [FWGULCTM] time NULL,
    [FWGULCUS] nvarchar(128) NULL,
    [FWGULCSU] nvarchar(10) NULL,
    [FWGULCJB] nvarchar(10) NULL,
    [FWGULCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWGU] PRIMARY KEY ([FWGUUGID], [FWGUUSID])
);

-- FWHL: hot list -- HotListMaps (src/NORSAVAN.HotListDataMaps/HotListMaps.Copy.cs)
CREATE TABLE [dbo].[FWHL] (
    [FWHLID] int NOT NULL,
    [FWHLUS] nvarchar(128) NULL,
    [FWHLSYNO] int NULL,
    [FWHLAPNO] int NULL,
    [FWHLMDNO] int NULL,
    [FWHLFLNM] nvarchar(60) NULL,
    [FWHLFLKY] nvarchar(200) NULL,
    [FWHLTTL] nvarchar(245) NULL,
    [FWHLCTRL] nvarchar(20) NULL,
    [FWHLDTLTP] nvarchar(256) NULL,
    [FWHLCRDT] int NULL,
    [FWHLCRTM] int NULL,
    [FWHLCRUS] nvarchar(10) NULL,
    [FWHLCRSU] nvarchar(10) NULL,
    [FWHLCRJB] nvarchar(10) NULL,
    [FWHLCRJN] nvarchar(6) NULL,
    [FWHLLCDT] int NULL,
    [FWHLLCTM] int NULL,
    [FWHLLCUS] nvarchar(10) NULL,
    [FWHLLCSU] nvarchar(10) NULL,
    [FWHLLCJB] nvarchar(10) NULL,
    [FWHLLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWHL] PRIMARY KEY ([FWHLID])
);

-- FWHS: history -- HistoryMaps (src/NORSAVAN.HistoryDataMaps/NORSAVAN.HistoryMaps.cs)
-- AB_HistoryEntity is not in the repo: column types inferred from the map field types (Integer/Date/Time) and the hot-list table FWHL
CREATE TABLE [dbo].[FWHS] (
    [FWHSID] int IDENTITY(1,1) NOT NULL,
    [FWHSUS] nvarchar(128) NULL,
    [FWHSSYNO] int NULL,
    [FWHSAPNO] int NULL,
    [FWHSMDNO] int NULL,
    [FWHSFLNM] nvarchar(60) NULL,
    [FWHSFLKY] nvarchar(200) NULL,
    [FWHSTTL] nvarchar(245) NULL,
    [FWHSCTRL] nvarchar(20) NULL,
    [FWHSDTLTP] nvarchar(256) NULL,
    [FWHSDT] datetime NULL,
    [FWHSTM] time NULL,
    [FWHSCRDT] datetime NULL,
    [FWHSCRJB] nvarchar(10) NULL,
    [FWHSCRJN] nvarchar(6) NULL,
    [FWHSCRSU] nvarchar(10) NULL,
    [FWHSCRTM] nvarchar(6) NULL,
    [FWHSCRUS] nvarchar(10) NULL,
    [FWHSLCDT] datetime NULL,
    [FWHSLCJB] nvarchar(10) NULL,
    [FWHSLCJN] nvarchar(6) NULL,
    [FWHSLCSU] nvarchar(10) NULL,
    [FWHSLCTM] nvarchar(6) NULL,
    [FWHSLCUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWHS] PRIMARY KEY ([FWHSID])
);

-- FWIN: initialisation settings -- InitSettingMaps (src/NORSAVAN.InitSettingDataMaps/InitSettingMaps.cs)
CREATE TABLE [dbo].[FWIN] (
    [FWINSYNO] int NOT NULL,
    [FWINUS] nvarchar(128) NOT NULL,
    [FWINTYPE] nvarchar(20) NOT NULL,
    [FWINNM] nvarchar(20) NOT NULL,
    [FWINSQNO] int NULL,
    [FWINDS] nvarchar(60) NULL,
    [FWININCP] nvarchar(10) NULL,
    [FWINSYDP] nvarchar(1) NULL,
    [FWINUSDP] nvarchar(1) NULL,
    [FWINSYFL] nvarchar(1) NULL,
    [FWINCRDT] int NULL,
    [FWINCRTM] int NULL,
    [FWINCRUS] nvarchar(10) NULL,
    [FWINCRSU] nvarchar(10) NULL,
    [FWINCRJB] nvarchar(10) NULL,
    [FWINCRJN] nvarchar(6) NULL,
    [FWINLCDT] int NULL,
    [FWINLCTM] int NULL,
    [FWINLCUS] nvarchar(10) NULL,
    [FWINLCSU] nvarchar(10) NULL,
    [FWINLCJB] nvarchar(10) NULL,
    [FWINLCJN] nvarchar(6) NULL,
    [FWINACFL] nvarchar(1) NULL,
    [FWINACDT] int NULL,
    [FWINACTM] int NULL,
    [FWINACUS] nvarchar(10) NULL,
    [FWINACSU] nvarchar(10) NULL,
    [FWINACJB] nvarchar(10) NULL,
    [FWINACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWIN] PRIMARY KEY ([FWINSYNO], [FWINUS], [FWINTYPE], [FWINNM])
);

-- FWJC: job monitors -- MonitorsMaps (src/NORSAVAN.MonitorsDataMaps/MonitorsMaps.cs)
CREATE TABLE [dbo].[FWJC] (
    [MonitorID] int IDENTITY(1,1) NOT NULL,
    [MonitorName] nvarchar(256) NULL,
    [MasterMonitorName] nvarchar(256) NULL,
    [Status] nvarchar(256) NULL,
    [CurrentCommand] nvarchar(256) NULL,
    [MaximumJobs] int NULL,
    [JobPollingInterval] int NULL,
    [ConfigurationPollingInterval] int NULL,
    [HeartbeatInterval] int NULL,
    [LastHeartbeatReceived] datetime NULL,
    CONSTRAINT [PK_FWJC] PRIMARY KEY ([MonitorID])
);

-- FWJE: event log -- EventLogMaps (src/NORSAVAN.EventLogDataMaps/EventLogMaps.cs)
CREATE TABLE [dbo].[FWJE] (
    [FWJEID] int NOT NULL,
    [FWJEJLUSID] int NULL,
    [FWJEJLJBNO] nvarchar(6) NULL,
    [FWJEJLJBNM] nvarchar(10) NULL,
    [FWJEJLONDT] int NULL,
    [FWJEJLONTM] int NULL,
    [FWJEMD] nvarchar(50) NULL,
    [FWJELVL] int NULL,
    [FWJELOC] nvarchar(20) NULL,
    [FWJEMSG] nvarchar(10) NULL,
    [FWJEEID] int NULL,
    [FWJECAT] int NULL,
    [FWJECRUS] nvarchar(128) NULL,
    [FWJECRDT] datetime NULL,
    CONSTRAINT [PK_FWJE] PRIMARY KEY ([FWJEID])
);

-- FWJL: user job log -- UserJobLogMaps (src/NORSAVAN.UserJobLogDataMaps/UserJobLogMaps.cs)
-- No primary key: a site's web sessions share its process id as job number, so two log-ons of one user in one second
-- have the same key columns.
CREATE TABLE [dbo].[FWJL] (
    [FWJLUSID] int NOT NULL,
    [FWJLJBNO] nvarchar(6) NOT NULL,
    [FWJLJBNM] nvarchar(10) NOT NULL,
    [FWJLONDT] int NOT NULL,
    [FWJLONTM] int NOT NULL,
    [FWJLSYNO] int NULL,
    [FWJLOFDT] int NULL,
    [FWJLOFTM] int NULL,
    [FWJLMDNO] nvarchar(4) NULL,
    [FWJLSRNO] nvarchar(10) NULL,
    [FWJLCPUN] int NULL,
    [FWJLCPUT] nvarchar(5) NULL,
    [FWJLSSN] nvarchar(10) NULL,
    [FWJLSSTY] nvarchar(10) NULL,
    [FWJLCPFR] int NULL,
    [FWJLDBUT] nvarchar(20) NULL,
    [FWJLDBID] nvarchar(10) NULL,
    [FWJLPART] nvarchar(3) NULL,
    [FWJLPDSC] nvarchar(40) NULL,
    [FWJLACDT] int NULL,
    [FWJLACTM] int NULL,
    [FWJLACIN] int NULL,
    [FWJLUMID] int NULL,
    [FWJLUMNM] nvarchar(60) NULL,
    [FWJLUMDS] nvarchar(60) NULL,
    [FWJLPCNM] nvarchar(60) NULL,
    [FWJLIP] nvarchar(24) NULL,
    [FWJLHTREF] nvarchar(1024) NULL,
    [FWJLURL] nvarchar(1024) NULL,
    [FWJLENTPT] nvarchar(128) NULL
);

-- FWJM: jobs (job monitor) -- JobsMaps (src/NORSAVAN.JobsDataMaps/JobsMaps.Copy.cs)
CREATE TABLE [dbo].[FWJM] (
    [JobID] int IDENTITY(1,1) NOT NULL,
    [MonitorID] int NULL,
    [Name] nvarchar(256) NULL,
    [Description] nvarchar(2048) NULL,
    [Status] nvarchar(256) NULL,
    [CurrentCommand] nvarchar(256) NULL,
    [JobGroup] nvarchar(256) NULL,
    [AssemblyURI] nvarchar(256) NULL,
    [AssemblyClass] nvarchar(256) NULL,
    [AssemblyCulture] nvarchar(128) NULL,
    [AssemblyVersion] nvarchar(128) NULL,
    [AssemblyPublicKey] nvarchar(128) NULL,
    [Parameters] nvarchar(2048) NULL,
    [JobStartedDate] datetime NULL,
    [JobEndedDate] datetime NULL,
    [CreateDate] datetime NULL,
    [CreateUser] nvarchar(256) NULL,
    [LastChangedDate] datetime NULL,
    [LastChangedUser] nvarchar(256) NULL,
    [JobOutput] nvarchar(2048) NULL,
    CONSTRAINT [PK_FWJM] PRIMARY KEY ([JobID])
);

-- FWLC: licensing / version -- LicensingMaps (src/NORSAVAN.LicensingDataMaps/LicensingMaps.cs)
CREATE TABLE [dbo].[FWLC] (
    [FWLCVRMJ] smallint NULL,
    [FWLCVRMN] smallint NULL,
    [FWLCVRRV] smallint NULL,
    [FWLCVRBD] smallint NULL,
    [FWLCLCKY] nvarchar(max) NULL,
    [FWLCDTMJ] smallint NULL,
    [FWLCDTMN] smallint NULL,
    [FWLCDTRV] smallint NULL,
    [FWLCDTBD] smallint NULL
);

-- FWLI: listings -- ListingMaps (src/NORSAVAN.ListingDataMaps/ListingMaps.Copy.cs)
CREATE TABLE [dbo].[FWLI] (
    [ListingId] uniqueidentifier NOT NULL,
    [ModuleId] int NULL,
    [Edition] nvarchar(50) NULL,
    [Title] nvarchar(255) NULL,
    [StartDate] datetime NULL,
    [EndDate] datetime NULL,
    [VenueName] nvarchar(50) NULL,
    [Address] nvarchar(max) NULL,
    [ShowGoogleMap] bit NULL,
    [EventCost] money NULL,
    [ContactName] nvarchar(100) NULL,
    [ContactPhone] nvarchar(50) NULL,
    [ContactEmail] nvarchar(300) NULL,
    [SummaryHtml] nvarchar(max) NULL,
    [DetailHtml] nvarchar(max) NULL,
    [FeaturedMediaId] bigint NULL,
    [CreateDate] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDate] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] bit NULL,
    [DeletedDate] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_FWLI] PRIMARY KEY ([ListingId])
);

-- FWMD: modules -- ModuleMMaps (src/NORSAVAN.ModuleMDataMaps/ModuleMMaps.cs)
CREATE TABLE [dbo].[FWMD] (
    [FWMDNO] int IDENTITY(1,1) NOT NULL,
    [FWMDUS] nvarchar(128) NULL,
    [FWMDNM] nvarchar(60) NULL,
    [FWMDDS] nvarchar(60) NULL,
    [FWMDENUI] nvarchar(1) NULL,
    [FWMDENWN] nvarchar(1) NULL,
    [FWMDENW3] nvarchar(1) NULL,
    [FWMDSHNV] nvarchar(1) NULL,
    [FWMDENQY] nvarchar(1) NULL,
    [FWMDSYFL] nvarchar(1) NULL,
    [FWMDACFL] nvarchar(1) NULL,
    [FWMDACDT] int NULL,
    [FWMDACTM] int NULL,
    [FWMDACUS] nvarchar(10) NULL,
    [FWMDACSU] nvarchar(10) NULL,
    [FWMDACJB] nvarchar(10) NULL,
    [FWMDACJN] nvarchar(6) NULL,
    [FWMDCRDT] int NULL,
    [FWMDCRTM] int NULL,
    [FWMDCRUS] nvarchar(10) NULL,
    [FWMDCRSU] nvarchar(10) NULL,
    [FWMDCRJB] nvarchar(10) NULL,
    [FWMDCRJN] nvarchar(6) NULL,
    [FWMDLCDT] int NULL,
    [FWMDLCTM] int NULL,
    [FWMDLCUS] nvarchar(10) NULL,
    [FWMDLCSU] nvarchar(10) NULL,
    [FWMDLCJB] nvarchar(10) NULL,
    [FWMDLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWMD] PRIMARY KEY ([FWMDNO])
);

-- FWME: module explorers -- ModuleExplorerMaps (src/NORSAVAN.ModuleExplorerDataMaps/ModuleExplorerMaps.Copy.cs)
CREATE TABLE [dbo].[FWME] (
    [FWMEMDNO] int NOT NULL,
    [FWMECMID] nvarchar(20) NOT NULL,
    [FWMENM] nvarchar(20) NULL,
    [FWMEDS] nvarchar(60) NULL,
    [FWMECM] nvarchar(30) NULL,
    [FWMEBCM] nvarchar(100) NULL,
    [FWMECWCM] nvarchar(100) NULL,
    [FWMEWMNM] nvarchar(60) NULL,
    [FWMEWRNM] nvarchar(60) NULL,
    [FWMEFLTR] nvarchar(1) NULL,
    [FWMEPOSN] nvarchar(1) NULL,
    [FWMESRHD] nvarchar(1) NULL,
    [FWMESYFL] nvarchar(1) NULL,
    [FWMEACFL] nvarchar(1) NULL,
    [FWMEACDT] int NULL,
    [FWMEACTM] int NULL,
    [FWMEACUS] nvarchar(10) NULL,
    [FWMEACSU] nvarchar(10) NULL,
    [FWMEACJB] nvarchar(10) NULL,
    [FWMEACJN] nvarchar(6) NULL,
    [FWMECRDT] int NULL,
    [FWMECRTM] int NULL,
    [FWMECRUS] nvarchar(10) NULL,
    [FWMECRSU] nvarchar(10) NULL,
    [FWMECRJB] nvarchar(10) NULL,
    [FWMECRJN] nvarchar(6) NULL,
    [FWMELCDT] int NULL,
    [FWMELCTM] int NULL,
    [FWMELCUS] nvarchar(10) NULL,
    [FWMELCSU] nvarchar(10) NULL,
    [FWMELCJB] nvarchar(10) NULL,
    [FWMELCJN] nvarchar(6) NULL,
    [FWMETRFLV] nvarchar(1) NULL,
    CONSTRAINT [PK_FWME] PRIMARY KEY ([FWMEMDNO], [FWMECMID])
);

-- FWMW: module Windows extension -- ModuleWindowsExtMaps (src/NORSAVAN.ModuleWindowsExtDataMaps/ModuleWindowsExtMaps.Copy.cs)
CREATE TABLE [dbo].[FWMW] (
    [FWMWMDNO] int NOT NULL,
    [FWMWSMIC] nvarchar(60) NULL,
    [FWMWSMBM] nvarchar(60) NULL,
    [FWMWRSBM] nvarchar(1) NULL,
    [FWMWLGBM] nvarchar(60) NULL,
    [FWMWRLBM] nvarchar(1) NULL,
    [FWMWSCTY] nvarchar(10) NULL,
    [FWMWCMID] nvarchar(20) NULL,
    [FWMWSYFL] nvarchar(1) NULL,
    [FWMWBXNM] nvarchar(10) NULL,
    [FWMWDTLNM] nvarchar(200) NULL,
    [FWMWCRDT] int NULL,
    [FWMWCRTM] int NULL,
    [FWMWCRUS] nvarchar(10) NULL,
    [FWMWCRSU] nvarchar(10) NULL,
    [FWMWCRJB] nvarchar(10) NULL,
    [FWMWCRJN] nvarchar(6) NULL,
    [FWMWLCDT] int NULL,
    [FWMWLCTM] int NULL,
    [FWMWLCUS] nvarchar(10) NULL,
    [FWMWLCSU] nvarchar(10) NULL,
    [FWMWLCJB] nvarchar(10) NULL,
    [FWMWLCJN] nvarchar(6) NULL,
    [FWMWACFL] nvarchar(1) NULL,
    [FWMWACDT] int NULL,
    [FWMWACTM] int NULL,
    [FWMWACUS] nvarchar(10) NULL,
    [FWMWACSU] nvarchar(10) NULL,
    [FWMWACJB] nvarchar(10) NULL,
    [FWMWACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWMW] PRIMARY KEY ([FWMWMDNO])
);

-- FWMX: multilingual references (type, keys)
-- named only by the join of ViewReferencesMaps (src/NORSAVAN.ViewReferencesDataMaps/ViewReferencesMaps.cs: FWRWVWNM = FWMXRFKS, FWMXRFTY = 'VIEW')
CREATE TABLE [dbo].[FWMX] (
    [FWMXRFTY] nvarchar(60) NULL,
    [FWMXRFKS] nvarchar(128) NULL
);

-- FWNF: navigator favourites / recent
-- named only by the hand-written SQL of AB_FrameworkDataDALForSQL (no DataMaps, no entity, no key)
CREATE TABLE [dbo].[FWNF] (
    [FWNFSYNO] int NULL,
    [FWNFUS] nvarchar(128) NULL,
    [FWNFAPNO] int NULL,
    [FWNFMDNO] int NULL,
    [FWNFDSEQ] int NULL,
    [FWNFTP] nvarchar(1) NULL
);

-- FWNO: next ID numbers -- NextIDNumberMaps (src/NORSAVAN.NextIDNumberDataMaps/NextIDNumberMaps.Copy.cs)
CREATE TABLE [dbo].[FWNO] (
    [FWNOFNM] nvarchar(10) NOT NULL,
    [FWNOSFNM] nvarchar(10) NOT NULL,
    [FWNOFDS] nvarchar(40) NULL,
    [FWNOLUV] int NULL,
    [FWNOIUV] int NULL,
    [FWNOACFL] nvarchar(1) NULL,
    [FWNOACDT] int NULL,
    [FWNOACTM] int NULL,
    [FWNOACUS] nvarchar(10) NULL,
    [FWNOACSU] nvarchar(10) NULL,
    [FWNOACJB] nvarchar(10) NULL,
    [FWNOACJN] nvarchar(6) NULL,
    [FWNOCRDT] int NULL,
    [FWNOCRTM] int NULL,
    [FWNOCRUS] nvarchar(10) NULL,
    [FWNOCRSU] nvarchar(10) NULL,
    [FWNOCRJB] nvarchar(10) NULL,
    [FWNOCRJN] nvarchar(6) NULL,
    [FWNOLCDT] int NULL,
    [FWNOLCTM] int NULL,
    [FWNOLCUS] nvarchar(10) NULL,
    [FWNOLCSU] nvarchar(10) NULL,
    [FWNOLCJB] nvarchar(10) NULL,
    [FWNOLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWNO] PRIMARY KEY ([FWNOFNM], [FWNOSFNM])
);

-- FWOG: option tabs (groups) -- OptionTabMaps (src/NORSAVAN.OptionTabDataMaps/OptionTabMaps.Copy.cs)
CREATE TABLE [dbo].[FWOG] (
    [FWOGID] int NOT NULL,
    [FWOGTYPE] nvarchar(20) NULL,
    [FWOGNM] nvarchar(128) NULL,
    [FWOGDS] nvarchar(1024) NULL,
    [FWOGOGID] int NULL,
    [FWOGIMNM] nvarchar(128) NULL,
    [FWOGSHFL] nvarchar(1) NULL,
    [FWOGCRDT] datetime NULL,
    [FWOGCRJB] nvarchar(10) NULL,
    [FWOGCRJN] nvarchar(6) NULL,
    [FWOGCRSU] nvarchar(10) NULL,
    [FWOGCRTM] time NULL,
    [FWOGCRUS] nvarchar(10) NULL,
    [FWOGLCDT] datetime NULL,
    [FWOGLCJB] nvarchar(10) NULL,
    [FWOGLCJN] nvarchar(6) NULL,
    [FWOGLCSU] nvarchar(10) NULL,
    [FWOGLCTM] time NULL,
    [FWOGLCUS] nvarchar(10) NULL,
    [FWOGDLDT] datetime NULL,
    [FWOGDLFL] nvarchar(1) NULL,
    [FWOGDLJB] nvarchar(10) NULL,
    [FWOGDLJN] nvarchar(6) NULL,
    [FWOGDLSU] nvarchar(10) NULL,
    [FWOGDLTM] time NULL,
    [FWOGDLUS] nvarchar(10) NULL,
    [FWOGSQNO] int NULL,
    CONSTRAINT [PK_FWOG] PRIMARY KEY ([FWOGID])
);

-- FWOJ: objects -- ObjectMaps (src/NORSAVAN.ObjectDataMaps/ObjectMaps.cs)
CREATE TABLE [dbo].[FWOJ] (
    [FWOJID] int NOT NULL,
    [FWOJNM] nvarchar(max) NULL,
    [FWOJDS] nvarchar(max) NULL,
    [FWOJCRDT] datetime NULL,
    [FWOJCRTM] time NULL,
    [FWOJCRUS] nvarchar(10) NULL,
    [FWOJCRSU] nvarchar(10) NULL,
    [FWOJCRJB] nvarchar(10) NULL,
    [FWOJCRJN] nvarchar(6) NULL,
    [FWOJLCDT] datetime NULL,
    [FWOJLCTM] time NULL,
    [FWOJLCUS] nvarchar(10) NULL,
    [FWOJLCSU] nvarchar(10) NULL,
    [FWOJLCJB] nvarchar(10) NULL,
    [FWOJLCJN] nvarchar(6) NULL,
    [FWOJDLFL] nvarchar(1) NULL,
    [FWOJDLDT] datetime NULL,
    [FWOJDLTM] time NULL,
    [FWOJDLUS] nvarchar(10) NULL,
    [FWOJDLSU] nvarchar(10) NULL,
    [FWOJDLJB] nvarchar(10) NULL,
    [FWOJDLJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWOJ] PRIMARY KEY ([FWOJID])
);

-- FWOP: options -- OptionMaps (src/NORSAVAN.OptionDataMaps/OptionMaps.cs)
CREATE TABLE [dbo].[FWOP] (
    [FWOPID] int NOT NULL,
    [FWOPTG] nvarchar(60) NULL,
    [FWOPNM] nvarchar(128) NULL,
    [FWOPDS] nvarchar(1024) NULL,
    [FWOPOSPV] nvarchar(128) NULL,
    [FWOPVSPV] nvarchar(128) NULL,
    [FWOPOLPV] nvarchar(128) NULL,
    [FWOPOVPV] nvarchar(128) NULL,
    [FWOPODPV] nvarchar(128) NULL,
    [FWOPOTPV] nvarchar(128) NULL,
    [FWOPMNVL] nvarchar(1024) NULL,
    [FWOPMXVL] nvarchar(1024) NULL,
    [FWOPDTVL] nvarchar(1024) NULL,
    [FWOPCPNM] nvarchar(128) NULL,
    [FWOPCPID] int NULL,
    [FWOPCRDT] datetime NULL,
    [FWOPCRJB] nvarchar(10) NULL,
    [FWOPCRJN] nvarchar(6) NULL,
    [FWOPCRSU] nvarchar(10) NULL,
    [FWOPCRTM] time NULL,
    [FWOPCRUS] nvarchar(10) NULL,
    [FWOPLCDT] datetime NULL,
    [FWOPLCJB] nvarchar(10) NULL,
    [FWOPLCJN] nvarchar(6) NULL,
    [FWOPLCSU] nvarchar(10) NULL,
    [FWOPLCTM] time NULL,
    [FWOPLCUS] nvarchar(10) NULL,
    [FWOPDLDT] datetime NULL,
    [FWOPDLFL] nvarchar(1) NULL,
    [FWOPDLJB] nvarchar(10) NULL,
    [FWOPDLJN] nvarchar(6) NULL,
    [FWOPDLSU] nvarchar(10) NULL,
    [FWOPDLTM] time NULL,
    [FWOPDLUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWOP] PRIMARY KEY ([FWOPID])
);

-- FWOR: option references -- OptionRefMaps (src/NORSAVAN.OptionRefDataMaps/OptionRefMaps.Copy.cs)
CREATE TABLE [dbo].[FWOR] (
    [FWORRFTY] nvarchar(128) NOT NULL,
    [FWORRFEX] nvarchar(128) NOT NULL,
    [FWORRFID] int NOT NULL,
    [FWOROGID] int NOT NULL,
    [FWORCRDT] datetime NULL,
    [FWORCRJB] nvarchar(10) NULL,
    [FWORCRJN] nvarchar(6) NULL,
    [FWORCRSU] nvarchar(10) NULL,
    [FWORCRTM] time NULL,
    [FWORCRUS] nvarchar(10) NULL,
    [FWORLCDT] datetime NULL,
    [FWORLCJB] nvarchar(10) NULL,
    [FWORLCJN] nvarchar(6) NULL,
    [FWORLCSU] nvarchar(10) NULL,
    [FWORLCTM] time NULL,
    [FWORLCUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWOR] PRIMARY KEY ([FWORRFTY], [FWORRFEX], [FWORRFID], [FWOROGID])
);

-- FWOU: option user values -- OptionUserValueMaps (src/NORSAVAN.OptionUserValueDataMaps/OptionUserValueMaps.cs)
CREATE TABLE [dbo].[FWOU] (
    [FWOUID] int NOT NULL,
    [FWOUUSID] int NULL,
    [FWOUSYID] int NULL,
    [FWOUMDID] int NULL,
    [FWOUOPID] int NULL,
    [FWOUOPTG] nvarchar(60) NULL,
    [FWOUVLID] int NULL,
    [FWOUVL] nvarchar(1024) NULL,
    [FWOUCRDT] datetime NULL,
    [FWOUCRJB] nvarchar(10) NULL,
    [FWOUCRJN] nvarchar(6) NULL,
    [FWOUCRSU] nvarchar(10) NULL,
    [FWOUCRTM] time NULL,
    [FWOUCRUS] nvarchar(10) NULL,
    [FWOULCDT] datetime NULL,
    [FWOULCJB] nvarchar(10) NULL,
    [FWOULCJN] nvarchar(6) NULL,
    [FWOULCSU] nvarchar(10) NULL,
    [FWOULCTM] time NULL,
    [FWOULCUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWOU] PRIMARY KEY ([FWOUID])
);

-- FWOV: option values -- OptionValueMaps (src/NORSAVAN.OptionValueDataMaps/OptionValueMaps.cs)
CREATE TABLE [dbo].[FWOV] (
    [FWOVID] int NOT NULL,
    [FWOVOPID] int NULL,
    [FWOVVLVL] nvarchar(1024) NULL,
    [FWOVVLVLU] nvarchar(1024) NULL,
    [FWOVDS] nvarchar(1024) NULL,
    [FWOVDSQ] int NULL,
    [FWOVDFFL] nvarchar(1) NULL,
    [FWOVSTPV] nvarchar(128) NULL,
    [FWOVCRDT] datetime NULL,
    [FWOVCRJB] nvarchar(10) NULL,
    [FWOVCRJN] nvarchar(6) NULL,
    [FWOVCRSU] nvarchar(10) NULL,
    [FWOVCRTM] time NULL,
    [FWOVCRUS] nvarchar(10) NULL,
    [FWOVLCDT] datetime NULL,
    [FWOVLCJB] nvarchar(10) NULL,
    [FWOVLCJN] nvarchar(6) NULL,
    [FWOVLCSU] nvarchar(10) NULL,
    [FWOVLCTM] time NULL,
    [FWOVLCUS] nvarchar(10) NULL,
    [FWOVDLDT] datetime NULL,
    [FWOVDLFL] nvarchar(1) NULL,
    [FWOVDLJB] nvarchar(10) NULL,
    [FWOVDLJN] nvarchar(6) NULL,
    [FWOVDLSU] nvarchar(10) NULL,
    [FWOVDLTM] time NULL,
    [FWOVDLUS] nvarchar(10) NULL,
    CONSTRAINT [PK_FWOV] PRIMARY KEY ([FWOVID])
);

-- FWPB: property code tables -- PropCodeTableMaps (src/NORSAVAN.PropCodeTableDataMaps/PropCodeTableMaps.cs)
CREATE TABLE [dbo].[FWPB] (
    [FWPBID] int NOT NULL,
    [FWPBNM] nvarchar(max) NULL,
    [FWPBDS] nvarchar(max) NULL,
    [FWPBOJID] int NULL,
    [FWPBPTID] int NULL,
    [FWPBCRUS] nvarchar(10) NULL,
    [FWPBCRDT] datetime NULL,
    [FWPBCRTM] time NULL,
    [FWPBCRJB] nvarchar(10) NULL,
    [FWPBCRJN] nvarchar(6) NULL,
    [FWPBCRSU] nvarchar(10) NULL,
    [FWPBLCUS] nvarchar(10) NULL,
    [FWPBLCDT] datetime NULL,
    [FWPBLCTM] time NULL,
    [FWPBLCJB] nvarchar(10) NULL,
    [FWPBLCJN] nvarchar(6) NULL,
    [FWPBLCSU] nvarchar(10) NULL,
    [FWPBDLFL] nvarchar(1) NULL,
    [FWPBDLUS] nvarchar(10) NULL,
    [FWPBDLDT] datetime NULL,
    [FWPBDLTM] time NULL,
    [FWPBDLJB] nvarchar(10) NULL,
    [FWPBDLJN] nvarchar(6) NULL,
    [FWPBDLSU] nvarchar(10) NULL,
    CONSTRAINT [PK_FWPB] PRIMARY KEY ([FWPBID])
);

-- FWPT: property types -- PropTypeMaps (src/NORSAVAN.PropTypeDataMaps/PropTypeMaps.cs)
CREATE TABLE [dbo].[FWPT] (
    [FWPTID] int NOT NULL,
    [FWPTNM] nvarchar(max) NULL,
    [FWPTDS] nvarchar(max) NULL,
    [FWPTCRUS] nvarchar(10) NULL,
    [FWPTCRDT] datetime NULL,
    [FWPTCRTM] time NULL,
    [FWPTCRJB] nvarchar(10) NULL,
    [FWPTCRJN] nvarchar(6) NULL,
    [FWPTCRSU] nvarchar(10) NULL,
    [FWPTLCUS] nvarchar(10) NULL,
    [FWPTLCDT] datetime NULL,
    [FWPTLCTM] time NULL,
    [FWPTLCJB] nvarchar(10) NULL,
    [FWPTLCJN] nvarchar(6) NULL,
    [FWPTLCSU] nvarchar(10) NULL,
    [FWPTDLFL] nvarchar(1) NULL,
    [FWPTDLUS] nvarchar(10) NULL,
    [FWPTDLDT] datetime NULL,
    [FWPTDLTM] time NULL,
    [FWPTDLJB] nvarchar(10) NULL,
    [FWPTDLJN] nvarchar(6) NULL,
    [FWPTDLSU] nvarchar(10) NULL,
    CONSTRAINT [PK_FWPT] PRIMARY KEY ([FWPTID])
);

-- FWPV: property code values -- PropCodeValueMaps (src/NORSAVAN.PropCodeValueDataMaps/PropCodeValueMaps.cs)
CREATE TABLE [dbo].[FWPV] (
    [FWPVID] int NOT NULL,
    [FWPVPBID] int NULL,
    [FWPVNM] nvarchar(max) NULL,
    [FWPVDS] nvarchar(max) NULL,
    [FWPVDSQ] int NULL,
    [FWPVAFL] nvarchar(1) NULL,
    [FWPVACDT] datetime NULL,
    [FWPVCD] nvarchar(60) NULL,
    [FWPVCRUS] nvarchar(10) NULL,
    [FWPVCRDT] datetime NULL,
    [FWPVCRTM] time NULL,
    [FWPVCRJB] nvarchar(10) NULL,
    [FWPVCRJN] nvarchar(6) NULL,
    [FWPVCRSU] nvarchar(10) NULL,
    [FWPVLCUS] nvarchar(10) NULL,
    [FWPVLCDT] datetime NULL,
    [FWPVLCTM] time NULL,
    [FWPVLCJB] nvarchar(10) NULL,
    [FWPVLCJN] nvarchar(6) NULL,
    [FWPVLCSU] nvarchar(10) NULL,
    [FWPVDLFL] nvarchar(1) NULL,
    [FWPVDLUS] nvarchar(10) NULL,
    [FWPVDLDT] datetime NULL,
    [FWPVDLTM] time NULL,
    [FWPVDLJB] nvarchar(10) NULL,
    [FWPVDLJN] nvarchar(6) NULL,
    [FWPVDLSU] nvarchar(10) NULL,
    CONSTRAINT [PK_FWPV] PRIMARY KEY ([FWPVID])
);

-- FWQC: query conditions -- QueryConditionMaps (src/NORSAVAN.QueryConditionDataMaps/QueryConditionMaps.cs)
CREATE TABLE [dbo].[FWQC] (
    [FWQCID] int NOT NULL,
    [FWQCQYID] int NULL,
    [FWQCSQ] int NULL,
    [FWQCCJ] int NULL,
    [FWQCFN] nvarchar(128) NULL,
    [FWQCOP] int NULL,
    [FWQCVAL] nvarchar(1024) NULL,
    [FWQCMDNO] int NULL,
    [FWQCRCU] nvarchar(128) NULL,
    [FWQCCRDT] datetime NULL,
    [FWQCLCUS] nvarchar(128) NULL,
    [FWQCLCDT] datetime NULL,
    [FWQCCHN] nvarchar(max) NULL,
    CONSTRAINT [PK_FWQC] PRIMARY KEY ([FWQCID])
);

-- FWQF: query view fields -- QueryViewFieldMaps (src/NORSAVAN.QueryViewFieldDataMaps/QueryViewFieldMaps.cs)
-- AB_QueryViewFieldEntity is not in the repo: column types inferred from the property types of the other entities and the query table FWQY
-- primary key inferred: the ID, as in FWQY
CREATE TABLE [dbo].[FWQF] (
    [FWQFID] int NOT NULL,
    [FWQFQYID] int NULL,
    [FWQFDS] int NULL,
    [FWQFFN] nvarchar(255) NULL,
    [FWQFWD] int NULL,
    [FWQFSD] nvarchar(max) NULL,
    [FWQFPOS] int NULL,
    [FWQFMDNO] int NULL,
    [FWQFCRUS] nvarchar(128) NULL,
    [FWQFCRDT] datetime NULL,
    [FWQFLCUS] nvarchar(128) NULL,
    [FWQFLCDT] datetime NULL,
    [FWQFCHN] nvarchar(max) NULL,
    CONSTRAINT [PK_FWQF] PRIMARY KEY ([FWQFID])
);

-- FWQG: query groups -- QueryGroupMaps (src/NORSAVAN.QueryGroupDataMaps/QueryGroupMaps.cs)
CREATE TABLE [dbo].[FWQG] (
    [FWQGQCID] int NOT NULL,
    [FWQGID] int NOT NULL,
    CONSTRAINT [PK_FWQG] PRIMARY KEY ([FWQGQCID], [FWQGID])
);

-- FWQY: queries -- QueryMaps (src/NORSAVAN.QueryDataMaps/QueryMaps.cs)
CREATE TABLE [dbo].[FWQY] (
    [FWQYID] int NOT NULL,
    [FWQYNM] nvarchar(60) NULL,
    [FWQYDS] nvarchar(1024) NULL,
    [FWQYSYNO] int NULL,
    [FWQYMDNO] int NULL,
    [FWQYTYPE] nvarchar(10) NULL,
    [FWQUUSID] int NULL,
    [FWQYLKUS] bit NULL,
    [FWQYLRUS] nvarchar(128) NULL,
    [FWQYLRDT] datetime NULL,
    [FWQYTE] int NULL,
    [FWQYCRUS] nvarchar(128) NULL,
    [FWQYCRDT] datetime NULL,
    [FWQYLCUS] nvarchar(128) NULL,
    [FWQYLCDT] datetime NULL,
    [FWQYDST] bit NULL,
    CONSTRAINT [PK_FWQY] PRIMARY KEY ([FWQYID])
);

-- FWRK: remarks -- RemarkMaps (src/NORSAVAN.RemarkDataMaps/RemarkMaps.cs)
CREATE TABLE [dbo].[FWRK] (
    [FWRKID] int NULL,
    [FWRKFLNM] nvarchar(60) NULL,
    [FWRKFLKY] nvarchar(180) NULL,
    [FWRKRTID] int NULL,
    [FWRKSBJ] nvarchar(60) NULL,
    [FWRKSBJC] nvarchar(60) NULL,
    [FWRKBONM] nvarchar(60) NULL,
    [FWRKCRDT] int NULL,
    [FWRKCRTM] int NULL,
    [FWRKCRUS] nvarchar(10) NULL,
    [FWRKCRSU] nvarchar(10) NULL,
    [FWRKCRJB] nvarchar(10) NULL,
    [FWRKCRJN] nvarchar(6) NULL,
    [FWRKLCDT] int NULL,
    [FWRKLCTM] int NULL,
    [FWRKLCUS] nvarchar(10) NULL,
    [FWRKLCSU] nvarchar(10) NULL,
    [FWRKLCJB] nvarchar(10) NULL,
    [FWRKLCJN] nvarchar(6) NULL
);

-- FWRL: user record locks -- UserRecordLockMaps (src/NORSAVAN.UserRecordLockDataMaps/UserRecordLockMaps.cs)
CREATE TABLE [dbo].[FWRL] (
    [FWRLUSID] int NOT NULL,
    [FWRLJBNO] nvarchar(6) NOT NULL,
    [FWRLJBNM] nvarchar(10) NOT NULL,
    [FWRLONDT] int NOT NULL,
    [FWRLONTM] int NOT NULL,
    [FWRLFLNM] nvarchar(60) NOT NULL,
    [FWRLFLKY] nvarchar(812) NOT NULL,
    [FWRLLKDT] int NULL,
    [FWRLLKTM] int NULL,
    CONSTRAINT [PK_FWRL] PRIMARY KEY ([FWRLUSID], [FWRLJBNO], [FWRLJBNM], [FWRLONDT], [FWRLONTM], [FWRLFLNM], [FWRLFLKY])
);

-- FWRN: remark notes -- RemarkNotesMaps (src/NORSAVAN.RemarkNotesDataMaps/RemarkNotesMaps.cs)
CREATE TABLE [dbo].[FWRN] (
    [FWRNRKID] int NOT NULL,
    [FWRNLNNO] int NOT NULL,
    [FWRNRWNO] int NOT NULL,
    [FWRNNT] nvarchar(75) NULL,
    [FWRNCRDT] int NULL,
    [FWRNCRTM] int NULL,
    [FWRNCRUS] nvarchar(10) NULL,
    [FWRNCRSU] nvarchar(10) NULL,
    [FWRNCRJB] nvarchar(10) NULL,
    [FWRNCRJN] nvarchar(6) NULL,
    [FWRNLCDT] int NULL,
    [FWRNLCTM] int NULL,
    [FWRNLCUS] nvarchar(10) NULL,
    [FWRNLCSU] nvarchar(10) NULL,
    [FWRNLCJB] nvarchar(10) NULL,
    [FWRNLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWRN] PRIMARY KEY ([FWRNRKID], [FWRNLNNO], [FWRNRWNO])
);

-- FWRT: remark types -- RemarkTypeMaps (src/NORSAVAN.RemarkTypeDataMaps/RemarkTypeMaps.GEN.cs)
CREATE TABLE [dbo].[FWRT] (
    [FWRTID] int NOT NULL,
    [FWRTTP] nvarchar(60) NULL,
    [FWRTDS] nvarchar(60) NULL,
    [FWRTTPC] nvarchar(60) NULL,
    [FWRTDSC] nvarchar(60) NULL,
    [FWRTSYFL] nvarchar(1) NULL,
    [FWRTCRDT] int NULL,
    [FWRTCRTM] int NULL,
    [FWRTCRUS] nvarchar(10) NULL,
    [FWRTCRSU] nvarchar(10) NULL,
    [FWRTCRJB] nvarchar(10) NULL,
    [FWRTCRJN] nvarchar(6) NULL,
    [FWRTLCDT] int NULL,
    [FWRTLCTM] int NULL,
    [FWRTLCUS] nvarchar(10) NULL,
    [FWRTLCSU] nvarchar(10) NULL,
    [FWRTLCJB] nvarchar(10) NULL,
    [FWRTLCJN] nvarchar(6) NULL,
    [FWRTDLFL] nvarchar(1) NULL,
    [FWRTDLDT] int NULL,
    [FWRTDLTM] int NULL,
    [FWRTDLUS] nvarchar(10) NULL,
    [FWRTDLSU] nvarchar(10) NULL,
    [FWRTDLJB] nvarchar(10) NULL,
    [FWRTDLJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWRT] PRIMARY KEY ([FWRTID])
);

-- FWRW: view references -- ViewReferencesMaps (src/NORSAVAN.ViewReferencesDataMaps/ViewReferencesMaps.cs)
CREATE TABLE [dbo].[FWRW] (
    [FWRWRFID] nvarchar(128) NOT NULL,
    [FWRWRFEX] nvarchar(128) NOT NULL,
    [FWRWVWNM] nvarchar(128) NOT NULL,
    [FWRWSQNO] int NULL,
    [FWRWDFVW] nvarchar(1) NULL,
    [FWRWAULD] nvarchar(1) NULL,
    [FWRWMXCT] int NULL,
    [FWRWBDIR] nvarchar(1) NULL,
    [FWRWSHCP] nvarchar(1) NULL,
    [FWRWSYFL] nvarchar(1) NULL,
    [FWRWACFL] nvarchar(1) NULL,
    [FWRWACDT] int NULL,
    [FWRWACTM] int NULL,
    [FWRWACUS] nvarchar(10) NULL,
    [FWRWACSU] nvarchar(10) NULL,
    [FWRWACJB] nvarchar(10) NULL,
    [FWRWACJN] nvarchar(6) NULL,
    [FWRWCRDT] int NULL,
    [FWRWCRTM] int NULL,
    [FWRWCRUS] nvarchar(10) NULL,
    [FWRWCRSU] nvarchar(10) NULL,
    [FWRWCRJB] nvarchar(10) NULL,
    [FWRWCRJN] nvarchar(6) NULL,
    [FWRWLCDT] int NULL,
    [FWRWLCTM] int NULL,
    [FWRWLCUS] nvarchar(10) NULL,
    [FWRWLCSU] nvarchar(10) NULL,
    [FWRWLCJB] nvarchar(10) NULL,
    [FWRWLCJN] nvarchar(6) NULL,
    [FWRWLWIN] nvarchar(1) NULL,
    [FWRWLWEB] nvarchar(1) NULL,
    [FWRWWPF] nvarchar(1) NULL,
    [FWRWSILV] nvarchar(1) NULL,
    CONSTRAINT [PK_FWRW] PRIMARY KEY ([FWRWRFID], [FWRWRFEX], [FWRWVWNM])
);

-- FWSA: system -> application links -- SystemApplicationMaps (src/NORSAVAN.SystemApplicationDataMaps/SystemApplicationMaps.cs)
CREATE TABLE [dbo].[FWSA] (
    [FWSASYNO] int NOT NULL,
    [FWSAAPNO] int NOT NULL,
    [FWSAUS] nvarchar(128) NULL,
    [FWSASQNO] int NOT NULL,
    [FWSAENUI] nvarchar(1) NULL,
    [FWSAENWN] nvarchar(1) NULL,
    [FWSAENW3] nvarchar(1) NULL,
    [FWSADPSQ] int NULL,
    [FWSASYFL] nvarchar(1) NULL,
    [FWSACRDT] int NULL,
    [FWSACRTM] int NULL,
    [FWSACRUS] nvarchar(10) NULL,
    [FWSACRSU] nvarchar(10) NULL,
    [FWSACRJB] nvarchar(10) NULL,
    [FWSACRJN] nvarchar(6) NULL,
    [FWSALCDT] int NULL,
    [FWSALCTM] int NULL,
    [FWSALCUS] nvarchar(10) NULL,
    [FWSALCSU] nvarchar(10) NULL,
    [FWSALCJB] nvarchar(10) NULL,
    [FWSALCJN] nvarchar(6) NULL,
    [FWSAACFL] nvarchar(1) NULL,
    [FWSAACDT] int NULL,
    [FWSAACTM] int NULL,
    [FWSAACUS] nvarchar(10) NULL,
    [FWSAACSU] nvarchar(10) NULL,
    [FWSAACJB] nvarchar(10) NULL,
    [FWSAACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSA] PRIMARY KEY ([FWSASYNO], [FWSAAPNO], [FWSASQNO])
);

-- FWSB: standard base (SB) interfaces -- SBInterfaceMaps (src/NORSAVAN.SBInterfaceDataMaps/SBInterfaceMaps.cs)
CREATE TABLE [dbo].[FWSB] (
    [FWSBRFID] nvarchar(100) NOT NULL,
    [FWSBRFEX] nvarchar(100) NOT NULL,
    [FWSBSQNO] int NOT NULL,
    [FWSBNM] nvarchar(60) NULL,
    [FWSBDS] nvarchar(60) NULL,
    [FWSBSYNO] int NULL,
    [FWSBAPNO] int NULL,
    [FWSBMDNO] int NULL,
    [FWSBPCMP] nvarchar(128) NULL,
    [FWSBDPSQ] int NULL,
    [FWSBSYFL] nvarchar(1) NULL,
    [FWSBACFL] nvarchar(1) NULL,
    [FWSBACDT] int NULL,
    [FWSBACTM] int NULL,
    [FWSBACUS] nvarchar(10) NULL,
    [FWSBACSU] nvarchar(10) NULL,
    [FWSBACJB] nvarchar(10) NULL,
    [FWSBACJN] nvarchar(6) NULL,
    [FWSBCRDT] int NULL,
    [FWSBCRTM] int NULL,
    [FWSBCRUS] nvarchar(10) NULL,
    [FWSBCRSU] nvarchar(10) NULL,
    [FWSBCRJB] nvarchar(10) NULL,
    [FWSBCRJN] nvarchar(6) NULL,
    [FWSBLCDT] int NULL,
    [FWSBLCTM] int NULL,
    [FWSBLCUS] nvarchar(10) NULL,
    [FWSBLCSU] nvarchar(10) NULL,
    [FWSBLCJB] nvarchar(10) NULL,
    [FWSBLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSB] PRIMARY KEY ([FWSBRFID], [FWSBRFEX], [FWSBSQNO])
);

-- FWSD: spooled file detail -- SpooledFileDetailMaps (src/NORSAVAN.SpooledFileDetailDataMaps/SpooledFileDetailMaps.cs)
CREATE TABLE [dbo].[FWSD] (
    [FWSDJBNM] nvarchar(10) NOT NULL,
    [FWSDUSNM] nvarchar(10) NOT NULL,
    [FWSDJBNO] nvarchar(6) NOT NULL,
    [FWSDSPNM] nvarchar(10) NOT NULL,
    [FWSDSPNO] int NOT NULL,
    [FWSDTEXT] nvarchar(10) NULL,
    CONSTRAINT [PK_FWSD] PRIMARY KEY ([FWSDJBNM], [FWSDUSNM], [FWSDJBNO], [FWSDSPNM], [FWSDSPNO])
);

-- FWSH: spooled file list -- SpooledFileListMaps (src/NORSAVAN.SpooledFileListDataMaps/SpooledFileListMaps.cs)
CREATE TABLE [dbo].[FWSH] (
    [FWSHJBNM] nvarchar(10) NOT NULL,
    [FWSHUSNM] nvarchar(10) NOT NULL,
    [FWSHJBNO] nvarchar(6) NOT NULL,
    [FWSHSPNM] nvarchar(10) NOT NULL,
    [FWSHSPNO] int NOT NULL,
    [FWSHSTS] nvarchar(5) NULL,
    [FWSHCRDT] datetime NULL,
    [FWSHCRTM] time NULL,
    [FWSHSCHD] nvarchar(1) NULL,
    [FWSHSYNM] nvarchar(10) NULL,
    [FWSHUSSP] nvarchar(10) NULL,
    [FWSHFMTP] nvarchar(10) NULL,
    [FWSHOQNM] nvarchar(10) NULL,
    [FWSHOQLB] nvarchar(10) NULL,
    [FWSHASPL] int NULL,
    [FWSHSIZE] int NULL,
    [FWSHSZMP] int NULL,
    [FWSHTPGS] int NULL,
    [FWSHCPLP] int NULL,
    [FWSHPRTY] nvarchar(1) NULL,
    [FWSHRSVD] nvarchar(3) NULL,
    [FWSHIPPJ] int NULL,
    [FWSHPDTP] nvarchar(10) NULL,
    [FWSHSAVF] nvarchar(10) NULL,
    CONSTRAINT [PK_FWSH] PRIMARY KEY ([FWSHJBNM], [FWSHUSNM], [FWSHJBNO], [FWSHSPNM], [FWSHSPNO])
);

-- FWSK: standard remarks -- StandardRemarkMaps (src/NORSAVAN.StandardRemarkDataMaps/StandardRemarkMaps.cs)
CREATE TABLE [dbo].[FWSK] (
    [FWSKID] int NOT NULL,
    [FWSKRTID] int NULL,
    [FWSKNM] nvarchar(60) NULL,
    [FWSKDS] nvarchar(60) NULL,
    [FWSKSBJ] nvarchar(60) NULL,
    [FWSKNMC] nvarchar(60) NULL,
    [FWSKDSC] nvarchar(60) NULL,
    [FWSKSBJC] nvarchar(60) NULL,
    [FWSKSYFL] nvarchar(1) NULL,
    [FWSKCRDT] int NULL,
    [FWSKCRTM] int NULL,
    [FWSKCRUS] nvarchar(10) NULL,
    [FWSKCRSU] nvarchar(10) NULL,
    [FWSKCRJB] nvarchar(10) NULL,
    [FWSKCRJN] nvarchar(6) NULL,
    [FWSKLCDT] int NULL,
    [FWSKLCTM] int NULL,
    [FWSKLCUS] nvarchar(10) NULL,
    [FWSKLCSU] nvarchar(10) NULL,
    [FWSKLCJB] nvarchar(10) NULL,
    [FWSKLCJN] nvarchar(6) NULL,
    [FWSKDLFL] nvarchar(1) NULL,
    [FWSKDLDT] int NULL,
    [FWSKDLTM] int NULL,
    [FWSKDLUS] nvarchar(10) NULL,
    [FWSKDLSU] nvarchar(10) NULL,
    [FWSKDLJB] nvarchar(10) NULL,
    [FWSKDLJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSK] PRIMARY KEY ([FWSKID])
);

-- FWSM: system -> application -> module links -- SystemAppModMaps (src/NORSAVAN.SystemAppModDataMaps/SystemAppModMaps.cs)
CREATE TABLE [dbo].[FWSM] (
    [FWSMSYNO] int NOT NULL,
    [FWSMAPNO] int NOT NULL,
    [FWSMUS] nvarchar(128) NULL,
    [FWSMMDNO] int NOT NULL,
    [ParentModuleNumber] int NULL,
    [AlternateModuleName] nvarchar(255) NULL,
    [AlternateModuleDescription] nvarchar(max) NULL,
    [ModuleParameters] nvarchar(max) NULL,
    [FWSMSQNO] int NOT NULL,
    [FWSMENUI] nvarchar(1) NULL,
    [FWSMENWN] nvarchar(1) NULL,
    [FWSMENW3] nvarchar(1) NULL,
    [FWSMSHNV] nvarchar(1) NULL,
    [FWSMDPSQ] int NULL,
    [FWSMSYFL] nvarchar(1) NULL,
    [FWSMCRDT] int NULL,
    [FWSMCRTM] int NULL,
    [FWSMCRUS] nvarchar(10) NULL,
    [FWSMCRSU] nvarchar(10) NULL,
    [FWSMCRJB] nvarchar(10) NULL,
    [FWSMCRJN] nvarchar(6) NULL,
    [FWSMLCDT] int NULL,
    [FWSMLCTM] int NULL,
    [FWSMLCUS] nvarchar(10) NULL,
    [FWSMLCSU] nvarchar(10) NULL,
    [FWSMLCJB] nvarchar(10) NULL,
    [FWSMLCJN] nvarchar(6) NULL,
    [FWSMACFL] nvarchar(1) NULL,
    [FWSMACDT] int NULL,
    [FWSMACTM] int NULL,
    [FWSMACUS] nvarchar(10) NULL,
    [FWSMACSU] nvarchar(10) NULL,
    [FWSMACJB] nvarchar(10) NULL,
    [FWSMACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSM] PRIMARY KEY ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO])
);

-- FWSN: standard remark notes -- StandardRemarkNotesMaps (src/NORSAVAN.StandardRemarkNotesDataMaps/StandardRemarkNotesMaps.cs)
-- StandardRemarkNotesEntity is not in the repo: column types inferred from the remark-notes table FWRN (same shape)
-- primary key inferred: remark ID, line, row, as in FWRN
CREATE TABLE [dbo].[FWSN] (
    [FWSNSKID] int NOT NULL,
    [FWSNLNNO] int NOT NULL,
    [FWSNRWNO] int NOT NULL,
    [FWSNNT] nvarchar(75) NULL,
    [FWSNCRDT] int NULL,
    [FWSNCRTM] int NULL,
    [FWSNCRUS] nvarchar(10) NULL,
    [FWSNCRSU] nvarchar(10) NULL,
    [FWSNCRJB] nvarchar(10) NULL,
    [FWSNCRJN] nvarchar(6) NULL,
    [FWSNLCDT] int NULL,
    [FWSNLCTM] int NULL,
    [FWSNLCUS] nvarchar(10) NULL,
    [FWSNLCSU] nvarchar(10) NULL,
    [FWSNLCJB] nvarchar(10) NULL,
    [FWSNLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSN] PRIMARY KEY ([FWSNSKID], [FWSNLNNO], [FWSNRWNO])
);

-- FWSQ: security questions -- SecurityQuestionMaps (src/NORSAVAN.SecurityQuestionDataMaps/SecurityQuestionMaps.Copy.cs)
CREATE TABLE [dbo].[FWSQ] (
    [SecurityQuestionId] uniqueidentifier NOT NULL,
    [Question] nvarchar(255) NULL,
    [CreateDate] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDate] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDate] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_FWSQ] PRIMARY KEY ([SecurityQuestionId])
);

-- FWSV: view columns -- ViewColumnsMaps (src/NORSAVAN.ViewColumnsDataMaps/ViewColumnsMaps.cs)
CREATE TABLE [dbo].[FWSV] (
    [FWSVVWNM] nvarchar(128) NOT NULL,
    [FWSVFDNM] nvarchar(60) NOT NULL,
    [FWSVUS] nvarchar(128) NOT NULL,
    [FWSVDS] nvarchar(60) NULL,
    [FWSVDPOS] int NULL,
    [FWSVSDIR] nvarchar(10) NULL,
    [FWSVSPOS] int NULL,
    [FWSVVBLE] nvarchar(5) NULL,
    [FWSVWDTH] int NULL,
    [FWSVWDTP] nvarchar(15) NULL,
    [FWSVDSDF] nvarchar(1) NULL,
    [FWSVDPDF] nvarchar(1) NULL,
    [FWSVSODF] nvarchar(1) NULL,
    [FWSVVBDF] nvarchar(1) NULL,
    [FWSVWDDF] nvarchar(1) NULL,
    [FWSVWTDF] nvarchar(1) NULL,
    [FWSVOCTF] nvarchar(1) NULL,
    [FWSVSYFL] nvarchar(1) NULL,
    [FWSVACFL] nvarchar(1) NULL,
    [FWSVACDT] int NULL,
    [FWSVACTM] int NULL,
    [FWSVACUS] nvarchar(10) NULL,
    [FWSVACSU] nvarchar(10) NULL,
    [FWSVACJB] nvarchar(10) NULL,
    [FWSVACJN] nvarchar(6) NULL,
    [FWSVCRDT] int NULL,
    [FWSVCRTM] int NULL,
    [FWSVCRUS] nvarchar(10) NULL,
    [FWSVCRSU] nvarchar(10) NULL,
    [FWSVCRJB] nvarchar(10) NULL,
    [FWSVCRJN] nvarchar(6) NULL,
    [FWSVLCDT] int NULL,
    [FWSVLCTM] int NULL,
    [FWSVLCUS] nvarchar(10) NULL,
    [FWSVLCSU] nvarchar(10) NULL,
    [FWSVLCJB] nvarchar(10) NULL,
    [FWSVLCJN] nvarchar(6) NULL,
    [FWSVSEXT] nvarchar(1) NULL,
    [FWSVWEXT] nvarchar(max) NULL,
    CONSTRAINT [PK_FWSV] PRIMARY KEY ([FWSVVWNM], [FWSVFDNM], [FWSVUS])
);

-- FWSW: system Windows extension (system components) -- SystemWinExtMaps (src/NORSAVAN.SystemWinExtDataMaps/SystemWinExtMaps.cs)
CREATE TABLE [dbo].[FWSW] (
    [FWSWSYNO] int NOT NULL,
    [FWSWSMIC] nvarchar(60) NULL,
    [FWSWSMBM] nvarchar(60) NULL,
    [FWSWRSBM] nvarchar(1) NULL,
    [FWSWLGBM] nvarchar(60) NULL,
    [FWSWRLBM] nvarchar(1) NULL,
    [FWSWSCTY] nvarchar(10) NULL,
    [FWSWSWCM] nvarchar(10) NULL,
    [FWSWSWIM] nvarchar(10) NULL,
    [FWSWNVCM] nvarchar(10) NULL,
    [FWSWIMGE] nvarchar(10) NULL,
    [FWSWINCM] nvarchar(10) NULL,
    [FWSWSYFL] nvarchar(1) NULL,
    [FWSWCRDT] int NULL,
    [FWSWCRTM] int NULL,
    [FWSWCRUS] nvarchar(10) NULL,
    [FWSWCRSU] nvarchar(10) NULL,
    [FWSWCRJB] nvarchar(10) NULL,
    [FWSWCRJN] nvarchar(6) NULL,
    [FWSWLCDT] int NULL,
    [FWSWLCTM] int NULL,
    [FWSWLCUS] nvarchar(10) NULL,
    [FWSWLCSU] nvarchar(10) NULL,
    [FWSWLCJB] nvarchar(10) NULL,
    [FWSWLCJN] nvarchar(6) NULL,
    [FWSWACFL] nvarchar(1) NULL,
    [FWSWACDT] int NULL,
    [FWSWACTM] int NULL,
    [FWSWACUS] nvarchar(10) NULL,
    [FWSWACSU] nvarchar(10) NULL,
    [FWSWACJB] nvarchar(10) NULL,
    [FWSWACJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWSW] PRIMARY KEY ([FWSWSYNO])
);

-- FWSY: systems -- SystemMMaps (src/NORSAVAN.SystemMDataMaps/SystemMMaps.cs)
CREATE TABLE [dbo].[FWSY] (
    [FWSYNO] int IDENTITY(1,1) NOT NULL,
    [FWSYNM] nvarchar(60) NULL,
    [FWSYDS] nvarchar(60) NULL,
    [FWSYENUI] nvarchar(1) NULL,
    [FWSYENWN] nvarchar(1) NULL,
    [FWSYENW3] nvarchar(1) NULL,
    [FWSYFLTR] nvarchar(1) NULL,
    [FWSYPOSN] nvarchar(1) NULL,
    [FWSYSYFL] nvarchar(1) NULL,
    [FWSYACFL] nvarchar(1) NULL,
    [FWSYACDT] datetime NULL,
    [FWSYACTM] time NULL,
    [FWSYACUS] nvarchar(10) NULL,
    [FWSYACSU] nvarchar(10) NULL,
    [FWSYACJB] nvarchar(10) NULL,
    [FWSYACJN] nvarchar(6) NULL,
    [FWSYCRDT] datetime NULL,
    [FWSYCRTM] time NULL,
    [FWSYCRUS] nvarchar(10) NULL,
    [FWSYCRSU] nvarchar(10) NULL,
    [FWSYCRJB] nvarchar(10) NULL,
    [FWSYCRJN] nvarchar(6) NULL,
    [FWSYLCDT] datetime NULL,
    [FWSYLCTM] time NULL,
    [FWSYLCUS] nvarchar(10) NULL,
    [FWSYLCSU] nvarchar(10) NULL,
    [FWSYLCJB] nvarchar(10) NULL,
    [FWSYLCJN] nvarchar(6) NULL,
    [FWSYSDTM] datetime NULL,
    [FWSYSDWR] int NULL,
    [FWSYSDMG] nvarchar(256) NULL,
    CONSTRAINT [PK_FWSY] PRIMARY KEY ([FWSYNO])
);

-- FWTR: type references -- TypeReferenceMaps (src/NORSAVAN.TypeReferenceDataMaps/TypeReferenceMaps.cs)
CREATE TABLE [dbo].[FWTR] (
    [FWTRTYPE] nvarchar(20) NOT NULL,
    [FWTRTPEX] nvarchar(20) NULL,
    [FWTRRFNO] int NULL,
    [FWTRRTID] int NULL,
    [FWTRSQNO] int NULL,
    [FWTRRPFL] nvarchar(1) NULL,
    [FWTRSYFL] nvarchar(1) NULL,
    [FWTRCRDT] int NULL,
    [FWTRCRTM] int NULL,
    [FWTRCRUS] nvarchar(10) NULL,
    [FWTRCRSU] nvarchar(10) NULL,
    [FWTRCRJB] nvarchar(10) NULL,
    [FWTRCRJN] nvarchar(6) NULL,
    [FWTRLCDT] int NULL,
    [FWTRLCTM] int NULL,
    [FWTRLCUS] nvarchar(10) NULL,
    [FWTRLCSU] nvarchar(10) NULL,
    [FWTRLCJB] nvarchar(10) NULL,
    [FWTRLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWTR] PRIMARY KEY ([FWTRTYPE])
);

-- FWUG: user groups -- UserGroupsMaps (src/NORSAVAN.UserGroupsDataMaps/UserGroupsMaps.cs)
CREATE TABLE [dbo].[FWUG] (
    [FWUGID] int NOT NULL,
    [FWUGNM] nvarchar(60) NULL,
    [FWUGDS] nvarchar(60) NULL,
    [FWUGACFL] nvarchar(1) NULL,
    [FWUGSC] nvarchar(1) NULL,
    [FWUGSYFL] nvarchar(1) NULL,
    [FWUGTYPE] nvarchar(20) NULL,
    [FWUGCRDT] decimal(8,0) NULL,
    [FWUGCRTM] decimal(6,0) NULL,
    [FWUGCRUS] nvarchar(128) NULL,
    [FWUGCRSU] nvarchar(10) NULL,
    [FWUGCRJB] nvarchar(10) NULL,
    [FWUGCRJN] nvarchar(6) NULL,
    [FWUGLCDT] decimal(8,0) NULL,
    [FWUGLCTM] decimal(6,0) NULL,
    [FWUGLCUS] nvarchar(128) NULL,
    [FWUGLCSU] nvarchar(10) NULL,
    [FWUGLCJB] nvarchar(10) NULL,
    [FWUGLCJN] nvarchar(6) NULL,
    [FWUGDLFL] nvarchar(1) NULL,
    [FWUGDLUS] nvarchar(10) NULL,
    [FWUGDLSU] nvarchar(10) NULL,
    [FWUGDLJB] nvarchar(10) NULL,
    [FWUGDLJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWUG] PRIMARY KEY ([FWUGID])
);

-- FWUQ: user security questions -- UserSecurityQuestionMaps (src/NORSAVAN.UserSecurityQuestionDataMaps/UserSecurityQuestionMaps.cs)
CREATE TABLE [dbo].[FWUQ] (
    [UserSecurityQuestionId] uniqueidentifier NOT NULL,
    [UserId] int NULL,
    [Question] nvarchar(1024) NULL,
    [Answer] nvarchar(1024) NULL,
    [CreateDate] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDate] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDate] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_FWUQ] PRIMARY KEY ([UserSecurityQuestionId])
);

-- FWUS: users -- UsersMaps (src/NORSAVAN.UsersDataMaps/UsersMaps.cs)
CREATE TABLE [dbo].[FWUS] (
    [FWUSID] int IDENTITY(1,1) NOT NULL,
    [FWUSUS] nvarchar(128) NULL,
    [FWUSUSC] nvarchar(128) NULL,
    [FWUSDS] nvarchar(60) NULL,
    [FWUSACFL] nvarchar(1) NULL,
    [FWUSSC] nvarchar(1) NULL,
    [FWUSSYFL] nvarchar(1) NULL,
    [FWUSTYP] nvarchar(128) NULL,
    [FWUSUSID] int NULL,
    [FWUSFNM] nvarchar(128) NULL,
    [FWUSMNM] nvarchar(128) NULL,
    [FWUSLNM] nvarchar(128) NULL,
    [FWUSDOB] datetime NULL,
    [FWUSCMP] nvarchar(128) NULL,
    [FWUSJBT] nvarchar(128) NULL,
    [FWUSEML] nvarchar(1024) NULL,
    [FWUSPNBR] nvarchar(60) NULL,
    [FWUSFAX] nvarchar(60) NULL,
    [FWUSAD1] nvarchar(128) NULL,
    [FWUSAD2] nvarchar(128) NULL,
    [FWUSCTY] nvarchar(128) NULL,
    [FWUSSTE] nvarchar(2) NULL,
    [FWUSZIP] nvarchar(11) NULL,
    [FWUSCNTY] nvarchar(3) NULL,
    [FWUSSTS] nvarchar(128) NULL,
    [FWUSILC] int NULL,
    [FWUSPWCD] datetime NULL,
    [FWUSCLG] int NULL,
    [FWUSCRDT] datetime NULL,
    [FWUSCRTM] time NULL,
    [FWUSCRUS] nvarchar(128) NULL,
    [FWUSCRSU] nvarchar(10) NULL,
    [FWUSCRJB] nvarchar(10) NULL,
    [FWUSCRJN] nvarchar(6) NULL,
    [FWUSLCDT] datetime NULL,
    [FWUSLCTM] time NULL,
    [FWUSLCUS] nvarchar(128) NULL,
    [FWUSLCSU] nvarchar(10) NULL,
    [FWUSLCJB] nvarchar(10) NULL,
    [FWUSLCJN] nvarchar(6) NULL,
    [FWUSDLFL] nvarchar(1) NULL,
    [FWUSDLDT] datetime NULL,
    [FWUSDLTM] time NULL,
    [FWUSDLUS] nvarchar(10) NULL,
    [FWUSDLSU] nvarchar(10) NULL,
    [FWUSDLJB] nvarchar(10) NULL,
    [FWUSDLJN] nvarchar(6) NULL,
    [FWUSPSE] nvarchar(128) NULL,
    [SystemExtensionData] nvarchar(max) NULL,
    [UserGuid] uniqueidentifier NULL,
    [HashType] nvarchar(10) NULL,
    [ReferenceKey] nvarchar(255) NULL,
    [ReferenceName] nvarchar(255) NULL,
    CONSTRAINT [PK_FWUS] PRIMARY KEY ([FWUSID])
);

-- FWVW: views -- ViewsMaps (src/NORSAVAN.ViewsDataMaps/ViewsMaps.cs)
-- AB_ModuleExplorerViewEntity is not in the repo: column types inferred from the Y/N flags in the map and the view-reference table FWRW
-- primary key inferred: the view name, as in FWRW/FWSV
CREATE TABLE [dbo].[FWVW] (
    [FWVWNM] nvarchar(255) NOT NULL,
    [FWVWDS] nvarchar(60) NULL,
    [FWVWFUNC] nvarchar(max) NULL,
    [FWVWFLTR] nvarchar(max) NULL,
    [FWVWIVFL] nvarchar(1) NULL,
    [FWVWIVNM] nvarchar(128) NULL,
    [FWVWISFL] nvarchar(1) NULL,
    [FWVWICFL] nvarchar(1) NULL,
    [FWVWSYFL] nvarchar(1) NULL,
    [FWVWACFL] nvarchar(1) NULL,
    [FWVWACDT] int NULL,
    [FWVWACTM] int NULL,
    [FWVWACUS] nvarchar(10) NULL,
    [FWVWACSU] nvarchar(10) NULL,
    [FWVWACJB] nvarchar(10) NULL,
    [FWVWACJN] nvarchar(6) NULL,
    [FWVWCRDT] int NULL,
    [FWVWCRTM] int NULL,
    [FWVWCRUS] nvarchar(10) NULL,
    [FWVWCRSU] nvarchar(10) NULL,
    [FWVWCRJB] nvarchar(10) NULL,
    [FWVWCRJN] nvarchar(6) NULL,
    [FWVWLCDT] int NULL,
    [FWVWLCTM] int NULL,
    [FWVWLCUS] nvarchar(10) NULL,
    [FWVWLCSU] nvarchar(10) NULL,
    [FWVWLCJB] nvarchar(10) NULL,
    [FWVWLCJN] nvarchar(6) NULL,
    CONSTRAINT [PK_FWVW] PRIMARY KEY ([FWVWNM])
);

-- FWWC: static web content -- StaticWebContentMaps (src/NORSAVAN.StaticWebContentDataMaps/StaticWebContentMaps.cs)
CREATE TABLE [dbo].[FWWC] (
    [WebContentID] uniqueidentifier NOT NULL,
    [Version] int NOT NULL,
    [IsPublished] nvarchar(1) NULL,
    [PageTitle] nvarchar(64) NULL,
    [MetaDescription] nvarchar(160) NULL,
    [MetaKeywords] nvarchar(max) NULL,
    [ExtraHeadMarkup] nvarchar(max) NULL,
    [HTMLBodyContent] nvarchar(max) NULL,
    [IsPublishedChangeDate] datetime NULL,
    [IsPublishedChangeUser] nvarchar(128) NULL,
    [CreateDate] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDate] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    CONSTRAINT [PK_FWWC] PRIMARY KEY ([WebContentID], [Version])
);

-- FWXR: excluded system references -- ExcludeSystemReferenceMaps (src/NORSAVAN.ExcludeSystemReferenceDataMaps/NORSAVAN.ExcludeSystemReferenceDataMaps.cs)
CREATE TABLE [dbo].[FWXR] (
    [FWXRSYNO] int NOT NULL,
    [FWXRSYID] int NOT NULL,
    [FWXREXFL] nvarchar(1) NULL,
    [FWXRCRUS] nvarchar(128) NULL,
    [FWXRCRDT] datetime NULL,
    [FWXRCRTM] time NULL,
    [FWXRCRJB] nvarchar(10) NULL,
    [FWXRCRJN] nvarchar(10) NULL,
    [FWXRCRSU] nvarchar(10) NULL,
    [FWXRLCUS] nvarchar(128) NULL,
    [FWXRLCDT] datetime NULL,
    [FWXRLCTM] time NULL,
    [FWXRLCJB] nvarchar(10) NULL,
    [FWXRLCJN] nvarchar(6) NULL,
    [FWXRLCSU] nvarchar(10) NULL,
    CONSTRAINT [PK_FWXR] PRIMARY KEY ([FWXRSYNO], [FWXRSYID])
);

-- ====================================================================================================
-- Job applications (JA_)
-- ====================================================================================================

-- JA_Applicant -- JA_ApplicantMaps (src/OBMERA.JA.NORSAVAN.JA_ApplicantDataMaps/JA_ApplicantMaps.cs)
CREATE TABLE [dbo].[JA_Applicant] (
    [ApplicantId] uniqueidentifier NOT NULL,
    [FirstName] nvarchar(50) NULL,
    [MiddleName] nvarchar(50) NULL,
    [LastName] nvarchar(50) NULL,
    [PreferredName] nvarchar(50) NULL,
    [NameSuffix] nvarchar(10) NULL,
    [AddressLine1] nvarchar(60) NULL,
    [AddressLine2] nvarchar(60) NULL,
    [City] nvarchar(35) NULL,
    [State] nvarchar(50) NULL,
    [ZipCode] nvarchar(15) NULL,
    [Country] nvarchar(70) NULL,
    [PhoneNumber] nvarchar(25) NULL,
    [BestContactTime] time NULL,
    [EmailAddress] nvarchar(300) NULL,
    [EmploymentType] nvarchar(25) NULL,
    [U18HasWorkEligiblty] nvarchar(1) NULL,
    [IsPreviousEmployee] nvarchar(1) NULL,
    [PreviousEmploymentStartDate] datetime NULL,
    [PreviousEmploymentEndDate] datetime NULL,
    [HasRelativesEmployedByUs] nvarchar(1) NULL,
    [EmployedRelatives] nvarchar(max) NULL,
    [HasFriendsEmployedByUs] nvarchar(1) NULL,
    [EmployedFriends] nvarchar(max) NULL,
    [IsAbleToWorkOvertime] nvarchar(1) NULL,
    [IsAbleToTravel] nvarchar(1) NULL,
    [UnableToTravelReason] nvarchar(max) NULL,
    [IsUSCitizen] nvarchar(1) NULL,
    [IsAuthorizedToWorkInUS] nvarchar(1) NULL,
    [HasDriversLicense] nvarchar(1) NULL,
    [HasCDLLicense] nvarchar(1) NULL,
    [IsCurrentlyEmployed] nvarchar(1) NULL,
    [IsCurrentlyLayedOff] nvarchar(1) NULL,
    [IsConvictedFelon] nvarchar(1) NULL,
    [FelonyConvictionExplanation] nvarchar(max) NULL,
    [IsConvictedOfJobRelatedCrime] nvarchar(1) NULL,
    [OtherActivitiesOrOffices] nvarchar(max) NULL,
    [OtherQualifications] nvarchar(max) NULL,
    [SpecializedSkills] nvarchar(max) NULL,
    [OtherInformation] nvarchar(max) NULL,
    [Languages] nvarchar(max) NULL,
    [MilitaryBranch] nvarchar(50) NULL,
    [MilitaryStart] datetime NULL,
    [MilitaryDischarge] datetime NULL,
    [MilitaryRankAtDischarge] nvarchar(50) NULL,
    [MilitaryDischargeType] nvarchar(50) NULL,
    [DishonorableDischargeExplanation] nvarchar(max) NULL,
    [MilitaryJobRelatedTraining] nvarchar(max) NULL,
    [ApplicantPassword] nvarchar(50) NULL,
    [ApplicantCreateDateTime] datetime NULL,
    [ApplicantLastChangeDateTIme] datetime NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_Applicant] PRIMARY KEY ([ApplicantId])
);

-- JA_ApplicantEducation -- JA_ApplicantEducationMaps (src/OBMERA.JA.NORSAVAN.JA_ApplicantEducationDataMaps/JA_ApplicantEducationMaps.Copy.cs)
CREATE TABLE [dbo].[JA_ApplicantEducation] (
    [ApplicantEducationId] uniqueidentifier NOT NULL,
    [ApplicantId] uniqueidentifier NULL,
    [EducationType] nvarchar(50) NULL,
    [Location] nvarchar(100) NULL,
    [EducationStart] nvarchar(25) NULL,
    [EducationEnd] nvarchar(25) NULL,
    [Grade] nvarchar(25) NULL,
    [GradingScale] nvarchar(25) NULL,
    [CourseOfStudy] nvarchar(50) NULL,
    [YearsCompleted] int NULL,
    [Degree] nvarchar(50) NULL,
    [Comments] nvarchar(max) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    [Sequence] int NULL,
    [Name] nvarchar(100) NULL,
    CONSTRAINT [PK_JA_ApplicantEducation] PRIMARY KEY ([ApplicantEducationId])
);

-- JA_ApplicantExperience -- JA_ApplicantExperienceMaps (src/OBMERA.JA.NORSAVAN.JA_ApplicantExperienceDataMaps/JA_ApplicantExperienceMaps.cs)
CREATE TABLE [dbo].[JA_ApplicantExperience] (
    [ApplicantExperienceId] uniqueidentifier NOT NULL,
    [ApplicantId] uniqueidentifier NULL,
    [IsCurrentEmployer] nvarchar(1) NULL,
    [Company] nvarchar(100) NULL,
    [Phone] nvarchar(25) NULL,
    [Address] nvarchar(100) NULL,
    [Supervisor] nvarchar(100) NULL,
    [JobTitle] nvarchar(100) NULL,
    [StartingSalary] nvarchar(25) NULL,
    [EndingSalary] nvarchar(25) NULL,
    [Responsibilities] nvarchar(max) NULL,
    [StartDate] datetime NULL,
    [EndDate] datetime NULL,
    [ReasonForLeaving] nvarchar(max) NULL,
    [CanContactSupervisor] nvarchar(1) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    [Sequence] int NULL,
    CONSTRAINT [PK_JA_ApplicantExperience] PRIMARY KEY ([ApplicantExperienceId])
);

-- JA_ApplicantReference -- JA_ApplicantReferenceMaps (src/OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataMaps/JA_ApplicantReferenceMaps.cs)
CREATE TABLE [dbo].[JA_ApplicantReference] (
    [ApplicantReferenceId] uniqueidentifier NOT NULL,
    [ApplicantId] uniqueidentifier NULL,
    [FullName] nvarchar(100) NULL,
    [Relationship] nvarchar(100) NULL,
    [Company] nvarchar(100) NULL,
    [Phone] nvarchar(25) NULL,
    [Address] nvarchar(100) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    [Sequence] int NULL,
    CONSTRAINT [PK_JA_ApplicantReference] PRIMARY KEY ([ApplicantReferenceId])
);

-- JA_Application -- JA_JobApplicationMaps (src/OBMERA.JA.NORSAVAN.JA_JobApplicationDataMaps/JA_JobApplicationMaps.cs)
CREATE TABLE [dbo].[JA_Application] (
    [ApplicationId] uniqueidentifier NOT NULL,
    [ApplicantId] uniqueidentifier NULL,
    [ReferredToJobBy] nvarchar(max) NULL,
    [HasAppliedPreviously] nvarchar(1) NULL,
    [PreviousApplicationDate] datetime NULL,
    [AvailableStartDate] datetime NULL,
    [DesiredSalary] nvarchar(100) NULL,
    [JobPostId] uniqueidentifier NULL,
    [Signature] nvarchar(100) NULL,
    [SignatureDate] datetime NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_Application] PRIMARY KEY ([ApplicationId])
);

-- JA_EEOLog -- JA_EEOLogMaps (src/OBMERA.JA.NORSAVAN.JA_EEOLogDataMaps/JA_EEOLogMaps.cs)
CREATE TABLE [dbo].[JA_EEOLog] (
    [EEOLogId] uniqueidentifier NOT NULL,
    [ApplicationId] uniqueidentifier NULL,
    [ApplicantId] uniqueidentifier NULL,
    [JobId] uniqueidentifier NULL,
    [JobTitle] nvarchar(255) NULL,
    [ReferredToJobBy] nvarchar(max) NULL,
    [Gender] nvarchar(6) NULL,
    [Race] nvarchar(50) NULL,
    [IsIndividualWithDisability] nvarchar(1) NULL,
    [IsDisabledVeteran] nvarchar(1) NULL,
    [IsMedalOfHonorRecipient] nvarchar(1) NULL,
    [IsRecentlySeparatedVeteran] nvarchar(1) NULL,
    [IsOtherQualifiedVeteran] nvarchar(1) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_EEOLog] PRIMARY KEY ([EEOLogId])
);

-- JA_Job -- JA_JobMaps (src/OBMERA.JA.NORSAVAN.JA_JobDataMaps/JA_JobMaps.cs)
CREATE TABLE [dbo].[JA_Job] (
    [JobId] uniqueidentifier NOT NULL,
    [JobCategoryId] uniqueidentifier NULL,
    [Title] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [NAICSCode] nvarchar(6) NULL,
    [Department] nvarchar(100) NULL,
    [DepartmentHead] nvarchar(100) NULL,
    [ImmediateSupervisor] nvarchar(100) NULL,
    [HumanResourcesContact] nvarchar(100) NULL,
    [Qualifications] nvarchar(max) NULL,
    [Responsibilities] nvarchar(max) NULL,
    [ContactName] nvarchar(100) NULL,
    [ContactPhoneNumber] nvarchar(25) NULL,
    [ContactEmailAddress] nvarchar(300) NULL,
    [InternalPostNotificationEmails] nvarchar(max) NULL,
    [ExternalPostNotificationEmails] nvarchar(max) NULL,
    [IsArchived] bit NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_Job] PRIMARY KEY ([JobId])
);

-- JA_JobCategory -- JA_JobCategoryMaps (src/OBMERA.JA.NORSAVAN.JA_JobCategoryDataMaps/JA_JobCategoryMaps.cs)
CREATE TABLE [dbo].[JA_JobCategory] (
    [JobCategoryId] uniqueidentifier NOT NULL,
    [Category] nvarchar(100) NULL,
    [Description] nvarchar(max) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_JobCategory] PRIMARY KEY ([JobCategoryId])
);

-- JA_JobPost -- JA_JobPostMaps (src/OBMERA.JA.NORSAVAN.JA_JobPostDataMaps/JA_JobPostMaps.cs)
CREATE TABLE [dbo].[JA_JobPost] (
    [JobPostId] uniqueidentifier NOT NULL,
    [JobId] uniqueidentifier NULL,
    [JobPostLocationId] uniqueidentifier NULL,
    [InternalPostDateTime] datetime NULL,
    [ExternalPostDateTime] datetime NULL,
    [PostEndDateTime] datetime NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_JobPost] PRIMARY KEY ([JobPostId])
);

-- JA_JobPostLocation -- JA_JobPostLocationMaps (src/OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity/JA_JobPostLocationMaps.cs)
-- JA_JobPostLocationEntity is not in the repo: column types inferred from the same columns in JA_JobPost / JA_JobApplication
-- primary key inferred: the Guid ID, as in the other JA_ tables
CREATE TABLE [dbo].[JA_JobPostLocation] (
    [JobPostLocationId] uniqueidentifier NOT NULL,
    [Location] nvarchar(100) NULL,
    [LocationAddress] nvarchar(300) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_JA_JobPostLocation] PRIMARY KEY ([JobPostLocationId])
);

-- ====================================================================================================
-- Workflow (WF_)
-- ====================================================================================================

-- WF_Workflow -- WF_WorkflowMaps (src/OBMERA.WF.NORSAVAN.WF_WorkflowDataMaps/WF_WorkflowMaps.cs)
CREATE TABLE [dbo].[WF_Workflow] (
    [WorkflowId] uniqueidentifier NOT NULL,
    [WorkflowArea] nvarchar(255) NULL,
    [Workflow] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [DefaultPriority] int NULL,
    [DefaultStatus] nvarchar(255) NULL,
    [DefaultInstanceFieldSetId] uniqueidentifier NULL,
    [WorkflowXamlToLoad] nvarchar(max) NULL,
    [Namespace] nvarchar(255) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    [ResponsibleUserGroupId] int NULL,
    CONSTRAINT [PK_WF_Workflow] PRIMARY KEY ([WorkflowId])
);

-- WF_WorkflowInstance -- WF_WorkflowInstanceMaps (src/OBMERA.WF.NORSAVAN.WF_WorkflowInstanceDataMaps/WF_WorkflowInstanceMaps.cs)
CREATE TABLE [dbo].[WF_WorkflowInstance] (
    [WorkflowInstanceId] uniqueidentifier NOT NULL,
    [WorkflowId] uniqueidentifier NULL,
    [InstanceName] nvarchar(255) NULL,
    [Initiator] nvarchar(255) NULL,
    [InitiatedDateTime] datetime NULL,
    [Status] nvarchar(255) NULL,
    [Priority] int NULL,
    [AssignedBy] nvarchar(128) NULL,
    [AssignedTo] nvarchar(128) NULL,
    [StartDateTime] datetime NULL,
    [CompletedDateTime] datetime NULL,
    [DeadlineDateTime] datetime NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_WF_WorkflowInstance] PRIMARY KEY ([WorkflowInstanceId])
);

-- ====================================================================================================
-- Messages (MSG_)
-- ====================================================================================================

-- MSG_Message -- MSG_MessageMaps (src/NORSAVAN.MSG_MessageDataMaps/MSG_MessageMaps.cs)
CREATE TABLE [dbo].[MSG_Message] (
    [MessageId] uniqueidentifier NOT NULL,
    [InReferenceToName] nvarchar(1024) NULL,
    [InReferenceToKey] nvarchar(1024) NULL,
    [InReferenceToTitle] nvarchar(1024) NULL,
    [ReferenceName] nvarchar(1024) NULL,
    [ReferenceKey] nvarchar(1024) NULL,
    [ReferenceTitle] nvarchar(1024) NULL,
    [SenderUserId] int NULL,
    [MessageType] nvarchar(20) NULL,
    [Subject] nvarchar(1024) NULL,
    [Body] nvarchar(max) NULL,
    [HasAttachments] nvarchar(1) NULL,
    [InReplyToMessageId] uniqueidentifier NULL,
    [CreateUser] nvarchar(128) NULL,
    [CreateDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedUser] nvarchar(128) NULL,
    [DeletedDateTime] datetime NULL,
    CONSTRAINT [PK_MSG_Message] PRIMARY KEY ([MessageId])
);

-- MSG_MessageRecipient -- MSG_MessageRecipientMaps (src/NORSAVAN.MSG_MessageRecipientDataMaps/MSG_MessageRecipientMaps.cs)
CREATE TABLE [dbo].[MSG_MessageRecipient] (
    [MessageId] uniqueidentifier NOT NULL,
    [RecipientId] int NOT NULL,
    [HasRead] nvarchar(1) NULL,
    [CreateUser] nvarchar(128) NULL,
    [CreateDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedUser] nvarchar(128) NULL,
    [DeletedDateTime] datetime NULL,
    CONSTRAINT [PK_MSG_MessageRecipient] PRIMARY KEY ([MessageId], [RecipientId])
);

-- ====================================================================================================
-- Custom fields (CF_)
-- ====================================================================================================

-- CF_CustomFieldValues -- CF_CustomFieldValuesMaps (src/OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataMaps/CF_CustomFieldValuesMaps.Copy.cs)
CREATE TABLE [dbo].[CF_CustomFieldValues] (
    [ReferenceNamespace] nvarchar(1024) NOT NULL,
    [ReferenceKey] nvarchar(1024) NOT NULL,
    [FieldName] nvarchar(100) NOT NULL,
    [Value] nvarchar(max) NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_CF_CustomFieldValues] PRIMARY KEY ([ReferenceNamespace], [ReferenceKey], [FieldName])
);

-- CF_CustomFields -- CF_CustomFieldsMaps (src/OBMERA.CF.NORSAVAN.CF_CustomFieldsDataMaps/CF_CustomFieldsMaps.Copy.cs)
CREATE TABLE [dbo].[CF_CustomFields] (
    [CustomFieldId] uniqueidentifier NOT NULL,
    [ReferenceNamespace] nvarchar(255) NULL,
    [FieldName] nvarchar(100) NULL,
    [FieldLabel] nvarchar(100) NULL,
    [Description] nvarchar(max) NULL,
    [HelpText] nvarchar(max) NULL,
    [DataType] nvarchar(50) NULL,
    [Length] int NULL,
    [Decimals] int NULL,
    [Sequence] int NULL,
    [CreateDateTime] datetime NULL,
    [CreateUser] nvarchar(128) NULL,
    [LastChangeDateTime] datetime NULL,
    [LastChangeUser] nvarchar(128) NULL,
    [IsDeleted] nvarchar(1) NULL,
    [DeletedDateTime] datetime NULL,
    [DeletedUser] nvarchar(128) NULL,
    CONSTRAINT [PK_CF_CustomFields] PRIMARY KEY ([CustomFieldId])
);

-- ====================================================================================================
-- Customer / order (NORSAVAN.Customer*, NORSAVAN.Order*)
-- ====================================================================================================

-- Customers
-- customer (CustomerEntity); no CustomerMaps class exists yet: table and column names follow the entity (property name = column name)
CREATE TABLE [dbo].[Customers] (
    [InternalID] int IDENTITY(1,1) NOT NULL,
    [ParentInternalID] int NULL,
    [ParentRelationship] nvarchar(20) NULL,
    [Name] nvarchar(50) NULL,
    [LegalName] nvarchar(50) NULL,
    [ContactLastName] nvarchar(50) NULL,
    [ContactFirstName] nvarchar(50) NULL,
    [ContactMiddleName] nvarchar(50) NULL,
    [ContactNickName] nvarchar(50) NULL,
    [BillingAddress1] nvarchar(30) NULL,
    [BillingAddress2] nvarchar(30) NULL,
    [BillingAddress3] nvarchar(30) NULL,
    [BillingPostalCode] nvarchar(10) NULL,
    [BillingCountry] nvarchar(50) NULL,
    [Telephone] nvarchar(20) NULL,
    [Email] nvarchar(50) NULL,
    [Memo] nvarchar(100) NULL,
    [PurchasePoints] int NULL,
    [CreateDate] int NULL,
    [CreateTime] int NULL,
    [CreateUser] nvarchar(10) NULL,
    [CreateJob] nvarchar(10) NULL,
    [CreateJobNumber] nvarchar(6) NULL,
    [LastChangeDate] int NULL,
    [LastChangeTime] int NULL,
    [LastChangeUser] nvarchar(10) NULL,
    [LastChangeJob] nvarchar(10) NULL,
    [LastChangeJobNumber] nvarchar(6) NULL,
    CONSTRAINT [PK_Customers] PRIMARY KEY ([InternalID])
);

-- Orders
-- order (OrderEntity); no OrderMaps class exists yet: table and column names follow the entity (property name = column name); "Orders" because ORDER is a reserved word and the DAL does not bracket names
CREATE TABLE [dbo].[Orders] (
    [InternalID] int IDENTITY(1,1) NOT NULL,
    [CustomerInternalID] int NULL,
    [OrderDate] datetime NULL,
    [OrderTime] time NULL,
    [PurchaseOrderNumberID] nvarchar(50) NULL,
    [WarehouseInternalID] int NULL,
    [WarehouseName] nvarchar(50) NULL,
    [DeliveryMemo] nvarchar(100) NULL,
    [ShippingAddressInternalID] int NULL,
    [OrderMemo] nvarchar(100) NULL,
    [Status] nvarchar(10) NULL,
    [SalesPersonInternalID] int NULL,
    [SalesPersonName] nvarchar(50) NULL,
    [PurchasePoints] int NULL,
    [CreateDate] int NULL,
    [CreateTime] int NULL,
    [CreateUser] nvarchar(10) NULL,
    [CreateJob] nvarchar(10) NULL,
    [CreateJobNumber] nvarchar(6) NULL,
    [LastChangeDate] int NULL,
    [LastChangeTime] int NULL,
    [LastChangeUser] nvarchar(10) NULL,
    [LastChangeJob] nvarchar(10) NULL,
    [LastChangeJobNumber] nvarchar(6) NULL,
    CONSTRAINT [PK_Orders] PRIMARY KEY ([InternalID])
);

-- ====================================================================================================
-- Seed rows: what starting the program needs
-- ====================================================================================================

-- System 1. AB_SecurityInitializationComponentForSQL.am_CheckSystemSecurity fetches it by FWSYNO (SystemMMaps).
SET IDENTITY_INSERT [dbo].[FWSY] ON;
INSERT INTO [dbo].[FWSY] ([FWSYNO], [FWSYNM], [FWSYDS], [FWSYENUI], [FWSYENWN], [FWSYENW3], [FWSYFLTR], [FWSYPOSN], [FWSYACFL])
VALUES (1, N'ACCELERATOR', N'Accelerator', N'Y', N'Y', N'Y', N'Y', N'Y', N'A');
SET IDENTITY_INSERT [dbo].[FWSY] OFF;

-- The eight STARTUP init settings of system 1 (am_GetInitSettingsForSystem reads exactly 8; FWINUS is part
-- of the key, so they are seeded with a blank user rather than left to am_CreateNewInitRecords, which sets no user).
-- FWINLCDT/FWINLCTM are the yyyymmdd / hhmmss numbers that _CreateDateFromIntTimeAndDate turns into time stamps.
INSERT INTO [dbo].[FWIN] ([FWINSYNO], [FWINUS], [FWINTYPE], [FWINNM], [FWINSQNO], [FWINDS], [FWINSYDP], [FWINUSDP], [FWINACFL], [FWINLCDT], [FWINLCTM])
VALUES (1, N'', N'STARTUP', N'FWBR', 0, N'Command Bars', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWRW', 1, N'Search Views', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWSB', 2, N'Sub Modules', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWFA', 3, N'User Security', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWRA', 4, N'Record Security', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWSA', 5, N'Applications', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWSM', 6, N'Modules', N'Y', N'N', N'A', 20240101, 120000),
       (1, N'', N'STARTUP', N'FWSV', 7, N'View Columns', N'Y', N'N', N'A', 20240101, 120000);

-- Application 1 (ApplicationMMaps joins FWAP to FWAW with an inner join, so both rows are needed) and its link to system 1.
SET IDENTITY_INSERT [dbo].[FWAP] ON;
INSERT INTO [dbo].[FWAP] ([FWAPNO], [FWAPNM], [FWAPDS], [FWAPENUI], [FWAPENWN], [FWAPENW3], [FWAPACFL])
VALUES (1, N'Jobs', N'Job monitor', N'Y', N'Y', N'Y', N'A');
SET IDENTITY_INSERT [dbo].[FWAP] OFF;

INSERT INTO [dbo].[FWAW] ([FWAWAPNO]) VALUES (1);

INSERT INTO [dbo].[FWSA] ([FWSASYNO], [FWSAAPNO], [FWSASQNO], [FWSAENUI], [FWSAENWN], [FWSAENW3], [FWSADPSQ], [FWSAACFL])
VALUES (1, 1, 1, N'Y', N'Y', N'Y', 1, N'A');

-- Module 1: Jobs (WPF.Jobs / NORSAVAN.JobsViewModel). ModuleMDALForSQL reads modules through SystemAppModMaps,
-- which inner-joins FWSM to FWMD, FWAP, FWSY, FWMW, FWAS (tag UI, type MODULE), FWME and FWCX: one row in each.
SET IDENTITY_INSERT [dbo].[FWMD] ON;
INSERT INTO [dbo].[FWMD] ([FWMDNO], [FWMDNM], [FWMDDS], [FWMDENUI], [FWMDENWN], [FWMDENW3], [FWMDSHNV], [FWMDENQY], [FWMDACFL])
VALUES (1, N'Jobs', N'Jobs', N'Y', N'Y', N'Y', N'Y', N'N', N'A');
SET IDENTITY_INSERT [dbo].[FWMD] OFF;

INSERT INTO [dbo].[FWMW] ([FWMWMDNO], [FWMWCMID], [FWMWACFL]) VALUES (1, N'JOBS', N'A');

-- AB_SystemPropertyMethods.am_GetAssemblyName builds "WPF." + FWASNM; detail types are "WPF." + FWASNMSPC + "." + name.
INSERT INTO [dbo].[FWAS] ([FWASRFID], [FWASRFTYP], [FWASTAG], [FWASNM], [FWASVSN], [FWASNMSPC], [FWASPKTN], [FWASCLTR])
VALUES (1, N'MODULE', N'UI', N'Jobs', N'1.0.0.0', N'Jobs', N'null', N'neutral');

INSERT INTO [dbo].[FWME] ([FWMEMDNO], [FWMECMID], [FWMENM], [FWMEDS], [FWMECM], [FWMEBCM], [FWMECWCM], [FWMEFLTR], [FWMEPOSN], [FWMESRHD], [FWMEACFL])
VALUES (1, N'JOBS', N'Jobs', N'Jobs', N'AB_ModuleExplorerBase', N'JobsExpBarSearch', N'JobsExpContent', N'Y', N'Y', N'Y', N'A');

INSERT INTO [dbo].[FWCX] ([FWCXCMID], [FWCXMDNO], [FWCXACFL]) VALUES (N'JOBS', 1, N'A');

INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (1, 1, 1, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A');

-- The Jobs drop-down's standard base interface (the desktop's JobsDropDown, the site's JobsDropDownModel): module 1;
-- and the sub-browser of the Jobs content window (FWMECWCM JobsExpContent): Attachments (module 90000316, application 4).
INSERT INTO [dbo].[FWSB] ([FWSBRFID], [FWSBRFEX], [FWSBSQNO], [FWSBNM], [FWSBDS], [FWSBSYNO], [FWSBAPNO], [FWSBMDNO], [FWSBDPSQ], [FWSBACFL])
VALUES (N'JobsDropDown', N'', 1, N'Jobs', N'Jobs', 1, 1, 1, 1, N'A'),
       (N'JobsExpContent', N'', 1, N'Attachments', N'Attachments', 1, 4, 90000316, 1, N'A');

-- The other module screen assemblies the solution builds, reachable from the navigator of system 1, grouped into
-- applications by the part of the framework or sample they belong to. Module numbers are those of AB_FrameworkModules
-- (OBMERA.Core.NORSAVAN.Base; SharedEnums.Modules of NORSAVAN.AcceleratorShared agrees); the few modules it does not
-- number get 2-6. Each module has the rows SystemAppModMaps inner-joins (FWMD, FWMW, FWAS, FWME, FWCX, FWSM); FWME
-- names the explorer bar and content window classes of its WPF assembly
-- (AB_SystemPropertyMethods.am_GetNonCrypticComponentName prefixes "WPF." where the name lacks it), or where the
-- assembly has none the framework's plain AB_ExplorerBarBase / AB_ContentWindowBase, which
-- AB_ModuleExplorerBase.am_CreateChildren takes by name. Jobs' job monitors (Monitors) join application 1.
SET IDENTITY_INSERT [dbo].[FWAP] ON;
INSERT INTO [dbo].[FWAP] ([FWAPNO], [FWAPNM], [FWAPDS], [FWAPENUI], [FWAPENWN], [FWAPENW3], [FWAPACFL])
VALUES (2, N'Security', N'Users, groups and security', N'Y', N'Y', N'Y', N'A'),
       (3, N'Configuration', N'System, modules, command bars and options', N'Y', N'Y', N'Y', N'A'),
       (4, N'Content', N'Web content, listings, attachments and remarks', N'Y', N'Y', N'Y', N'A'),
       (5, N'Query', N'Advanced query', N'Y', N'Y', N'Y', N'A'),
       (6, N'Messages', N'Messages', N'Y', N'Y', N'Y', N'A'),
       (7, N'Job Applications', N'Job applications (JA)', N'Y', N'Y', N'Y', N'A'),
       (8, N'Workflow', N'Workflow (WF)', N'Y', N'Y', N'Y', N'A'),
       (9, N'Custom Fields', N'Custom fields (CF)', N'Y', N'Y', N'Y', N'A');
SET IDENTITY_INSERT [dbo].[FWAP] OFF;

INSERT INTO [dbo].[FWAW] ([FWAWAPNO]) VALUES (2), (3), (4), (5), (6), (7), (8), (9);

INSERT INTO [dbo].[FWSA] ([FWSASYNO], [FWSAAPNO], [FWSASQNO], [FWSAENUI], [FWSAENWN], [FWSAENW3], [FWSADPSQ], [FWSAACFL])
VALUES (1, 2, 2, N'Y', N'Y', N'Y', 2, N'A'),
       (1, 3, 3, N'Y', N'Y', N'Y', 3, N'A'),
       (1, 4, 4, N'Y', N'Y', N'Y', 4, N'A'),
       (1, 5, 5, N'Y', N'Y', N'Y', 5, N'A'),
       (1, 6, 6, N'Y', N'Y', N'Y', 6, N'A'),
       (1, 7, 7, N'Y', N'Y', N'Y', 7, N'A'),
       (1, 8, 8, N'Y', N'Y', N'Y', 8, N'A'),
       (1, 9, 9, N'Y', N'Y', N'Y', 9, N'A');

SET IDENTITY_INSERT [dbo].[FWMD] ON;
INSERT INTO [dbo].[FWMD] ([FWMDNO], [FWMDNM], [FWMDDS], [FWMDENUI], [FWMDENWN], [FWMDENW3], [FWMDSHNV], [FWMDENQY], [FWMDACFL])
VALUES (90000336, N'Monitors', N'Monitors', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000073, N'Users', N'Users', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000074, N'User Groups', N'User Groups', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (2, N'Framework Authority', N'Framework Authority', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000339, N'User Security Questions', N'User Security Questions', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000338, N'Security Questions', N'Security Questions', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000367, N'Excluded Systems', N'Excluded Systems', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000083, N'User Access Log', N'User Access Log', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000000, N'Systems', N'Systems', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000001, N'Applications', N'Applications', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000002, N'Modules', N'Modules', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000003, N'Command Bars', N'Command Bars', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000004, N'Commands', N'Commands', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000005, N'Views', N'Views', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000014, N'SB Interfaces', N'SB Interfaces', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000023, N'Command Bar Elements', N'Command Bar Elements', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000024, N'View References', N'View References', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000025, N'View Columns', N'View Columns', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000204, N'Components', N'Components', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000205, N'Objects', N'Objects', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000206, N'Property Code Values', N'Property Code Values', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000208, N'Property Code Tables', N'Property Code Tables', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000255, N'Option Tabs', N'Option Tabs', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000256, N'Options', N'Options', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000257, N'Option Values', N'Option Values', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000262, N'Classes', N'Classes', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000268, N'Option References', N'Option References', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000317, N'Group Options', N'Group Options', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000321, N'Event Log', N'Event Log', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000328, N'Assembly Extensions', N'Assembly Extensions', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000207, N'Property Types', N'Property Types', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000101, N'Assignment References', N'Assignment References', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000314, N'Spooled Files', N'Spooled Files', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (3, N'Environment Settings', N'Environment Settings', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (4, N'Multilingual Text', N'Multilingual Text', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000357, N'Website Pages', N'Website Pages', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000362, N'Listings', N'Listings', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000316, N'Attachments', N'Attachments', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000106, N'Remark Types', N'Remark Types', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000105, N'Standard Remarks', N'Standard Remarks', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (5, N'Standard Remark Notes', N'Standard Remark Notes', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (6, N'Remark Notes', N'Remark Notes', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000326, N'Queries', N'Queries', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000323, N'Query Conditions', N'Query Conditions', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000325, N'Query Groups', N'Query Groups', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000324, N'Query View Fields', N'Query View Fields', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000327, N'Query Results', N'Query Results', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000368, N'Messages', N'Messages', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000369, N'Message Recipients', N'Message Recipients', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000343, N'Applicants', N'Applicants', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000344, N'Applicant Education', N'Applicant Education', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000345, N'Applicant Experience', N'Applicant Experience', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000346, N'Applicant References', N'Applicant References', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000347, N'Job Applications', N'Job Applications', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000348, N'EEO Log', N'EEO Log', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000349, N'Jobs', N'Jobs', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000350, N'Job Categories', N'Job Categories', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000351, N'Job Posts', N'Job Posts', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000352, N'Job Post Locations', N'Job Post Locations', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000353, N'Workflows', N'Workflows', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000354, N'Workflow Instances', N'Workflow Instances', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000355, N'Custom Fields', N'Custom Fields', N'Y', N'Y', N'Y', N'Y', N'N', N'A'),
       (90000356, N'Custom Field Values', N'Custom Field Values', N'Y', N'Y', N'Y', N'Y', N'N', N'A');
SET IDENTITY_INSERT [dbo].[FWMD] OFF;

INSERT INTO [dbo].[FWMW] ([FWMWMDNO], [FWMWCMID], [FWMWACFL])
VALUES (90000336, N'SEARCH', N'A'),
       (90000073, N'SEARCH', N'A'),
       (90000074, N'SEARCH', N'A'),
       (2, N'SEARCH', N'A'),
       (90000339, N'SEARCH', N'A'),
       (90000338, N'SEARCH', N'A'),
       (90000367, N'SEARCH', N'A'),
       (90000083, N'SEARCH', N'A'),
       (90000000, N'SEARCH', N'A'),
       (90000001, N'SEARCH', N'A'),
       (90000002, N'SEARCH', N'A'),
       (90000003, N'SEARCH', N'A'),
       (90000004, N'SEARCH', N'A'),
       (90000005, N'SEARCH', N'A'),
       (90000014, N'SEARCH', N'A'),
       (90000023, N'SEARCH', N'A'),
       (90000024, N'SEARCH', N'A'),
       (90000025, N'SEARCH', N'A'),
       (90000204, N'SEARCH', N'A'),
       (90000205, N'SEARCH', N'A'),
       (90000206, N'SEARCH', N'A'),
       (90000208, N'SEARCH', N'A'),
       (90000255, N'SEARCH', N'A'),
       (90000256, N'SEARCH', N'A'),
       (90000257, N'SEARCH', N'A'),
       (90000262, N'SEARCH', N'A'),
       (90000268, N'SEARCH', N'A'),
       (90000317, N'SEARCH', N'A'),
       (90000321, N'SEARCH', N'A'),
       (90000328, N'SEARCH', N'A'),
       (90000207, N'SEARCH', N'A'),
       (90000101, N'SEARCH', N'A'),
       (90000314, N'SEARCH', N'A'),
       (3, N'SEARCH', N'A'),
       (4, N'SEARCH', N'A'),
       (90000357, N'SEARCH', N'A'),
       (90000362, N'SEARCH', N'A'),
       (90000316, N'SEARCH', N'A'),
       (90000106, N'SEARCH', N'A'),
       (90000105, N'SEARCH', N'A'),
       (5, N'SEARCH', N'A'),
       (6, N'SEARCH', N'A'),
       (90000326, N'SEARCH', N'A'),
       (90000323, N'SEARCH', N'A'),
       (90000325, N'SEARCH', N'A'),
       (90000324, N'SEARCH', N'A'),
       (90000327, N'SEARCH', N'A'),
       (90000368, N'SEARCH', N'A'),
       (90000369, N'SEARCH', N'A'),
       (90000343, N'SEARCH', N'A'),
       (90000344, N'SEARCH', N'A'),
       (90000345, N'SEARCH', N'A'),
       (90000346, N'SEARCH', N'A'),
       (90000347, N'SEARCH', N'A'),
       (90000348, N'SEARCH', N'A'),
       (90000349, N'SEARCH', N'A'),
       (90000350, N'SEARCH', N'A'),
       (90000351, N'SEARCH', N'A'),
       (90000352, N'SEARCH', N'A'),
       (90000353, N'SEARCH', N'A'),
       (90000354, N'SEARCH', N'A'),
       (90000355, N'SEARCH', N'A'),
       (90000356, N'SEARCH', N'A');

INSERT INTO [dbo].[FWAS] ([FWASRFID], [FWASRFTYP], [FWASTAG], [FWASNM], [FWASVSN], [FWASNMSPC], [FWASPKTN], [FWASCLTR])
VALUES (90000336, N'MODULE', N'UI', N'Monitors', N'1.0.0.0', N'Monitors', N'null', N'neutral'),
       (90000073, N'MODULE', N'UI', N'Users', N'1.0.0.0', N'Users', N'null', N'neutral'),
       (90000074, N'MODULE', N'UI', N'UserGroups', N'1.0.0.0', N'UserGroups', N'null', N'neutral'),
       (2, N'MODULE', N'UI', N'FrameworkAuth', N'1.0.0.0', N'FrameworkAuth', N'null', N'neutral'),
       (90000339, N'MODULE', N'UI', N'UserSecurityQuestion', N'1.0.0.0', N'UserSecurityQuestion', N'null', N'neutral'),
       (90000338, N'MODULE', N'UI', N'SecurityQuestion', N'1.0.0.0', N'SecurityQuestion', N'null', N'neutral'),
       (90000367, N'MODULE', N'UI', N'ExcludeSystemReference', N'1.0.0.0', N'ExcludeSystemReference', N'null', N'neutral'),
       (90000083, N'MODULE', N'UI', N'UserJobLog', N'1.0.0.0', N'UserJobLog', N'null', N'neutral'),
       (90000000, N'MODULE', N'UI', N'SystemM', N'1.0.0.0', N'SystemM', N'null', N'neutral'),
       (90000001, N'MODULE', N'UI', N'ApplicationM', N'1.0.0.0', N'ApplicationM', N'null', N'neutral'),
       (90000002, N'MODULE', N'UI', N'ModuleM', N'1.0.0.0', N'ModuleM', N'null', N'neutral'),
       (90000003, N'MODULE', N'UI', N'CommandBar', N'1.0.0.0', N'CommandBar', N'null', N'neutral'),
       (90000004, N'MODULE', N'UI', N'Command', N'1.0.0.0', N'Command', N'null', N'neutral'),
       (90000005, N'MODULE', N'UI', N'Views', N'1.0.0.0', N'Views', N'null', N'neutral'),
       (90000014, N'MODULE', N'UI', N'SBInterface', N'1.0.0.0', N'SBInterface', N'null', N'neutral'),
       (90000023, N'MODULE', N'UI', N'CommandBarElements', N'1.0.0.0', N'CommandBarElements', N'null', N'neutral'),
       (90000024, N'MODULE', N'UI', N'ViewReferences', N'1.0.0.0', N'ViewReferences', N'null', N'neutral'),
       (90000025, N'MODULE', N'UI', N'ViewColumns', N'1.0.0.0', N'ViewColumns', N'null', N'neutral'),
       (90000204, N'MODULE', N'UI', N'Component', N'1.0.0.0', N'Component', N'null', N'neutral'),
       (90000205, N'MODULE', N'UI', N'Object', N'1.0.0.0', N'Object', N'null', N'neutral'),
       (90000206, N'MODULE', N'UI', N'PropCodeValue', N'1.0.0.0', N'PropCodeValue', N'null', N'neutral'),
       (90000208, N'MODULE', N'UI', N'PropCodeTable', N'1.0.0.0', N'PropCodeTable', N'null', N'neutral'),
       (90000255, N'MODULE', N'UI', N'OptionTab', N'1.0.0.0', N'OptionTab', N'null', N'neutral'),
       (90000256, N'MODULE', N'UI', N'Option', N'1.0.0.0', N'Option', N'null', N'neutral'),
       (90000257, N'MODULE', N'UI', N'OptionValue', N'1.0.0.0', N'OptionValue', N'null', N'neutral'),
       (90000262, N'MODULE', N'UI', N'Class', N'1.0.0.0', N'Class', N'null', N'neutral'),
       (90000268, N'MODULE', N'UI', N'OptionRef', N'1.0.0.0', N'OptionRef', N'null', N'neutral'),
       (90000317, N'MODULE', N'UI', N'GroupOption', N'1.0.0.0', N'GroupOption', N'null', N'neutral'),
       (90000321, N'MODULE', N'UI', N'EventLog', N'1.0.0.0', N'EventLog', N'null', N'neutral'),
       (90000328, N'MODULE', N'UI', N'AssemblyExtension', N'1.0.0.0', N'AssemblyExtension', N'null', N'neutral'),
       (90000207, N'MODULE', N'UI', N'PropType', N'1.0.0.0', N'PropType', N'null', N'neutral'),
       (90000101, N'MODULE', N'UI', N'AssignmentRef', N'1.0.0.0', N'AssignmentRef', N'null', N'neutral'),
       (90000314, N'MODULE', N'UI', N'SpooledFileList', N'1.0.0.0', N'SpooledFileList', N'null', N'neutral'),
       (3, N'MODULE', N'UI', N'EnvironmentSettings', N'1.0.0.0', N'EnvironmentSettings', N'null', N'neutral'),
       (4, N'MODULE', N'UI', N'MExt', N'1.0.0.0', N'MExt', N'null', N'neutral'),
       (90000357, N'MODULE', N'UI', N'StaticWebContent', N'1.0.0.0', N'StaticWebContent', N'null', N'neutral'),
       (90000362, N'MODULE', N'UI', N'Listing', N'1.0.0.0', N'Listing', N'null', N'neutral'),
       (90000316, N'MODULE', N'UI', N'Attachment', N'1.0.0.0', N'Attachment', N'null', N'neutral'),
       (90000106, N'MODULE', N'UI', N'RemarkType', N'1.0.0.0', N'RemarkType', N'null', N'neutral'),
       (90000105, N'MODULE', N'UI', N'StandardRemark', N'1.0.0.0', N'StandardRemark', N'null', N'neutral'),
       (5, N'MODULE', N'UI', N'StandardRemarkNotes', N'1.0.0.0', N'StandardRemarkNotes', N'null', N'neutral'),
       (6, N'MODULE', N'UI', N'RemarkNotes', N'1.0.0.0', N'RemarkNotes', N'null', N'neutral'),
       (90000326, N'MODULE', N'UI', N'Query', N'1.0.0.0', N'Query', N'null', N'neutral'),
       (90000323, N'MODULE', N'UI', N'QueryCondition', N'1.0.0.0', N'QueryCondition', N'null', N'neutral'),
       (90000325, N'MODULE', N'UI', N'QueryGroup', N'1.0.0.0', N'QueryGroup', N'null', N'neutral'),
       (90000324, N'MODULE', N'UI', N'QueryViewField', N'1.0.0.0', N'QueryViewField', N'null', N'neutral'),
       (90000327, N'MODULE', N'UI', N'QueryResults', N'1.0.0.0', N'QueryResults', N'null', N'neutral'),
       (90000368, N'MODULE', N'UI', N'MSG_Message', N'1.0.0.0', N'MSG_Message', N'null', N'neutral'),
       (90000369, N'MODULE', N'UI', N'MSG_MessageRecipient', N'1.0.0.0', N'MSG_MessageRecipient', N'null', N'neutral'),
       (90000343, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_Applicant', N'1.0.0.0', N'OBMERA.JA.WPF.JA_Applicant', N'null', N'neutral'),
       (90000344, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_ApplicantEducation', N'1.0.0.0', N'OBMERA.JA.WPF.JA_ApplicantEducation', N'null', N'neutral'),
       (90000345, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_ApplicantExperience', N'1.0.0.0', N'OBMERA.JA.WPF.JA_ApplicantExperience', N'null', N'neutral'),
       (90000346, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_ApplicantReference', N'1.0.0.0', N'OBMERA.JA.WPF.JA_ApplicantReference', N'null', N'neutral'),
       (90000347, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_JobApplication', N'1.0.0.0', N'OBMERA.JA.WPF.JA_JobApplication', N'null', N'neutral'),
       (90000348, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_EEOLog', N'1.0.0.0', N'OBMERA.JA.WPF.JA_EEOLog', N'null', N'neutral'),
       (90000349, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_Job', N'1.0.0.0', N'OBMERA.JA.WPF.JA_Job', N'null', N'neutral'),
       (90000350, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_JobCategory', N'1.0.0.0', N'OBMERA.JA.WPF.JA_JobCategory', N'null', N'neutral'),
       (90000351, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_JobPost', N'1.0.0.0', N'OBMERA.JA.WPF.JA_JobPost', N'null', N'neutral'),
       (90000352, N'MODULE', N'UI', N'OBMERA.JA.WPF.JA_JobPostLocation', N'1.0.0.0', N'OBMERA.JA.WPF.JA_JobPostLocation', N'null', N'neutral'),
       (90000353, N'MODULE', N'UI', N'OBMERA.WF.WPF.WF_Workflow', N'1.0.0.0', N'OBMERA.WF.WPF.WF_Workflow', N'null', N'neutral'),
       (90000354, N'MODULE', N'UI', N'OBMERA.WF.WPF.WF_WorkflowInstance', N'1.0.0.0', N'OBMERA.WF.WPF.WF_WorkflowInstance', N'null', N'neutral'),
       (90000355, N'MODULE', N'UI', N'OBMERA.CF.WPF.CF_CustomFields', N'1.0.0.0', N'OBMERA.CF.WPF.CF_CustomFields', N'null', N'neutral'),
       (90000356, N'MODULE', N'UI', N'OBMERA.CF.WPF.CF_CustomFieldValues', N'1.0.0.0', N'OBMERA.CF.WPF.CF_CustomFieldValues', N'null', N'neutral');

INSERT INTO [dbo].[FWME] ([FWMEMDNO], [FWMECMID], [FWMENM], [FWMEDS], [FWMECM], [FWMEBCM], [FWMECWCM], [FWMEFLTR], [FWMEPOSN], [FWMESRHD], [FWMEACFL])
VALUES (90000336, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'MonitorsExpBarSearch', N'MonitorsExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000073, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'UsersExpBarSearch_RFWUSEBS1', N'UsersExpContent_RFWUSY01', N'Y', N'Y', N'Y', N'A'),
       (90000074, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'UserGroupsExpBarSearch_RFWUGEBS1', N'UserGroupsExpContent_RFWUGY01', N'Y', N'Y', N'Y', N'A'),
       (2, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'FrameworkAuthExpBarSearch', N'FrameworkAuthExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000339, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'UserSecurityQuestionExpBarSearch', N'UserSecurityQuestionExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000338, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'AB_ExplorerBarBase', N'SecurityQuestionExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000367, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ExcludeSystemReferenceExpBarSearch', N'ExcludeSystemReferenceExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000083, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'UserJobLogExpBarSearch_RFWJLEBS1', N'UserJobLogExpContent_RFWJLY01', N'Y', N'Y', N'Y', N'A'),
       (90000000, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'SystemMExpBarSearch_RFWSYEBS1', N'SystemMExpContent_RFWSYY01', N'Y', N'Y', N'Y', N'A'),
       (90000001, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ApplicationMExpBarSearch_RFWAPEBS1', N'ApplicationMExpContent_RFWAPY01', N'Y', N'Y', N'Y', N'A'),
       (90000002, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ModuleMExpBarSearch_RFWMDEBS1', N'ModuleMExpContent_RFWMDY01', N'Y', N'Y', N'Y', N'A'),
       (90000003, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'CommandBarExpBarSearch_RFWBCEBS1', N'CommandBarExpContent_RFWBCY01', N'Y', N'Y', N'Y', N'A'),
       (90000004, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'CommandExpBarSearch_RFWCMEBS1', N'CommandExpContent_RFWCMY01', N'Y', N'Y', N'Y', N'A'),
       (90000005, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ViewsExpBarSearch_RFWVWEBS1', N'ViewsExpContent_RFWVWY01', N'Y', N'Y', N'Y', N'A'),
       (90000014, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'SBInterfaceExpBarSearch_RFWSBEBS1', N'SBInterfaceExpContent_RFWSBY01', N'Y', N'Y', N'Y', N'A'),
       (90000023, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'CommandBarElementsExpBarSearch_RFWBEEBS1', N'CommandBarElementsExpContent_RFWBEY01', N'Y', N'Y', N'Y', N'A'),
       (90000024, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ViewReferencesExpBarSearch_RFWRWEBS1', N'ViewReferencesExpContent_RFWRWY01', N'Y', N'Y', N'Y', N'A'),
       (90000025, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ViewColumnsExpBarSearch_RFWSVEBS1', N'ViewColumnsExpContent_RFWSVY01', N'Y', N'Y', N'Y', N'A'),
       (90000204, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ComponentExpBarSearch_RFWCPEBS1', N'ComponentExpContent_RFWCPY01', N'Y', N'Y', N'Y', N'A'),
       (90000205, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ObjectExpBarSearch_RFWOJEBS1', N'ObjectExpContent_RFWOJY01', N'Y', N'Y', N'Y', N'A'),
       (90000206, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'PropCodeValueExpBarSearch_RFWPVEBS1', N'PropCodeValueExpContent_RFWPVY01', N'Y', N'Y', N'Y', N'A'),
       (90000208, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'PropCodeTableExpBarSearch_RFWPBEBS1', N'PropCodeTableExpContent_RFWPBY01', N'Y', N'Y', N'Y', N'A'),
       (90000255, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'OptionTabExpBarSearch_FWOGRES1', N'OptionTabExpContent_FWOGRY01', N'Y', N'Y', N'Y', N'A'),
       (90000256, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'OptionExpBarSearch_FWOPRES1', N'OptionExpContent_FWOPRY01', N'Y', N'Y', N'Y', N'A'),
       (90000257, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'OptionValueExpBarSearch_FWOVRES1', N'OptionValueExpContent_FWOVRY01', N'Y', N'Y', N'Y', N'A'),
       (90000262, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'ClassExpBarSearch_FWCLRES1', N'ClassExpContent_FWCLRY01', N'Y', N'Y', N'Y', N'A'),
       (90000268, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'OptionRefExpBarSearch_FWORRES1', N'OptionRefExpContent_FWORRY01', N'Y', N'Y', N'Y', N'A'),
       (90000317, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'GroupOptionExpBarSearch', N'GroupOptionExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000321, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'EventLogExpBarSearch', N'EventLogExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000328, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'AB_ExplorerBarBase', N'AssemblyExtensionExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000207, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'PropTypeExpBarSearch_RFWPTEBS1', N'PropTypeExpContent_RFWPTY01', N'Y', N'Y', N'Y', N'A'),
       (90000101, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'AssignmentRefExpBarSEARCH_RFWBREBS1', N'AssignmentRefExpContent_RFWBRY01', N'Y', N'Y', N'Y', N'A'),
       (90000314, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'SpooledFileListExpBarSearch', N'SpooledFileListExpContent', N'Y', N'Y', N'Y', N'A'),
       (3, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'EnvironmentSettingsExpBarSearch', N'EnvironmentSettingsExpContent', N'Y', N'Y', N'Y', N'A'),
       (4, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'MExtExpBarSearch', N'MExtExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000357, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'StaticWebContentExpBarSearch', N'StaticWebContentExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000362, N'SEARCH', N'Search', N'Search', N'AB_EVENTSEXPLORER', N'ListingExpBarSearch', N'ListingExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000316, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'AttachmentExpBarSearch', N'AttachmentExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000106, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'RemarkTypeExpBarSearch_RFWRTEBS1', N'RemarkTypeExpContent_RFWRTY01', N'Y', N'Y', N'Y', N'A'),
       (90000105, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'StandardRemarkExpBarSearch_RFWSKEBS1', N'StandardRemarkExpContent_RFWSKY01', N'Y', N'Y', N'Y', N'A'),
       (5, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'StandardRemarkNotesExpBarSearch', N'StandardRemarkNotesExpContent', N'Y', N'Y', N'Y', N'A'),
       (6, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'RemarkNotesExpBarSearch', N'RemarkNotesExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000326, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'QueryExpBarSearch', N'QueryExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000323, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'AB_ExplorerBarBase', N'QueryConditionExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000325, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'QueryGroupExpBarSearch', N'QueryGroupExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000324, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'QueryViewFieldExpBarSearch', N'QueryViewFieldExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000327, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'QueryResultsExpBarSearch', N'QueryResultsExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000368, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'MSG_MessageExpBarSearch', N'MSG_MessageExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000369, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'MSG_MessageRecipientExpBarSearch', N'MSG_MessageRecipientExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000343, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_ApplicantExpBarSearch', N'JA_ApplicantExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000344, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_ApplicantEducationExpBarSearch', N'JA_ApplicantEducationExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000345, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_ApplicantExperienceExpBarSearch', N'JA_ApplicantExperienceExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000346, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_ApplicantReferenceExpBarSearch', N'JA_ApplicantReferenceExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000347, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_JobApplicationExpBarSearch', N'JA_JobApplicationExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000348, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_EEOLogExpBarSearch', N'JA_EEOLogExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000349, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_JobExpBarSearch', N'JA_JobExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000350, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_JobCategoryExpBarSearch', N'JA_JobCategoryExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000351, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_JobPostExpBarSearch', N'JA_JobPostExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000352, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'JA_JobPostLocationExpBarSearch', N'JA_JobPostLocationExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000353, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'WF_WorkflowExpBarSearch', N'WF_WorkflowExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000354, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'WF_WorkflowInstanceExpBarSearch', N'AB_ContentWindowBase', N'Y', N'Y', N'Y', N'A'),
       (90000355, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'CF_CustomFieldsExpBarSearch', N'CF_CustomFieldsExpContent', N'Y', N'Y', N'Y', N'A'),
       (90000356, N'SEARCH', N'Search', N'Search', N'AB_ModuleExplorerBase', N'CF_CustomFieldValuesExpBarSearch', N'CF_CustomFieldValuesExpContent', N'Y', N'Y', N'Y', N'A');

INSERT INTO [dbo].[FWCX] ([FWCXCMID], [FWCXMDNO], [FWCXACFL])
VALUES (N'SEARCH', 90000336, N'A'),
       (N'SEARCH', 90000073, N'A'),
       (N'SEARCH', 90000074, N'A'),
       (N'SEARCH', 2, N'A'),
       (N'SEARCH', 90000339, N'A'),
       (N'SEARCH', 90000338, N'A'),
       (N'SEARCH', 90000367, N'A'),
       (N'SEARCH', 90000083, N'A'),
       (N'SEARCH', 90000000, N'A'),
       (N'SEARCH', 90000001, N'A'),
       (N'SEARCH', 90000002, N'A'),
       (N'SEARCH', 90000003, N'A'),
       (N'SEARCH', 90000004, N'A'),
       (N'SEARCH', 90000005, N'A'),
       (N'SEARCH', 90000014, N'A'),
       (N'SEARCH', 90000023, N'A'),
       (N'SEARCH', 90000024, N'A'),
       (N'SEARCH', 90000025, N'A'),
       (N'SEARCH', 90000204, N'A'),
       (N'SEARCH', 90000205, N'A'),
       (N'SEARCH', 90000206, N'A'),
       (N'SEARCH', 90000208, N'A'),
       (N'SEARCH', 90000255, N'A'),
       (N'SEARCH', 90000256, N'A'),
       (N'SEARCH', 90000257, N'A'),
       (N'SEARCH', 90000262, N'A'),
       (N'SEARCH', 90000268, N'A'),
       (N'SEARCH', 90000317, N'A'),
       (N'SEARCH', 90000321, N'A'),
       (N'SEARCH', 90000328, N'A'),
       (N'SEARCH', 90000207, N'A'),
       (N'SEARCH', 90000101, N'A'),
       (N'SEARCH', 90000314, N'A'),
       (N'SEARCH', 3, N'A'),
       (N'SEARCH', 4, N'A'),
       (N'SEARCH', 90000357, N'A'),
       (N'SEARCH', 90000362, N'A'),
       (N'SEARCH', 90000316, N'A'),
       (N'SEARCH', 90000106, N'A'),
       (N'SEARCH', 90000105, N'A'),
       (N'SEARCH', 5, N'A'),
       (N'SEARCH', 6, N'A'),
       (N'SEARCH', 90000326, N'A'),
       (N'SEARCH', 90000323, N'A'),
       (N'SEARCH', 90000325, N'A'),
       (N'SEARCH', 90000324, N'A'),
       (N'SEARCH', 90000327, N'A'),
       (N'SEARCH', 90000368, N'A'),
       (N'SEARCH', 90000369, N'A'),
       (N'SEARCH', 90000343, N'A'),
       (N'SEARCH', 90000344, N'A'),
       (N'SEARCH', 90000345, N'A'),
       (N'SEARCH', 90000346, N'A'),
       (N'SEARCH', 90000347, N'A'),
       (N'SEARCH', 90000348, N'A'),
       (N'SEARCH', 90000349, N'A'),
       (N'SEARCH', 90000350, N'A'),
       (N'SEARCH', 90000351, N'A'),
       (N'SEARCH', 90000352, N'A'),
       (N'SEARCH', 90000353, N'A'),
       (N'SEARCH', 90000354, N'A'),
       (N'SEARCH', 90000355, N'A'),
       (N'SEARCH', 90000356, N'A');

INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (1, 1, 90000336, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 2, 90000073, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 2, 90000074, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 2, 2, 3, N'Y', N'Y', N'Y', N'Y', 3, N'A'),
       (1, 2, 90000339, 4, N'Y', N'Y', N'Y', N'Y', 4, N'A'),
       (1, 2, 90000338, 5, N'Y', N'Y', N'Y', N'Y', 5, N'A'),
       (1, 2, 90000367, 6, N'Y', N'Y', N'Y', N'Y', 6, N'A'),
       (1, 2, 90000083, 7, N'Y', N'Y', N'Y', N'Y', 7, N'A'),
       (1, 3, 90000000, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 3, 90000001, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 3, 90000002, 3, N'Y', N'Y', N'Y', N'Y', 3, N'A'),
       (1, 3, 90000003, 4, N'Y', N'Y', N'Y', N'Y', 4, N'A'),
       (1, 3, 90000004, 5, N'Y', N'Y', N'Y', N'Y', 5, N'A'),
       (1, 3, 90000005, 6, N'Y', N'Y', N'Y', N'Y', 6, N'A'),
       (1, 3, 90000014, 7, N'Y', N'Y', N'Y', N'Y', 7, N'A'),
       (1, 3, 90000023, 8, N'Y', N'Y', N'Y', N'Y', 8, N'A'),
       (1, 3, 90000024, 9, N'Y', N'Y', N'Y', N'Y', 9, N'A'),
       (1, 3, 90000025, 10, N'Y', N'Y', N'Y', N'Y', 10, N'A'),
       (1, 3, 90000204, 11, N'Y', N'Y', N'Y', N'Y', 11, N'A'),
       (1, 3, 90000205, 12, N'Y', N'Y', N'Y', N'Y', 12, N'A'),
       (1, 3, 90000206, 13, N'Y', N'Y', N'Y', N'Y', 13, N'A'),
       (1, 3, 90000208, 14, N'Y', N'Y', N'Y', N'Y', 14, N'A'),
       (1, 3, 90000255, 15, N'Y', N'Y', N'Y', N'Y', 15, N'A'),
       (1, 3, 90000256, 16, N'Y', N'Y', N'Y', N'Y', 16, N'A'),
       (1, 3, 90000257, 17, N'Y', N'Y', N'Y', N'Y', 17, N'A'),
       (1, 3, 90000262, 18, N'Y', N'Y', N'Y', N'Y', 18, N'A'),
       (1, 3, 90000268, 19, N'Y', N'Y', N'Y', N'Y', 19, N'A'),
       (1, 3, 90000317, 20, N'Y', N'Y', N'Y', N'Y', 20, N'A'),
       (1, 3, 90000321, 21, N'Y', N'Y', N'Y', N'Y', 21, N'A'),
       (1, 3, 90000328, 22, N'Y', N'Y', N'Y', N'Y', 22, N'A'),
       (1, 3, 90000207, 23, N'Y', N'Y', N'Y', N'Y', 23, N'A'),
       (1, 3, 90000101, 24, N'Y', N'Y', N'Y', N'Y', 24, N'A'),
       (1, 3, 90000314, 25, N'Y', N'Y', N'Y', N'Y', 25, N'A'),
       (1, 3, 3, 26, N'Y', N'Y', N'Y', N'Y', 26, N'A'),
       (1, 3, 4, 27, N'Y', N'Y', N'Y', N'Y', 27, N'A'),
       (1, 4, 90000357, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 4, 90000362, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 4, 90000316, 3, N'Y', N'Y', N'Y', N'Y', 3, N'A'),
       (1, 4, 90000106, 4, N'Y', N'Y', N'Y', N'Y', 4, N'A'),
       (1, 4, 90000105, 5, N'Y', N'Y', N'Y', N'Y', 5, N'A'),
       (1, 4, 5, 6, N'Y', N'Y', N'Y', N'Y', 6, N'A'),
       (1, 4, 6, 7, N'Y', N'Y', N'Y', N'Y', 7, N'A'),
       (1, 5, 90000326, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 5, 90000323, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 5, 90000325, 3, N'Y', N'Y', N'Y', N'Y', 3, N'A'),
       (1, 5, 90000324, 4, N'Y', N'Y', N'Y', N'Y', 4, N'A'),
       (1, 5, 90000327, 5, N'Y', N'Y', N'Y', N'Y', 5, N'A'),
       (1, 6, 90000368, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 6, 90000369, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 7, 90000343, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 7, 90000344, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 7, 90000345, 3, N'Y', N'Y', N'Y', N'Y', 3, N'A'),
       (1, 7, 90000346, 4, N'Y', N'Y', N'Y', N'Y', 4, N'A'),
       (1, 7, 90000347, 5, N'Y', N'Y', N'Y', N'Y', 5, N'A'),
       (1, 7, 90000348, 6, N'Y', N'Y', N'Y', N'Y', 6, N'A'),
       (1, 7, 90000349, 7, N'Y', N'Y', N'Y', N'Y', 7, N'A'),
       (1, 7, 90000350, 8, N'Y', N'Y', N'Y', N'Y', 8, N'A'),
       (1, 7, 90000351, 9, N'Y', N'Y', N'Y', N'Y', 9, N'A'),
       (1, 7, 90000352, 10, N'Y', N'Y', N'Y', N'Y', 10, N'A'),
       (1, 8, 90000353, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 8, 90000354, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A'),
       (1, 9, 90000355, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (1, 9, 90000356, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A');

INSERT INTO [dbo].[FWBR] ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO], [FWBRSQNO], [FWBRACFL], [FWBRWPF])
VALUES (N'MODULE', N'SYSTEM', 90000336, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000336, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000073, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000073, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000074, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000074, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 2, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 2, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000339, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000339, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000338, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000338, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000367, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000367, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000083, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000083, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000000, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000000, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000001, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000001, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000002, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000002, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000003, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000003, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000004, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000004, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000005, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000005, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000014, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000014, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000023, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000023, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000024, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000024, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000025, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000025, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000204, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000204, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000205, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000205, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000206, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000206, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000208, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000208, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000255, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000255, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000256, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000256, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000257, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000257, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000262, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000262, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000268, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000268, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000317, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000317, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000321, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000321, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000328, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000328, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000207, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000207, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000101, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000101, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000314, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000314, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 3, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 3, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 4, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 4, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000357, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000357, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000362, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000362, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000316, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000316, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000106, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000106, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000105, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000105, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 5, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 5, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 6, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 6, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000326, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000326, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000323, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000323, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000325, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000325, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000324, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000324, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000327, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000327, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000368, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000368, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000369, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000369, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000343, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000343, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000344, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000344, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000345, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000345, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000346, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000346, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000347, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000347, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000348, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000348, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000349, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000349, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000350, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000350, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000351, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000351, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000352, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000352, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000353, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000353, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000354, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000354, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000355, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000355, 2, 1, N'A', N'Y'),
       (N'MODULE', N'SYSTEM', 90000356, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000356, 2, 1, N'A', N'Y');

-- System 2, the messages program's (WPF.AcceleratorMessages, SystemNumber 2): application 6 with the MSG_Message
-- module, which WPF.AcceleratorMessages' inbox command opens. System 3, the job monitor's (WPF.JobMonitor,
-- SystemNumber 3): application 1 with Jobs and Monitors. Each has the eight STARTUP settings of system 1.
SET IDENTITY_INSERT [dbo].[FWSY] ON;
INSERT INTO [dbo].[FWSY] ([FWSYNO], [FWSYNM], [FWSYDS], [FWSYENUI], [FWSYENWN], [FWSYENW3], [FWSYFLTR], [FWSYPOSN], [FWSYACFL])
VALUES (2, N'MESSAGES', N'Accelerator messages', N'Y', N'Y', N'Y', N'Y', N'Y', N'A'),
       (3, N'JOBMONITOR', N'Job monitor', N'Y', N'Y', N'Y', N'Y', N'Y', N'A');
SET IDENTITY_INSERT [dbo].[FWSY] OFF;

INSERT INTO [dbo].[FWIN] ([FWINSYNO], [FWINUS], [FWINTYPE], [FWINNM], [FWINSQNO], [FWINDS], [FWINSYDP], [FWINUSDP], [FWINACFL], [FWINLCDT], [FWINLCTM])
VALUES (2, N'', N'STARTUP', N'FWBR', 0, N'Command Bars', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWRW', 1, N'Search Views', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWSB', 2, N'Sub Modules', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWFA', 3, N'User Security', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWRA', 4, N'Record Security', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWSA', 5, N'Applications', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWSM', 6, N'Modules', N'Y', N'N', N'A', 20240101, 120000),
       (2, N'', N'STARTUP', N'FWSV', 7, N'View Columns', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWBR', 0, N'Command Bars', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWRW', 1, N'Search Views', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWSB', 2, N'Sub Modules', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWFA', 3, N'User Security', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWRA', 4, N'Record Security', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWSA', 5, N'Applications', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWSM', 6, N'Modules', N'Y', N'N', N'A', 20240101, 120000),
       (3, N'', N'STARTUP', N'FWSV', 7, N'View Columns', N'Y', N'N', N'A', 20240101, 120000);

INSERT INTO [dbo].[FWSA] ([FWSASYNO], [FWSAAPNO], [FWSASQNO], [FWSAENUI], [FWSAENWN], [FWSAENW3], [FWSADPSQ], [FWSAACFL])
VALUES (2, 6, 1, N'Y', N'Y', N'Y', 1, N'A'), (3, 1, 1, N'Y', N'Y', N'Y', 1, N'A');

INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (2, 6, 90000368, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'),
       (3, 1, 1, 1, N'Y', N'Y', N'Y', N'Y', 1, N'A'), (3, 1, 90000336, 2, N'Y', N'Y', N'Y', N'Y', 2, N'A');

-- Command bars. _SelectModuleCommandBarsForAllLocations reads the bars assigned (FWBR, for WPF) to the system,
-- application and module, their elements (FWBE) and commands (FWCM). Bar 1 holds the record commands the explorer
-- content handles, bar 2 the detail's, bar 3 the job commands JobsVM enables, bars 4 and 5 the messages commands
-- (WPF.AcceleratorMessages' inbox and new message, WPF.MSG_Message's reply). FWBE0SLT/1SLT/MSLT,
-- FWBENEW/OPEN/DISP: E enabled, D disabled.
INSERT INTO [dbo].[FWCM] ([FWCMID], [FWCMNM], [FWCMDS], [FWCMACFL])
VALUES (N'NEW', N'New', N'New record', N'A'), (N'OPEN', N'Open', N'Open record', N'A'), (N'COPY', N'Copy', N'Copy record', N'A'),
       (N'DELETE', N'Delete', N'Delete record', N'A'), (N'REFRESH', N'Refresh', N'Refresh', N'A'),
       (N'EXCELEXPORT', N'Export', N'Export to Excel', N'A'), (N'SAVE', N'Save', N'Save record', N'A'), (N'CLOSE', N'Close', N'Close', N'A'),
       (N'STARTJOB', N'Start', N'Start job', N'A'), (N'HOLDJOB', N'Hold', N'Hold job', N'A'), (N'PAUSEJOB', N'Pause', N'Pause job', N'A'),
       (N'RESUMEJOB', N'Resume', N'Resume job', N'A'), (N'CANCELJOB', N'Cancel', N'Cancel job', N'A'), (N'RESETJOB', N'Reset', N'Reset job', N'A'),
       (N'CLEARJOBCOMMAND', N'Clear command', N'Clear job command', N'A'), (N'PERMDELETE', N'Delete', N'Delete permanently', N'A'),
       (N'MESSAGE_INBOX', N'Inbox', N'Message inbox', N'A'), (N'MESSAGE_CREATE', N'New message', N'New message', N'A'),
       (N'MESSAGE_REPLY', N'Reply', N'Reply to message', N'A');

INSERT INTO [dbo].[FWBC] ([FWBCNO], [FWBCTYPE], [FWBCNM], [FWBCDS], [FWBCACFL])
VALUES (1, N'TOOLBAR', N'Records', N'Records', N'A'), (2, N'TOOLBAR', N'Detail', N'Detail', N'A'), (3, N'TOOLBAR', N'Jobs', N'Jobs', N'A'),
       (4, N'TOOLBAR', N'Messages', N'Messages', N'A'), (5, N'TOOLBAR', N'Message', N'Message', N'A');

INSERT INTO [dbo].[FWBE] ([FWBEBCNO], [FWBETYPE], [FWBESQNO], [FWBECMID], [FWBESHIM], [FWBESHTX], [FWBE0SLT], [FWBE1SLT], [FWBEMSLT], [FWBENEW], [FWBEOPEN], [FWBEDISP], [FWBEACFL])
VALUES (1, N'COMMAND', 1, N'NEW', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'E', N'A'),
       (1, N'COMMAND', 2, N'OPEN', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (1, N'COMMAND', 3, N'COPY', N'TRUE', N'TRUE', N'D', N'E', N'D', N'E', N'E', N'E', N'A'),
       (1, N'COMMAND', 4, N'DELETE', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (1, N'COMMAND', 5, N'REFRESH', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'E', N'A'),
       (1, N'COMMAND', 6, N'EXCELEXPORT', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'E', N'A'),
       (2, N'COMMAND', 1, N'SAVE', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'D', N'A'),
       (2, N'COMMAND', 2, N'DELETE', N'TRUE', N'TRUE', N'E', N'E', N'E', N'D', N'E', N'E', N'A'),
       (2, N'COMMAND', 3, N'CLOSE', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 1, N'STARTJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 2, N'HOLDJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 3, N'PAUSEJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 4, N'RESUMEJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 5, N'CANCELJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 6, N'RESETJOB', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 7, N'CLEARJOBCOMMAND', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (3, N'COMMAND', 8, N'PERMDELETE', N'TRUE', N'TRUE', N'D', N'E', N'E', N'E', N'E', N'E', N'A'),
       (4, N'COMMAND', 1, N'MESSAGE_INBOX', N'TRUE', N'TRUE', N'E', N'E', N'E', N'E', N'E', N'E', N'A'),
       (4, N'COMMAND', 2, N'MESSAGE_CREATE', N'TRUE', N'TRUE', N'D', N'E', N'D', N'E', N'E', N'E', N'A'),
       (5, N'COMMAND', 1, N'MESSAGE_REPLY', N'TRUE', N'TRUE', N'E', N'E', N'E', N'D', N'E', N'E', N'A');

INSERT INTO [dbo].[FWBR] ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO], [FWBRSQNO], [FWBRACFL], [FWBRWPF])
VALUES (N'MODULE', N'SYSTEM', 1, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 1, 2, 1, N'A', N'Y'), (N'MODULE', N'SYSTEM', 1, 3, 2, N'A', N'Y'),
       (N'SYSTEM', N'SYSTEM', 2, 4, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 90000368, 5, 2, N'A', N'Y');

-- User ADMIN, password "admin". _AcceleratorAuthentication: with UserGuid and HashType set, FWUSPSE must equal
-- AB_PasswordSecurity.am_HashPassword(UserGuid, password, "A1") = Base64(HMACSHA512(key: UserGuid.ToByteArray(),
-- data: UTF-16LE password)). The user is found by FWUSUSC (upper-case user ID) with FWUSACFL = 'A' and FWUSDLFL = 'A'.
SET IDENTITY_INSERT [dbo].[FWUS] ON;
INSERT INTO [dbo].[FWUS] ([FWUSID], [FWUSUS], [FWUSUSC], [FWUSDS], [FWUSACFL], [FWUSFNM], [FWUSLNM], [FWUSDLFL], [FWUSILC], [FWUSCLG], [FWUSPSE], [UserGuid], [HashType])
VALUES (1, N'ADMIN', N'ADMIN', N'Administrator', N'A', N'System', N'Administrator', N'A', 0, 0,
        N'u4UnmpkRwb5u40xz9WN3xu8S1QsID4Ir62RPFdLGKttnC9VxZ09hkkJFYxJs54JNeNOmpH5knmEzFY06Y0ltew==',
        'A4D0C0DE-0000-4000-8000-000000000001', N'A1');
SET IDENTITY_INSERT [dbo].[FWUS] OFF;

-- Group 90000000 is the administrators group (am_SelectFrameworkAuthorizationData: all access); ADMIN is in it.
INSERT INTO [dbo].[FWUG] ([FWUGID], [FWUGNM], [FWUGDS], [FWUGACFL], [FWUGDLFL]) VALUES (90000000, N'ADMINISTRATORS', N'Administrators', N'A', N'A');

INSERT INTO [dbo].[FWGU] ([FWGUUGID], [FWGUUSID]) VALUES (90000000, 1);

-- Self-registered web users (web/Site Web.config Registration.UserGroupID). Their passwords have no HashType, so
-- AB_PasswordSecurity.am_EncryptNewPassword hashes them with the HashAlgorithm type named by environment setting "Password Hash".
INSERT INTO [dbo].[FWUG] ([FWUGID], [FWUGNM], [FWUGDS], [FWUGACFL], [FWUGTYPE], [FWUGDLFL]) VALUES (90000001, N'REGISTERED', N'Registered web users', N'A', N'SYSTEM', N'A');

-- Each group has the root (level 1, *ALL systems) that UserGroupsDALForSQL.am_Insert writes for a new group;
-- the group's security tree (WPF.UserGroups SecurityTreeListView) hangs each system under it.
INSERT INTO [dbo].[FWFA] ([FWFAID], [FWFAUGID], [FWFALV], [FWFAPID], [FWFAOBTY], [FWFAFWKY], [FWFAINEX], [FWFADLFL]) VALUES (2, 90000000, 1, 0, N'System', N'*ALL', N'Exclude', N'A');
INSERT INTO [dbo].[FWFA] ([FWFAID], [FWFAUGID], [FWFALV], [FWFAPID], [FWFAOBTY], [FWFAFWKY], [FWFAINEX], [FWFADLFL]) VALUES (3, 90000001, 1, 0, N'System', N'*ALL', N'Exclude', N'A');
-- AB_SecurityInitializationComponentForSQL._CheckSystemSecurity: the group may log on to system 1
-- (level 2 = SecurityAccessLevelEnum.System).
INSERT INTO [dbo].[FWFA] ([FWFAID], [FWFAUGID], [FWFALV], [FWFAPID], [FWFAOBTY], [FWFAFWKY], [FWFAINEX], [FWFADLFL]) VALUES (1, 90000001, 2, 3, N'System', N'1', N'Include', N'A');

INSERT INTO [dbo].[FWEN] ([FWENNAME], [FWENVL]) VALUES (N'Password Hash', N'System.Security.Cryptography.SHA512Managed');

-- One job monitor (JobsMaps inner-joins FWJM to FWJC on MonitorID); MonitorID is the identity, so it becomes 1.
INSERT INTO [dbo].[FWJC] ([MonitorName], [MasterMonitorName], [Status], [MaximumJobs], [JobPollingInterval], [ConfigurationPollingInterval], [HeartbeatInterval])
VALUES (N'LOCAL', N'LOCAL', N'Stopped', 1, 60, 300, 60);

-- The Jobs module's default view and its columns.
-- AB_SecurityInitializationComponentForSQL.am_SelectModuleExplorerViews reads the views of the module's
-- explorer bar component (FWMEBCM JobsExpBarSearch) from FWRW, inner-joined to FWMX (type VIEW) and FWVW; a view with
-- no reference extension and FWRWDFVW 'Y' is the default. am_SelectViewColumns reads its shared columns (blank user)
-- from FWSV; FWSVFDNM names the entity property, FWSVVBLE is TRUE/FALSE.
INSERT INTO [dbo].[FWVW] ([FWVWNM], [FWVWDS], [FWVWIVFL], [FWVWISFL], [FWVWICFL], [FWVWACFL]) VALUES (N'JOBS', N'All jobs', N'N', N'N', N'N', N'A');

INSERT INTO [dbo].[FWMX] ([FWMXRFTY], [FWMXRFKS]) VALUES (N'VIEW', N'JOBS');

INSERT INTO [dbo].[FWRW] ([FWRWRFID], [FWRWRFEX], [FWRWVWNM], [FWRWSQNO], [FWRWDFVW], [FWRWAULD], [FWRWMXCT], [FWRWSHCP], [FWRWACFL], [FWRWLWIN], [FWRWLWEB], [FWRWWPF], [FWRWSILV])
VALUES (N'JobsExpBarSearch', N'', N'JOBS', 1, N'Y', N'Y', 25, N'N', N'A', N'Y', N'Y', N'Y', N'Y');

INSERT INTO [dbo].[FWSV] ([FWSVVWNM], [FWSVFDNM], [FWSVUS], [FWSVDPOS], [FWSVVBLE], [FWSVACFL])
VALUES (N'JOBS', N'Name', N'', 1, N'TRUE', N'A'),
       (N'JOBS', N'Description', N'', 2, N'TRUE', N'A'),
       (N'JOBS', N'Status', N'', 3, N'TRUE', N'A'),
       (N'JOBS', N'MonitorName', N'', 4, N'TRUE', N'A');

-- MVC example site: the version row OBMERA.Core.MVC.Base's AB_FrameworkHelper.am_FetchAcceleratorVersions reads
-- (AB_FrameworkDataDALForSQL.am_FetchAcceleratorVersion, FWLC: database and data version, as the assemblies' file
-- version 1.0.0.0), and the workflows am_AddToWorkQueue finds by the Namespace of each [WF_WorkflowInstance]
-- (OBMERA.Core.MVC.AccountRegistration: registration, password and ID recovery; OBMERA.WF.MVC.ClientIntegration:
-- website errors).
INSERT INTO [dbo].[FWLC] ([FWLCVRMJ], [FWLCVRMN], [FWLCVRRV], [FWLCVRBD], [FWLCDTMJ], [FWLCDTMN], [FWLCDTRV], [FWLCDTBD]) VALUES (1, 0, 0, 0, 1, 0, 0, 0);

INSERT INTO [dbo].[WF_Workflow] ([WorkflowId], [WorkflowArea], [Workflow], [Description], [DefaultPriority], [DefaultStatus], [Namespace], [IsDeleted])
VALUES ('3A0C1F10-0001-4000-8000-000000000030', N'Website', N'Registration', N'Self-registration of a web user', 3, N'Info', N'Registration', N'N'),
       ('3A0C1F10-0002-4000-8000-000000000030', N'Website', N'Password Recovery', N'Password recovery of a web user', 3, N'Info', N'ForgotPassword', N'N'),
       ('3A0C1F10-0003-4000-8000-000000000030', N'Website', N'ID Recovery', N'User ID recovery of a web user', 3, N'Info', N'ForgotID', N'N'),
       ('3A0C1F10-0004-4000-8000-000000000030', N'Website', N'Website Error', N'An error of the website', 2, N'Open', N'WebSiteError', N'N');

-- Module 30: a static web page (explorer component AB_StaticWebContent, its FWWC content named by the WebContentID of the
-- FWCX extension), which AB_StaticWebContentController and AB_StaticWebContentModel show. Web only: not enabled for
-- Windows (FWSMENWN 'N'), so the desktop navigator (AB_Navigator) leaves it out; the site lists it by FWSMENW3.
SET IDENTITY_INSERT [dbo].[FWMD] ON;
INSERT INTO [dbo].[FWMD] ([FWMDNO], [FWMDNM], [FWMDDS], [FWMDENUI], [FWMDENWN], [FWMDENW3], [FWMDSHNV], [FWMDENQY], [FWMDACFL])
VALUES (30, N'About Us', N'About Us', N'Y', N'N', N'Y', N'Y', N'N', N'A');
SET IDENTITY_INSERT [dbo].[FWMD] OFF;
INSERT INTO [dbo].[FWMW] ([FWMWMDNO], [FWMWSMIC], [FWMWCMID], [FWMWACFL]) VALUES (30, N'obmera:img/AcceleratorCore/Navigator.png', N'PAGE', N'A');
INSERT INTO [dbo].[FWAS] ([FWASRFID], [FWASRFTYP], [FWASTAG], [FWASNM], [FWASVSN], [FWASNMSPC], [FWASPKTN], [FWASCLTR])
VALUES (30, N'MODULE', N'UI', N'StaticWebContent', N'1.0.0.0', N'StaticWebContent', N'null', N'neutral');
INSERT INTO [dbo].[FWME] ([FWMEMDNO], [FWMECMID], [FWMENM], [FWMEDS], [FWMECM], [FWMEBCM], [FWMECWCM], [FWMEFLTR], [FWMEPOSN], [FWMESRHD], [FWMEACFL])
VALUES (30, N'PAGE', N'About Us', N'About Us', N'AB_StaticWebContent', N'', N'', N'N', N'Y', N'N', N'A');
INSERT INTO [dbo].[FWCX] ([FWCXCMID], [FWCXMDNO], [FWCXCMD], [FWCXACFL]) VALUES (N'PAGE', 30, N'{"WebContentID":"3a0c1f10-0030-4000-8000-000000000030"}', N'A');
INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (1, 4, 30, 30, N'Y', N'N', N'Y', N'Y', 30, N'A');
INSERT INTO [dbo].[FWBR] ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO], [FWBRSQNO], [FWBRACFL], [FWBRWPF])
VALUES (N'MODULE', N'SYSTEM', 30, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 30, 2, 1, N'A', N'Y');
INSERT INTO [dbo].[FWWC] ([WebContentID], [Version], [IsPublished], [PageTitle], [MetaDescription], [HTMLBodyContent])
VALUES ('3A0C1F10-0030-4000-8000-000000000030', 1, N'Y', N'About Us', N'Who we are', N'<p>We build the Accelerator.</p>');

-- Module 31: the contact page, a static web page as module 30 is, whose namespace Contact names the site's ContactController
-- (CMS AB_StaticPageWithFormController on Models/ContactFormModel.cs): /Main?modulenum=31 shows its content and form, and
-- Submit comes back to it.
SET IDENTITY_INSERT [dbo].[FWMD] ON;
INSERT INTO [dbo].[FWMD] ([FWMDNO], [FWMDNM], [FWMDDS], [FWMDENUI], [FWMDENWN], [FWMDENW3], [FWMDSHNV], [FWMDENQY], [FWMDACFL])
VALUES (31, N'Contact Us', N'Contact Us', N'Y', N'N', N'Y', N'Y', N'N', N'A');
SET IDENTITY_INSERT [dbo].[FWMD] OFF;
INSERT INTO [dbo].[FWMW] ([FWMWMDNO], [FWMWSMIC], [FWMWCMID], [FWMWACFL]) VALUES (31, N'obmera:img/AcceleratorCore/Navigator.png', N'PAGE', N'A');
INSERT INTO [dbo].[FWAS] ([FWASRFID], [FWASRFTYP], [FWASTAG], [FWASNM], [FWASVSN], [FWASNMSPC], [FWASPKTN], [FWASCLTR])
VALUES (31, N'MODULE', N'UI', N'Contact', N'1.0.0.0', N'Contact', N'null', N'neutral');
INSERT INTO [dbo].[FWME] ([FWMEMDNO], [FWMECMID], [FWMENM], [FWMEDS], [FWMECM], [FWMEBCM], [FWMECWCM], [FWMEFLTR], [FWMEPOSN], [FWMESRHD], [FWMEACFL])
VALUES (31, N'PAGE', N'Contact Us', N'Contact Us', N'AB_StaticWebContent', N'', N'', N'N', N'Y', N'N', N'A');
INSERT INTO [dbo].[FWCX] ([FWCXCMID], [FWCXMDNO], [FWCXCMD], [FWCXACFL]) VALUES (N'PAGE', 31, N'{"WebContentID":"3a0c1f10-0031-4000-8000-000000000031"}', N'A');
INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (1, 4, 31, 31, N'Y', N'N', N'Y', N'Y', 31, N'A');
INSERT INTO [dbo].[FWBR] ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO], [FWBRSQNO], [FWBRACFL], [FWBRWPF])
VALUES (N'MODULE', N'SYSTEM', 31, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 31, 2, 1, N'A', N'Y');
INSERT INTO [dbo].[FWWC] ([WebContentID], [Version], [IsPublished], [PageTitle], [MetaDescription], [HTMLBodyContent])
VALUES ('3A0C1F10-0031-4000-8000-000000000031', 1, N'Y', N'Contact Us', N'Write to us', N'<p>Write to us with the form below.</p>');

-- Module 40: the employment opportunities page (JA's web side), a static web page as module 30 is, whose namespace
-- names EmploymentOpportunitiesController: am_RenderModuleAction sends it there, and its Index lists the job posts
-- (each linked to /EmploymentOpportunities/Job/<post>). Web only, in application 7 (Job Applications).
SET IDENTITY_INSERT [dbo].[FWMD] ON;
INSERT INTO [dbo].[FWMD] ([FWMDNO], [FWMDNM], [FWMDDS], [FWMDENUI], [FWMDENWN], [FWMDENW3], [FWMDSHNV], [FWMDENQY], [FWMDACFL])
VALUES (40, N'Employment Opportunities', N'Employment Opportunities', N'Y', N'N', N'Y', N'Y', N'N', N'A');
SET IDENTITY_INSERT [dbo].[FWMD] OFF;
INSERT INTO [dbo].[FWMW] ([FWMWMDNO], [FWMWSMIC], [FWMWCMID], [FWMWACFL]) VALUES (40, N'obmera:img/AcceleratorCore/Navigator.png', N'PAGE', N'A');
INSERT INTO [dbo].[FWAS] ([FWASRFID], [FWASRFTYP], [FWASTAG], [FWASNM], [FWASVSN], [FWASNMSPC], [FWASPKTN], [FWASCLTR])
VALUES (40, N'MODULE', N'UI', N'EmploymentOpportunities', N'1.0.0.0', N'EmploymentOpportunities', N'null', N'neutral');
INSERT INTO [dbo].[FWME] ([FWMEMDNO], [FWMECMID], [FWMENM], [FWMEDS], [FWMECM], [FWMEBCM], [FWMECWCM], [FWMEFLTR], [FWMEPOSN], [FWMESRHD], [FWMEACFL])
VALUES (40, N'PAGE', N'Employment Opportunities', N'Employment Opportunities', N'AB_StaticWebContent', N'', N'', N'N', N'Y', N'N', N'A');
INSERT INTO [dbo].[FWCX] ([FWCXCMID], [FWCXMDNO], [FWCXCMD], [FWCXACFL]) VALUES (N'PAGE', 40, N'{"WebContentID":"3a0c1f10-0040-4000-8000-000000000040"}', N'A');
INSERT INTO [dbo].[FWSM] ([FWSMSYNO], [FWSMAPNO], [FWSMMDNO], [FWSMSQNO], [FWSMENUI], [FWSMENWN], [FWSMENW3], [FWSMSHNV], [FWSMDPSQ], [FWSMACFL])
VALUES (1, 7, 40, 40, N'Y', N'N', N'Y', N'Y', 40, N'A');
INSERT INTO [dbo].[FWBR] ([FWBRTYPE], [FWBRTPEX], [FWBRRFNO], [FWBRBCNO], [FWBRSQNO], [FWBRACFL], [FWBRWPF])
VALUES (N'MODULE', N'SYSTEM', 40, 1, 1, N'A', N'Y'), (N'MODULE', N'DETAIL', 40, 2, 1, N'A', N'Y');
INSERT INTO [dbo].[FWWC] ([WebContentID], [Version], [IsPublished], [PageTitle], [MetaDescription], [HTMLBodyContent])
VALUES ('3A0C1F10-0040-4000-8000-000000000040', 1, N'Y', N'Employment Opportunities', N'Our job openings', N'<p>Our open positions.</p>');

-- The default views of the listing (90000362) and attachment (90000316) browses, shown by AB_ListingController and
-- AttachmentController, and a row of each. The listing module's explorer is AB_EVENTSEXPLORER (its FWME row above):
-- OBMERA.Core.MVC.Base's am_RenderModuleAction sends such a module (namespace Listing, no ListingController) to
-- AB_Listing, and Main/Index renders _ListingDisplay.
INSERT INTO [dbo].[FWVW] ([FWVWNM], [FWVWDS], [FWVWIVFL], [FWVWISFL], [FWVWICFL], [FWVWACFL])
VALUES (N'LISTINGS', N'All listings', N'N', N'N', N'N', N'A'), (N'ATTACHMENTS', N'All attachments', N'N', N'N', N'N', N'A');
INSERT INTO [dbo].[FWMX] ([FWMXRFTY], [FWMXRFKS]) VALUES (N'VIEW', N'LISTINGS'), (N'VIEW', N'ATTACHMENTS');
INSERT INTO [dbo].[FWRW] ([FWRWRFID], [FWRWRFEX], [FWRWVWNM], [FWRWSQNO], [FWRWDFVW], [FWRWAULD], [FWRWMXCT], [FWRWSHCP], [FWRWACFL], [FWRWLWIN], [FWRWLWEB], [FWRWWPF], [FWRWSILV])
VALUES (N'ListingExpBarSearch', N'', N'LISTINGS', 1, N'Y', N'Y', 25, N'N', N'A', N'Y', N'Y', N'Y', N'Y'),
       (N'AttachmentExpBarSearch', N'', N'ATTACHMENTS', 1, N'Y', N'Y', 25, N'N', N'A', N'Y', N'Y', N'Y', N'Y');
INSERT INTO [dbo].[FWSV] ([FWSVVWNM], [FWSVFDNM], [FWSVUS], [FWSVDPOS], [FWSVVBLE], [FWSVACFL])
VALUES (N'LISTINGS', N'Title', N'', 1, N'TRUE', N'A'), (N'LISTINGS', N'VenueName', N'', 2, N'TRUE', N'A'),
       (N'ATTACHMENTS', N'AttachmentTitle', N'', 1, N'TRUE', N'A'), (N'ATTACHMENTS', N'Title', N'', 2, N'TRUE', N'A'),
       (N'ATTACHMENTS', N'CreateDate', N'', 3, N'FALSE', N'A'), (N'ATTACHMENTS', N'CreateUser', N'', 4, N'FALSE', N'A'),
       (N'ATTACHMENTS', N'LastChangeDate', N'', 5, N'FALSE', N'A'), (N'ATTACHMENTS', N'LastChangeUser', N'', 6, N'FALSE', N'A');
INSERT INTO [dbo].[FWLI] ([ListingId], [ModuleId], [Title], [StartDate], [VenueName], [IsDeleted])
VALUES ('3A0C1F10-0005-4000-8000-000000000030', 90000362, N'Open day', '2027-01-15', N'Main hall', 0);
INSERT INTO [dbo].[FWAT] ([FWATSYNO], [FWATAPNO], [FWATMDNO], [FWATFLNM], [FWATFLKY], [FWATTTL], [FWATATTY], [FWATATTTL], [FWATATMT], [FWATATSZ])
VALUES (1, 1, 1, N'FWJM', N'JobID=1', N'Jobs - Nightly', N'FILE', N'Run log', N'text/plain', 12);
