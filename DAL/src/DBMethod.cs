/*
 * Creates a SQLite database for monitoring and field-debugging data, then reads and writes it
 * through static helpers. CreateDBAndTable runs CreateDBFile, which picks a folder and file name
 * from the SystemConfig ini section or from defaults, creates an empty file and publishes its
 * connection string in G_DBConnStr and CommonUnit.PublicAPI.DBURL. It then runs CreateTable, which
 * adds the monitoring, configuration and export tables, each data table indexed on FrameNo.
 * InsertRec runs statement text in a transaction over G_DBConnStr, while QueryRec, QueryRecDT and
 * QueryRecInt open their own connection from PublicAPI.DBURL, so all of them depend on creation
 * having run first. QueryRectest queries a file path the caller gives, and dbConn, dbOpen, dbClose
 * and QueryRecConn work through one static connection that dbConn must create before the others
 * are used.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;
using CommonUnit;
using LogUnit = CommonUnit.LogUnit;

namespace DAL
{
    /// <summary>
    /// DBMethod has only static members, so its fields act as process-wide state: whichever call
    /// last ran CreateDBFile, InsertRec or dbConn decides which file and connection the later calls
    /// in this class use. The methods also report failure in different ways: some throw an
    /// Exception carrying only the message, others log and return null, an empty string or an empty
    /// table.
    /// </summary>
    public class DBMethod
    {
        /// <summary>
        /// Holds only the file name, never the folder: either a 17-character timestamp name or a
        /// configured name plus ".db". CreateTable takes a non-empty value here as its sign that
        /// CreateDBFile has run, and no method in this class clears it again once set.
        /// </summary>
        public static String G_DBName;//数据库名称
        /// <summary>
        /// CreateDBFile sets this to the same string as PublicAPI.DBURL. CreateTable and InsertRec
        /// connect through this field, while QueryRec, QueryRecDT, QueryRecInt and dbConn connect
        /// through PublicAPI.DBURL, so assigning only one of the two points the table and insert
        /// methods and the query methods at different sources.
        /// </summary>
        public static String G_DBConnStr;//数据库连接字符串
        /// <summary>
        /// Holds a SQLiteConnection despite the name. It stays null until dbConn runs with a
        /// non-empty PublicAPI.DBURL, and it is the only connection here kept between calls;
        /// CreateTable, InsertRec and the Query methods each create and dispose their own
        /// connection.
        /// </summary>
        private static SQLiteConnection ConnStr;
        #region 创建数据库和表
        /// <summary>
        /// 创建数据文件
        /// </summary>
        /// <param name="url"></param>
        private static Boolean CreateDBFile(String url) // 程序目录
        {
            // CreateDBFile is private and its only caller in this class is CreateDBAndTable, which
            // catches whatever escapes from here and turns it into a false result plus a log
            // entry. A failure while reading the ini file lands in the same outer catch as a
            // failure in creating the folder or the file.
            try
            {
                // The default folder is DBFolder under the directory passed in, joined with a
                // backslash. A configured dbfolder entry replaces it entirely.
                String DBfilepath = url + "\\DBFolder";//创建人数据库路径
                // The url parameter is not read again after this point.
                url = "";
                // The string "0" is the default returned when the ini entry is missing, and it is
                // treated as meaning no configured folder. A folder literally named "0" cannot be
                // configured.
                String cfg_DBfilepath = PubMethodUnit.ReadIniData("SystemConfig", "dbfolder", "0");
                // The comparison is an exact ordinal match, so any other value, including one with
                // surrounding spaces, is used unchanged as the folder path. A relative value is
                // resolved by the System.IO calls below against the process's current directory,
                // not against url.
                if (cfg_DBfilepath != "0")
                {
                    // The configured folder replaces the default instead of being combined with
                    // it: url "C:\App" with dbfolder "D:\Data" gives "D:\Data", while the same url
                    // with no dbfolder entry gives "C:\App\DBFolder".
                    DBfilepath = cfg_DBfilepath;
                }
                //判断路径是否存在
                try
                {
                    // Directory.CreateDirectory does nothing when the folder already exists, so
                    // this Exists check only avoids a redundant call and does not change the
                    // outcome.
                    if (!System.IO.Directory.Exists(DBfilepath))
                    {
                        // CreateDirectory also creates every missing parent folder, so a
                        // configured folder two levels below an existing one is created in this
                        // single call.
                        System.IO.Directory.CreateDirectory(DBfilepath);
                    }
                }
                catch (Exception ex)
                {
                    // The directory error is rethrown as a bare Exception with only the message.
                    // The outer catch wraps it again in the same way.
                    throw new Exception(ex.Message);
                }

                //建立数据库名
                String cfg_DBname = PubMethodUnit.ReadIniData("SystemConfig", "dbname", "0");
                // Here too "0" means the dbname entry is absent, and the file is then named by the
                // current local time.
                if (cfg_DBname == "0")
                {
                    // The pattern gives 14 digits plus ".db", for example a name of the form
                    // yyyyMMddHHmmss.db, 17 characters. Two creations within the same second get
                    // the same name and therefore the same file.
                    G_DBName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".db";
                }
                else
                {
                    // The configured name always gets ".db" appended: a value "site1" gives
                    // "site1.db", and a value already ending in ".db" gives a name ending in
                    // ".db.db". With a fixed configured name every run targets the same file,
                    // unlike the timestamp default, which changes each second.
                    G_DBName = cfg_DBname + ".db";
                }

                // G_DBPath is local despite its name. Only G_DBName and the connection string are
                // kept in static fields.
                String G_DBPath = DBfilepath + "\\" + G_DBName;
                // The builder is given only DataSource, so the connection string it produces
                // carries no password, pooling or journal settings, and every connection built
                // from it opens the file with the provider's defaults.
                SQLiteConnectionStringBuilder sconn = new SQLiteConnectionStringBuilder();
                // 创建数据库文件为所选择的目录
                sconn.DataSource = G_DBPath;
                // G_DBConnStr and PublicAPI.DBURL are published before the file exists. If
                // CreateFile throws, both already point at the new path.
                G_DBConnStr = sconn.ToString();
                // PublicAPI.DBURL is the string that QueryRec, QueryRecDT, QueryRecInt and dbConn
                // open, so setting it here is what makes those methods usable.
                CommonUnit.PublicAPI.DBURL = G_DBConnStr;

                // CreateFile leaves an empty file at the path, so any earlier file of the same
                // name no longer keeps its data. The tables are added afterwards by CreateTable.
                SQLiteConnection.CreateFile(G_DBPath);

                // CreateDBFile only ever returns true. Every failure leaves by exception instead.
                return true;
            }
            catch (Exception ex)
            {
                // Only the message survives this wrap: the thrown exception's own type, its inner
                // exception and its stack trace are dropped, so an IOException or
                // UnauthorizedAccessException from the folder or file step reaches
                // CreateDBAndTable as a plain Exception whose text is the only clue to the cause.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 创建数据库表及索引
        /// </summary>
        public static Boolean CreateTable()
        {
            // Every path reassigns isCreate or throws before the return, so this initial true is
            // never what decides the result; the success path sets true again after the last
            // statement.
            Boolean isCreate = true;
            // CreateTable requires G_DBName, which only CreateDBFile sets, so CreateDBFile must
            // run first. Without it, no connection is attempted and false is returned.
            if (!string.IsNullOrEmpty(G_DBName))
            {
                // This outer try catches a failure while constructing the connection from
                // G_DBConnStr, for example an unusable connection string, as well as the exception
                // rethrown by the inner catch.
                try
                {
                    // CreateTable connects through G_DBConnStr rather than PublicAPI.DBURL;
                    // straight after CreateDBFile both hold the same string.
                    using (SQLiteConnection conn = new SQLiteConnection(G_DBConnStr))
                    {
                        try
                        {
                            // None of the statements below use IF NOT EXISTS, so calling
                            // CreateTable a second time on the same file fails at the first CREATE
                            // TABLE because Temp_RefrigerantSystem_Table already exists, and that
                            // error is thrown to the caller. A repeat only succeeds after
                            // CreateDBFile has emptied the file again.
                            conn.Open();
                            // One command object serves every statement by replacing CommandText
                            // before each ExecuteNonQuery. Each text holds a single statement, so
                            // the tables and indexes are created strictly in the order written,
                            // and a failure stops all later statements.
                            SQLiteCommand cmd = conn.CreateCommand();
                            #region 前台监控
                            #region 建温度临时表
                            //室外
                            cmd.CommandText = @"CREATE TABLE Temp_RefrigerantSystem_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , T2Ave   VARCHAR(10)
                                                , T2BAve   VARCHAR(10)
                                                , T2AAve   VARCHAR(10)
                                                , TSH   VARCHAR(10)
                                                , RM   VARCHAR(10)
                                                , Defrosting   VARCHAR(10)
                                                , RO   VARCHAR(10)
                                                , Preheat1   VARCHAR(10)
                                                , Preheat2   VARCHAR(10)
                                                , SODUFP   VARCHAR(10)
                                                , EOP   VARCHAR(10)
                                                , RefDub   VARCHAR(10)
                                                , HeaDub   VARCHAR(10)
                                                , SHDI   VARCHAR(10)
                                                , ResOP   VARCHAR(10)
                                                , OTR   VARCHAR(10)
                                                , OW   VARCHAR(10)
                                                , SCNODU   VARCHAR(10)
                                                , TPHSN   VARCHAR(10)
                                                , MEE   VARCHAR(10)
                                                , HPS1   VARCHAR(10)
                                                , LPS1   VARCHAR(10)
                                                , HPS2   VARCHAR(10)
                                                , LPS2   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , SCT   VARCHAR(10)
                                                , IDU_OCs   VARCHAR(10)
                                                , ODUCs   VARCHAR(10)
                                                , SCS   VARCHAR(10)
                                                , SCM   VARCHAR(10)
                                                , TM   VARCHAR(10)
                                                , PM   VARCHAR(10)
                                                , PIC   VARCHAR(10)
                                                , MSS   VARCHAR(10)
                                                , CFFC   VARCHAR(10)
                                                , HEC   VARCHAR(10)
                                                , VCP   VARCHAR(10)
                                                , MSSTF   VARCHAR(10)
                                                , MSF   VARCHAR(10)
                                                , Tes   VARCHAR(10)
                                                , Tcs   VARCHAR(10)
                                                , PS1   VARCHAR(10)
                                                , PS2   VARCHAR(10)
                                                , PS3   VARCHAR(10)
                                                , ODUTs   VARCHAR(10)
                                                , IDUCs   VARCHAR(10)
                                                , ATC   VARCHAR(10)
                                                , OTS   VARCHAR(10)
                                                , NCs   VARCHAR(10)
                                                , SCTC   VARCHAR(10)
                                                )";
                            // Each table gets an index on FrameNo right after it is created.
                            // Queries by frame number rely on it, and the index names must stay
                            // unique across the whole file.
                            cmd.ExecuteNonQuery();
                            // Temp_RefrigerantSystem_Table and RefrigerantSystem_Table declare the
                            // same columns in the same order, as do the ODU, IDU and MS pairs
                            // below. Editing one column list without the other leaves that pair
                            // mismatched.
                            cmd.CommandText = @"CREATE INDEX temp_system_FrameNo_idx ON Temp_RefrigerantSystem_Table(FrameNo)";
                            // Creating the index while the table is empty costs almost nothing.
                            // From then on SQLite updates it on every insert, which adds a small
                            // cost to each row written in return for fast lookups and sorting by
                            // FrameNo.
                            cmd.ExecuteNonQuery();

                            // Every monitoring and insert table begins with ID, FrameNo,
                            // mDateTime, RefSys_Address and Address, then DataHave. ID is INTEGER
                            // PRIMARY KEY AUTOINCREMENT, so it is the table's rowid and SQLite
                            // never reuses a value freed by a deleted row. FrameNo and the two
                            // address columns are declared INT and so take integer affinity.
                            cmd.CommandText = @"CREATE TABLE Temp_ODU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , OET   VARCHAR(10)
                                                , CT   VARCHAR(10)
                                                , Ele1   VARCHAR(10)
                                                , Ele2   VARCHAR(10)
                                                , Ele3   VARCHAR(10)
                                                , Ele4   VARCHAR(10)
                                                , Ele5   VARCHAR(10)
                                                , T71   VARCHAR(10)
                                                , T72   VARCHAR(10)
                                                , T73   VARCHAR(10)
                                                , T74   VARCHAR(10)
                                                , T75   VARCHAR(10)
                                                , CFT   VARCHAR(10)
                                                , TC   VARCHAR(10)
                                                , TE   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , LP   VARCHAR(10)
                                                , MHP   VARCHAR(10)
                                                , RER   VARCHAR(10)
                                                , SPS   VARCHAR(10)
                                                , MutSta   VARCHAR(10)
                                                , MSPRO   VARCHAR(10)
                                                , CPDT   VARCHAR(10)
                                                , NMS   VARCHAR(10)
                                                , CODQ   VARCHAR(10)
                                                , UPSta   VARCHAR(10)
                                                , CF1   VARCHAR(10)
                                                , CF2   VARCHAR(10)
                                                , EXV1   VARCHAR(10)
                                                , EXV2   VARCHAR(10)
                                                , WSG1   VARCHAR(10)
                                                , WSG2   VARCHAR(10)
                                                , SV1   VARCHAR(10)
                                                , SV2   VARCHAR(10)
                                                , SV3   VARCHAR(10)
                                                , SV4   VARCHAR(10)
                                                , SV5   VARCHAR(10)
                                                , SV6   VARCHAR(10)
                                                , SV7   VARCHAR(10)
                                                , SV8   VARCHAR(10)
                                                , ST1Sta   VARCHAR(10)
                                                , ST2Sta   VARCHAR(10)
                                                , ST3Sta   VARCHAR(10)
                                                , SVC   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , CRANK2   VARCHAR(10)
                                                , T5   VARCHAR(10)
                                                , T6   VARCHAR(10)
                                                , T7   VARCHAR(10)
                                                , HRHE   VARCHAR(10)
                                                , ODUHave   VARCHAR(10)
                                                , ONOFF   VARCHAR(10)
                                                , Fsta   VARCHAR(10)
                                                , FP   VARCHAR(10)
                                                , SV3a   VARCHAR(10)
                                                , SV3b   VARCHAR(10)
                                                , SV3c   VARCHAR(10)
                                                , SV3d   VARCHAR(10)
                                                , SV3e   VARCHAR(10)
                                                , SVability   VARCHAR(10)
                                                )";
                            // The VARCHAR(10) columns take text affinity, and SQLite does not
                            // enforce the length, so a 12-character value is stored whole. A
                            // number written into them is stored as text, so ordering is textual:
                            // ORDER BY on such a column puts "100" before "25".
                            cmd.ExecuteNonQuery();
                            // Queries that filter or sort Temp_ODU_Table by FrameNo can use this
                            // index; a query filtering on any other column, such as Address, scans
                            // the whole table, because FrameNo is the only indexed column apart
                            // from the rowid.
                            cmd.CommandText = @"CREATE INDEX temp_ODU_FrameNo_idx ON Temp_ODU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            //室内
                            cmd.CommandText = @"CREATE TABLE Temp_IDU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , RunModel   VARCHAR(10)
                                                , RunModelForP   VARCHAR(10)
                                                , ONOFF   VARCHAR(10)
                                                , AUTO   VARCHAR(10)
                                                , WSM   VARCHAR(10)
                                                , WSP   VARCHAR(10)
                                                , T2   VARCHAR(10)
                                                , T2A   VARCHAR(10)
                                                , T2B   VARCHAR(10)
                                                , T1   VARCHAR(10)
                                                , RCL   VARCHAR(10)
                                                , XYEL   VARCHAR(10)
                                                , ACONL   VARCHAR(10)
                                                , ACOFFL   VARCHAR(10)
                                                , RTL   VARCHAR(10)
                                                , HTL   VARCHAR(10)
                                                , REFL   VARCHAR(10)
                                                , HEAL   VARCHAR(10)
                                                , WSL   VARCHAR(10)
                                                , SWIL   VARCHAR(10)
                                                , ECOP   VARCHAR(10)
                                                , EAH   VARCHAR(10)
                                                , UDS   VARCHAR(10)
                                                , LRS   VARCHAR(10)
                                                , WPP   VARCHAR(10)
                                                , CS   VARCHAR(10)
                                                , VIP   VARCHAR(10)
                                                , MOP   VARCHAR(10)
                                                , WYF   VARCHAR(10)
                                                , DV   VARCHAR(10)
                                                , TMs   VARCHAR(10)
                                                , AE   VARCHAR(10)
                                                , MC   VARCHAR(10)
                                                , ATSF   VARCHAR(10)
                                                , WGL   VARCHAR(10)
                                                , DSPRT   VARCHAR(10)
                                                , DSPHT   VARCHAR(10)
                                                , REQCAP   VARCHAR(10)
                                                , RLTLL   VARCHAR(10)
                                                , HLTUL   VARCHAR(10)
                                                , SHDI   VARCHAR(10)
                                                , GAFI   VARCHAR(10)
                                                , MAXA   VARCHAR(10)
                                                , MSF   VARCHAR(10)
                                                , HF   VARCHAR(10)
                                                , ODUFI   VARCHAR(10)
                                                , ODUG   VARCHAR(10)
                                                , WCG   VARCHAR(10)
                                                , IDUTypes   VARCHAR(10)
                                                , EXV   VARCHAR(10)
                                                , FP   VARCHAR(10)
                                                , IDHPs   VARCHAR(10)
                                                )";
                            // mDateTime is declared TIMESTAMP, a type name that SQLite maps to
                            // numeric affinity, so what is stored depends on the value written:
                            // text that reads as a number is converted to a number, while other
                            // text, such as a formatted date, stays text.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX temp_IDU_FrameNo_idx ON Temp_IDU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            //MS表
                            cmd.CommandText = @"CREATE TABLE Temp_MS_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , MHP1   VARCHAR(10)
                                                , MHP2   VARCHAR(10)
                                                , MLP2   VARCHAR(10)
                                                , MTM1   VARCHAR(10)
                                                , MTM2   VARCHAR(10)
                                                , MTM3   VARCHAR(10)
                                                , MEXV   VARCHAR(10)
                                                , MSVP   VARCHAR(10)
                                                , MSVMC   VARCHAR(10)
                                                , MSVME   VARCHAR(10)
                                                , DSCO   VARCHAR(10)
                                                , TMP   VARCHAR(10)
                                                , Tps1   VARCHAR(10)
                                                , Tps2   VARCHAR(10)
                                                , Tps3   VARCHAR(10)
                                                )";
                            // As with the other monitoring tables, an INSERT into Temp_MS_Table
                            // that names no columns must give a value for all 21 columns in
                            // declared order, ID included; passing NULL for ID lets SQLite assign
                            // the next rowid.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX temp_MS_FrameNo_idx ON Temp_MS_Table(FrameNo)";
                            cmd.ExecuteNonQuery();
                            #endregion

                            #region 建插入表
                            //室外
                            cmd.CommandText = @"CREATE TABLE RefrigerantSystem_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , T2Ave   VARCHAR(10)
                                                , T2BAve   VARCHAR(10)
                                                , T2AAve   VARCHAR(10)
                                                , TSH   VARCHAR(10)
                                                , RM   VARCHAR(10)
                                                , Defrosting   VARCHAR(10)
                                                , RO   VARCHAR(10)
                                                , Preheat1   VARCHAR(10)
                                                , Preheat2   VARCHAR(10)
                                                , SODUFP   VARCHAR(10)
                                                , EOP   VARCHAR(10)
                                                , RefDub   VARCHAR(10)
                                                , HeaDub   VARCHAR(10)
                                                , SHDI   VARCHAR(10)
                                                , ResOP   VARCHAR(10)
                                                , OTR   VARCHAR(10)
                                                , OW   VARCHAR(10)
                                                , SCNODU   VARCHAR(10)
                                                , TPHSN   VARCHAR(10)
                                                , MEE   VARCHAR(10)
                                                , HPS1   VARCHAR(10)
                                                , LPS1   VARCHAR(10)
                                                , HPS2   VARCHAR(10)
                                                , LPS2   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , SCT   VARCHAR(10)
                                                , IDU_OCs   VARCHAR(10)
                                                , ODUCs   VARCHAR(10)
                                                , SCS   VARCHAR(10)
                                                , SCM   VARCHAR(10)
                                                , TM   VARCHAR(10)
                                                , PM   VARCHAR(10)
                                                , PIC   VARCHAR(10)
                                                , MSS   VARCHAR(10)
                                                , CFFC   VARCHAR(10)
                                                , HEC   VARCHAR(10)
                                                , VCP   VARCHAR(10)
                                                , MSSTF   VARCHAR(10)
                                                , MSF   VARCHAR(10)
                                                , Tes   VARCHAR(10)
                                                , Tcs   VARCHAR(10)
                                                , PS1   VARCHAR(10)
                                                , PS2   VARCHAR(10)
                                                , PS3   VARCHAR(10)
                                                , ODUTs   VARCHAR(10)
                                                , IDUCs   VARCHAR(10)
                                                , ATC   VARCHAR(10)
                                                , OTS   VARCHAR(10)
                                                , NCs   VARCHAR(10)
                                                , SCTC   VARCHAR(10)
                                                )";
                            // The insert tables repeat the temporary tables' definitions under
                            // names without the Temp_ prefix. Their index names likewise drop the
                            // temp_ prefix, so they do not clash with the indexes already created
                            // above.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX system_FrameNo_idx ON RefrigerantSystem_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = @"CREATE TABLE ODU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , OET   VARCHAR(10)
                                                , CT   VARCHAR(10)
                                                , Ele1   VARCHAR(10)
                                                , Ele2   VARCHAR(10)
                                                , Ele3   VARCHAR(10)
                                                , Ele4   VARCHAR(10)
                                                , Ele5   VARCHAR(10)
                                                , T71   VARCHAR(10)
                                                , T72   VARCHAR(10)
                                                , T73   VARCHAR(10)
                                                , T74   VARCHAR(10)
                                                , T75   VARCHAR(10)
                                                , CFT   VARCHAR(10)
                                                , TC   VARCHAR(10)
                                                , TE   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , LP   VARCHAR(10)
                                                , MHP   VARCHAR(10)
                                                , RER   VARCHAR(10)
                                                , SPS   VARCHAR(10)
                                                , MutSta   VARCHAR(10)
                                                , MSPRO   VARCHAR(10)
                                                , CPDT   VARCHAR(10)
                                                , NMS   VARCHAR(10)
                                                , CODQ   VARCHAR(10)
                                                , UPSta   VARCHAR(10)
                                                , CF1   VARCHAR(10)
                                                , CF2   VARCHAR(10)
                                                , EXV1   VARCHAR(10)
                                                , EXV2   VARCHAR(10)
                                                , WSG1   VARCHAR(10)
                                                , WSG2   VARCHAR(10)
                                                , SV1   VARCHAR(10)
                                                , SV2   VARCHAR(10)
                                                , SV3   VARCHAR(10)
                                                , SV4   VARCHAR(10)
                                                , SV5   VARCHAR(10)
                                                , SV6   VARCHAR(10)
                                                , SV7   VARCHAR(10)
                                                , SV8   VARCHAR(10)
                                                , ST1Sta   VARCHAR(10)
                                                , ST2Sta   VARCHAR(10)
                                                , ST3Sta   VARCHAR(10)
                                                , SVC   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , CRANK2   VARCHAR(10)
                                                , T5   VARCHAR(10)
                                                , T6   VARCHAR(10)
                                                , T7   VARCHAR(10)
                                                , HRHE   VARCHAR(10)
                                                , ODUHave   VARCHAR(10)
                                                , ONOFF   VARCHAR(10)
                                                , Fsta   VARCHAR(10)
                                                , FP   VARCHAR(10)
                                                , SV3a   VARCHAR(10)
                                                , SV3b   VARCHAR(10)
                                                , SV3c   VARCHAR(10)
                                                , SV3d   VARCHAR(10)
                                                , SV3e   VARCHAR(10)
                                                , SVability   VARCHAR(10)
                                                )";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX ODU_FrameNo_idx ON ODU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            //室内
                            cmd.CommandText = @"CREATE TABLE IDU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave   VARCHAR(10)
                                                , RunModel   VARCHAR(10)
                                                , RunModelForP   VARCHAR(10)
                                                , ONOFF   VARCHAR(10)
                                                , AUTO   VARCHAR(10)
                                                , WSM   VARCHAR(10)
                                                , WSP   VARCHAR(10)
                                                , T2   VARCHAR(10)
                                                , T2A   VARCHAR(10)
                                                , T2B   VARCHAR(10)
                                                , T1   VARCHAR(10)
                                                , RCL   VARCHAR(10)
                                                , XYEL   VARCHAR(10)
                                                , ACONL   VARCHAR(10)
                                                , ACOFFL   VARCHAR(10)
                                                , RTL   VARCHAR(10)
                                                , HTL   VARCHAR(10)
                                                , REFL   VARCHAR(10)
                                                , HEAL   VARCHAR(10)
                                                , WSL   VARCHAR(10)
                                                , SWIL   VARCHAR(10)
                                                , ECOP   VARCHAR(10)
                                                , EAH   VARCHAR(10)
                                                , UDS   VARCHAR(10)
                                                , LRS   VARCHAR(10)
                                                , WPP   VARCHAR(10)
                                                , CS   VARCHAR(10)
                                                , VIP   VARCHAR(10)
                                                , MOP   VARCHAR(10)
                                                , WYF   VARCHAR(10)
                                                , DV   VARCHAR(10)
                                                , TMs   VARCHAR(10)
                                                , AE   VARCHAR(10)
                                                , MC   VARCHAR(10)
                                                , ATSF   VARCHAR(10)
                                                , WGL   VARCHAR(10)
                                                , DSPRT   VARCHAR(10)
                                                , DSPHT   VARCHAR(10)
                                                , REQCAP   VARCHAR(10)
                                                , RLTLL   VARCHAR(10)
                                                , HLTUL   VARCHAR(10)
                                                , SHDI   VARCHAR(10)
                                                , GAFI   VARCHAR(10)
                                                , MAXA   VARCHAR(10)
                                                , MSF   VARCHAR(10)
                                                , HF   VARCHAR(10)
                                                , ODUFI   VARCHAR(10)
                                                , ODUG   VARCHAR(10)
                                                , WCG   VARCHAR(10)
                                                , IDUTypes   VARCHAR(10)
                                                , EXV   VARCHAR(10)
                                                , FP   VARCHAR(10)
                                                , IDHPs   VARCHAR(10)
                                                )";
                            // IDU_Table shares column names such as FP, MSF and SHDI with other
                            // tables, besides the common FrameNo and Address columns. A query that
                            // joins it with another table has to qualify those names with the
                            // table name, or SQLite rejects the column as ambiguous.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX IDU_FrameNo_idx ON IDU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            //MS表
                            cmd.CommandText = @"CREATE TABLE MS_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , DataHave  VARCHAR(10)
                                                , MHP1   VARCHAR(10)
                                                , MHP2   VARCHAR(10)
                                                , MLP2   VARCHAR(10)
                                                , MTM1   VARCHAR(10)
                                                , MTM2   VARCHAR(10)
                                                , MTM3   VARCHAR(10)
                                                , MEXV   VARCHAR(10)
                                                , MSVP   VARCHAR(10)
                                                , MSVMC   VARCHAR(10)
                                                , MSVME   VARCHAR(10)
                                                , DSCO   VARCHAR(10)
                                                , TMP   VARCHAR(10)
                                                , Tps1   VARCHAR(10)
                                                , Tps2   VARCHAR(10)
                                                , Tps3   VARCHAR(10)
                                                )";
                            // MS_Table's DataHave line differs from Temp_MS_Table's only in
                            // whitespace, which SQLite ignores, so the two definitions describe
                            // the same columns.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX MS_FrameNo_idx ON MS_Table(FrameNo)";
                            // The ConfigTree_Table statement that follows has no FrameNo or
                            // mDateTime column and gets no index, so any lookup on it scans the
                            // whole table. Its columns mix INT with VARCHAR(10) and VARCHAR(30).
                            cmd.ExecuteNonQuery();

                            //参数配置
                            cmd.CommandText = @"create table ConfigTree_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , system_model	VARCHAR(10)
                                                , system_id	INT
                                                , Address	INT
                                                , Cmodel	VARCHAR(30)
                                                , MHP	VARCHAR(10)
                                                , Smodel	VARCHAR(30)
                                                , total_HP	VARCHAR(10)
                                                , total_Ton	INT
                                                , unit_type	VARCHAR(30)
                                                , ODU_nums	INT
                                                , IDU_nums	INT
                                                , MS_have	VARCHAR(10)
                                                , run_model	VARCHAR(30)
                                                , Defrosting	VARCHAR(10)
                                                , Roil	VARCHAR(10)
                                                , Preheat1	VARCHAR(10)
                                                , Preheat2	VARCHAR(10)
                                                )";

                            // All statements run on one command with no transaction. If a later
                            // statement fails, the tables created before it remain in the file.
                            cmd.ExecuteNonQuery();
                            #endregion
                            #endregion
                            #region 现场调试
                            #region 建工具导出数据表
                            // The export tables differ in columns and column order from the
                            // monitoring tables, so inserts into them must name the export columns
                            // explicitly.
                            cmd.CommandText = @"CREATE TABLE ExportRHSODU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT
                                                , Type   VARCHAR(10)
                                                , TotalTon   VARCHAR(10)
                                                , ODUDemand   VARCHAR(10)
                                                , Onoff   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , NightSilent   VARCHAR(10)
                                                , Modechangesignal   VARCHAR(10)
                                                , PI   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , LP   VARCHAR(10)
                                                , INQty   VARCHAR(10)
                                                , INV1RPS   VARCHAR(10)
                                                , INV2RPS   VARCHAR(10)
                                                , INV3RPS   VARCHAR(10)
                                                , FF   VARCHAR(10)
                                                , Current1   VARCHAR(10)
                                                , Current2   VARCHAR(10)
                                                , Current3   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , CRANK2   VARCHAR(10)
                                                , HEXCap   VARCHAR(10)
                                                , HEXStep   VARCHAR(10)
                                                , Fan1   VARCHAR(10)
                                                , Fan2   VARCHAR(10)  
                                                , Tc   VARCHAR(10) 
                                                , Te   VARCHAR(10)
                                                , T71   VARCHAR(10)  
                                                , T72   VARCHAR(10) 
                                                , T73   VARCHAR(10) 
                                                , Tf   VARCHAR(10)  
                                                , T3A   VARCHAR(10) 
                                                , T3C   VARCHAR(10)   
                                                , T5   VARCHAR(10)  
                                                , T6   VARCHAR(10) 
                                                , T7   VARCHAR(10)
                                                , EXVAB   VARCHAR(10)  
                                                , EXVC   VARCHAR(10)
                                                , SV3a   VARCHAR(10)  
                                                , SV3b   VARCHAR(10) 
                                                , SV3c   VARCHAR(10)    
                                                , SV3d   VARCHAR(10)  
                                                , SV3e   VARCHAR(10) 
                                                , SV4   VARCHAR(10)
                                                , SV5   VARCHAR(10)  
                                                , SV6   VARCHAR(10) 
                                                , SV7   VARCHAR(10)  
                                                , SV8   VARCHAR(10) 
                                                , ST1   VARCHAR(10)                                  
                                                )";
                            // Like the monitoring tables, each export table begins with ID,
                            // FrameNo, mDateTime, RefSys_Address and Address, but none of the
                            // export tables has a DataHave column.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX RHSODU_FrameNo_idx ON ExportRHSODU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = @"CREATE TABLE ExportMS_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT                                              
                                                , HP1   VARCHAR(10)
                                                , HP2   VARCHAR(10)
                                                , LP2   VARCHAR(10)
                                                , Tm1   VARCHAR(10)
                                                , Tm2   VARCHAR(10)
                                                , Tm3   VARCHAR(10)
                                                , EXV   VARCHAR(10)
                                                , SVP   VARCHAR(10)
                                                , SVMC   VARCHAR(10)
                                                , SVME   VARCHAR(10)
                                                , INV1_DSH   VARCHAR(10)
                                                , ACSH   VARCHAR(10)
                                                , SSH   VARCHAR(10)
                                                , Tps1   VARCHAR(10)
                                                , Tps2   VARCHAR(10)
                                                , Tps3   VARCHAR(10)
                                                , DSH   VARCHAR(10)
                                                , MDC_SH   VARCHAR(10)
                                                , Tc   VARCHAR(10)
                                                , Te   VARCHAR(10)                                              
                                                )";
                            // ExportMS_Table names its columns HP1, Tm1 and EXV where MS_Table
                            // uses MHP1, MTM1 and MEXV, so data copied between the two has to be
                            // mapped column by column.
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX MSODU_FrameNo_idx ON ExportMS_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            // ExportRBODU_Table puts TotalTon before Type, while
                            // ExportRHSODU_Table and ExportXDLODU_Table put Type first, so an
                            // insert that relied on column position alone would swap those two
                            // values between these tables.
                            cmd.CommandText = @"CREATE TABLE ExportRBODU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT    
                                                , TotalTon   VARCHAR(10)                                           
                                                , Type   VARCHAR(10)
                                                , ODUDemand   VARCHAR(10)
                                                , Onoff   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , NightSilent   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , LP   VARCHAR(10)
                                                , INQty   VARCHAR(10)
                                                , INV1RPS   VARCHAR(10)
                                                , INV2RPS   VARCHAR(10)
                                                , Current1   VARCHAR(10)
                                                , Current2   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , CRANK2   VARCHAR(10)
                                                , Fan1   VARCHAR(10)
                                                , Fan2   VARCHAR(10)
                                                , Tc   VARCHAR(10)
                                                , Te   VARCHAR(10)
                                                ,T71   VARCHAR(10)  
                                                ,T72   VARCHAR(10)
                                                ,Tf   VARCHAR(10)
                                                ,T3   VARCHAR(10)  
                                                ,T5   VARCHAR(10) 
                                                ,T6   VARCHAR(10) 
                                                ,T7   VARCHAR(10)
                                                ,EXVAB   VARCHAR(10)  
                                                ,EXVC   VARCHAR(10) 
                                                ,SV4   VARCHAR(10) 
                                                ,SV7   VARCHAR(10) 
                                                ,ST1   VARCHAR(10)                                                 
                                                )";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX RBODU_FrameNo_idx ON ExportRBODU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();
                            // ExportXDLODU_Table has only INV1RPS, Current1 and CRANK1, where
                            // ExportRHSODU_Table has INV1RPS to INV3RPS, Current1 to Current3, and
                            // CRANK1 and CRANK2, so code that fills both cannot share one column
                            // list.
                            cmd.CommandText = @"CREATE TABLE ExportXDLODU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT                                              
                                                , Type   VARCHAR(10)
                                                , TotalTon   VARCHAR(10)
                                                , ODUDemand   VARCHAR(10)
                                                , Onoff   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , T4   VARCHAR(10)
                                                , HP   VARCHAR(10)
                                                , INQty   VARCHAR(10)
                                                , INV1RPS   VARCHAR(10)
                                                , Current1   VARCHAR(10)
                                                , CRANK1   VARCHAR(10)
                                                , Fan1   VARCHAR(10)
                                                , Fan2   VARCHAR(10)
                                                , Tc   VARCHAR(10)
                                                , Te   VARCHAR(10)
                                                , T5   VARCHAR(10)
                                                , Tf   VARCHAR(10)
                                                , T3   VARCHAR(10)
                                                , EXV1   VARCHAR(10)
                                                , SV4   VARCHAR(10)
                                                , SV5   VARCHAR(10)
                                                , SV6   VARCHAR(10)
                                                , ST1   VARCHAR(10)                                               
                                                )";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX XDLODU_FrameNo_idx ON ExportXDLODU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();

                            // The column [Coefficient of effusion] contains spaces and is quoted
                            // with square brackets. Any SQL that reads or writes it must quote it
                            // the same way, with brackets or double quotes, or the parser takes
                            // the words as separate tokens.
                            cmd.CommandText = @"CREATE TABLE ExportIDU_Table(ID INTEGER PRIMARY KEY AUTOINCREMENT
                                                , FrameNo   INT
                                                , mDateTime   TIMESTAMP
                                                , RefSys_Address   INT
                                                , Address   INT                                              
                                                , Type   VARCHAR(10)
                                                , KBTU   VARCHAR(10)
                                                , ErrorCode   VARCHAR(10)
                                                , Mode   VARCHAR(10)
                                                , Demand   VARCHAR(10)
                                                , Setpoint   VARCHAR(10)
                                                , RoomTemp   VARCHAR(10)
                                                , Fan   VARCHAR(10)
                                                , EXV   VARCHAR(10)
                                                , T2A   VARCHAR(10)
                                                , T2B   VARCHAR(10)
                                                , Tc   VARCHAR(10)
                                                , DSH   VARCHAR(10)
                                                , SC   VARCHAR(10)
                                                , SH   VARCHAR(10)
                                                , [Coefficient of effusion]  VARCHAR(10)                                              
                                                )";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = @"CREATE INDEX ExportIDU_FrameNo_idx ON ExportIDU_Table(FrameNo)";
                            cmd.ExecuteNonQuery();
                            #endregion
                            #endregion
                            // Reached only after every CREATE TABLE and CREATE INDEX above has
                            // succeeded, the ExportIDU index being the last of them.
                            isCreate = true;
                        }
                        catch (Exception ex)
                        {
                            // The false assignment in the catch is never returned, because the
                            // exception is rethrown. CreateTable returns false only when G_DBName
                            // is empty, and every other failure throws with the message only.
                            isCreate = false; 
                            throw new Exception(ex.Message);
                        }
                        finally
                        {
                            // The finally and the using both close the connection. A second close
                            // has no effect.
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catch also receives the exception rethrown by the inner catch, so a
                    // failed CREATE statement is wrapped twice, each time keeping only Message.
                    // The text the caller finally sees is the SQLite error text unchanged, and its
                    // InnerException is null.
                    isCreate = false; 
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                // CreateDBAndTable never reaches this branch, because CreateDBFile gives G_DBName
                // a non-empty value ending in ".db" before CreateTable runs. It applies only when
                // CreateTable is called on its own beforehand, and no log entry is written in that
                // case.
                isCreate = false; 
            }
            return isCreate; 
        }
        #endregion
        #region 创建数据库文件和数据表 CreateDBAndTable
        /// <summary>
        /// CreateDBAndTable
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Boolean CreateDBAndTable(String url)
        {
            // The order matters: CreateTable reads G_DBName and G_DBConnStr, which only
            // CreateDBFile sets, and an exception from CreateDBFile skips CreateTable entirely, so
            // no tables are attempted on a file that was never created.
            try
            {
                //创建数据库文件
                CreateDBFile(url);
                
                //创建数据表
                CreateTable();
                // The boolean results of both calls are discarded. On this path CreateDBFile can
                // only return true, and CreateTable can only return true because G_DBName is
                // already set, so true here means both calls completed without an exception.
                return true; 
            }
            catch (Exception ex)
            {
                // CreateDBAndTable never throws. The caller sees only true or false, and the cause
                // of a failure is recorded only in the log.
                LogUnit.Logs.LogInfo("创建数据库异常", ex);
                // A false result undoes nothing. Calling CreateDBAndTable again runs CreateDBFile
                // again: with a configured dbname it recreates the same file empty, removing
                // tables left by the failed attempt, while with the timestamp default a call in a
                // later second creates a new file and leaves the earlier partial one on disk.
                return false;
            }
        }
        #endregion

        #region 
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="StrSqlInsert"></param>
        /// <returns></returns>
        public static Boolean InsertRec(String StrSqlInsert)
        {
            // isInsert has no initial value; the compiler accepts this because every path either
            // assigns it or throws before the return.
            Boolean isInsert;
            // Null or empty text returns false at once, without opening a connection or touching
            // G_DBConnStr. Text made only of spaces passes this check and is sent to SQLite.
            if (!string.IsNullOrEmpty(StrSqlInsert))
            {
                // The builder and the round trip below run before the try, so if G_DBConnStr holds
                // text the builder cannot parse, the builder's exception leaves InsertRec
                // directly, without the message-only wrapping applied to later failures.
                SQLiteConnectionStringBuilder sconn = new SQLiteConnectionStringBuilder();
                // InsertRec builds its connection from G_DBConnStr, the full path set in
                // CreateDBFile. It also overwrites the static G_DBConnStr, which CreateTable
                // reads, so calling CreateTable after InsertRec connects through this rebuilt
                // string.
                sconn.ConnectionString = G_DBConnStr;
                G_DBConnStr = sconn.ToString();
                SQLiteTransaction tran = null;
                try
                {
                    // Each call opens and closes its own connection and commits its own
                    // transaction. Writing 100 rows with 100 calls costs 100 opens and 100
                    // commits, while passing the 100 INSERT statements joined in one string costs
                    // one of each, with the all-or-nothing rule noted below.
                    using (SQLiteConnection conn = new SQLiteConnection(G_DBConnStr))
                    {
                        try
                        {

                            // Opened without a password, as CreateTable and the queries open the file.
                            conn.Open();
                            // The whole statement text runs inside one transaction. If the text
                            // holds several statements and any one of them fails, Commit is never
                            // reached and none are kept when the connection closes.
                            tran = conn.BeginTransaction();
                            SQLiteCommand cmd = conn.CreateCommand();
                            cmd.Transaction = tran;
                            cmd.CommandText = StrSqlInsert;
                            // The affected-row count returned by ExecuteNonQuery is ignored, so an
                            // UPDATE or DELETE that matches no rows, or an INSERT ... SELECT that
                            // selects none, still commits and makes InsertRec return true.
                            cmd.ExecuteNonQuery();
                            tran.Commit();
                            isInsert = true;
                        }
                        catch (Exception ex)
                        {
                            // The false assignment in the catch is never returned, because the
                            // exception is rethrown. InsertRec returns false only for empty
                            // statement text, and every database failure surfaces as an Exception
                            // carrying only the message.
                            isInsert = false;
                            throw new Exception(ex.Message);
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Like CreateTable, this outer catch receives the inner rethrow and wraps it
                    // again, so the caller gets an Exception whose Message is the SQLite error
                    // text and whose InnerException is null.
                    isInsert = false;
                    throw new Exception(ex.Message);
                }
            }
            else
            {
                isInsert = false; 
            }
            // InsertRec gives a true result only after Commit succeeds.
            return isInsert;   
        }
        #endregion

        #region 
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="StrSqlQuery"></param>
        /// <returns></returns>
        public static DataTable QueryRec(String StrSqlQuery)
        {
            DataTable dt = new DataTable();
            // All three Query* methods that open their own connection depend on PublicAPI.DBURL,
            // which only CreateDBFile sets. Before the database is created, QueryRec returns an
            // empty table without touching any file.
            if (!string.IsNullOrEmpty(StrSqlQuery) && !string.IsNullOrEmpty(PublicAPI.DBURL))
            {
                try
                {
                    // Each call opens its own connection and closes it in the finally below, so no
                    // connection stays open between QueryRec calls and each call pays the cost of
                    // opening the file.
                    using (SQLiteConnection conn = new SQLiteConnection(PublicAPI.DBURL))
                    {
                        try
                        {
                            conn.Open();
                            SQLiteCommand cmd = conn.CreateCommand();
                            cmd.CommandText = StrSqlQuery;
                            // No transaction is used, so the statement runs in SQLite's autocommit
                            // mode: a data-changing statement passed to QueryRec takes effect at
                            // once and cannot be rolled back by the caller.
                            SQLiteDataAdapter msda = new SQLiteDataAdapter();
                            msda.SelectCommand = cmd;
                            // Fill adds one DataColumn per result column and one DataRow per
                            // result row. A statement that returns no result set still runs but
                            // leaves the table with no columns or rows, which looks the same to
                            // the caller as the result for empty input.
                            msda.Fill(dt);
                        }
                        catch (Exception ex)
                        {
                            // QueryRec has three possible results: an empty table for empty input,
                            // a filled table on success, and null when opening or querying fails.
                            // Callers must check for null before reading rows.
                            dt = null;
                            LogUnit.Logs.LogInfo("查询错误：", ex);
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The outer catch covers failures while constructing the connection. It also
                    // yields null and logs, so QueryRec itself never throws.
                    dt = null;
                    LogUnit.Logs.LogInfo("查询错误：", ex);
                }
            }
            return dt;
        }

        /// <summary>
        /// QueryRecDT returns the first column of the first row as a string and ignores any further
        /// rows and columns. Unlike QueryRec, it reports every failure as an empty string instead
        /// of null, so callers cannot tell a failure from a stored empty value.
        /// </summary>
        public static String QueryRecDT(String StrSqlQuery)
        {
            // QueryRecDT starts with an empty string and returns it unchanged on every failure
            // path, including an empty query or PublicAPI.DBURL not yet set.
            String sValue = "";
            if (!string.IsNullOrEmpty(StrSqlQuery) && !string.IsNullOrEmpty(PublicAPI.DBURL))
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(PublicAPI.DBURL))
                    {
                        try
                        {
                            conn.Open();
                            SQLiteCommand cmd = conn.CreateCommand();
                            cmd.CommandText = StrSqlQuery;
                            SQLiteDataReader reader = cmd.ExecuteReader();
                            // The result of Read is not checked. When there are no rows, GetString
                            // throws, the exception is logged, and the method returns an empty
                            // string. A non-text or NULL value in the first column ends the same
                            // way, so an empty result can mean no row, a wrong type or an error.
                            reader.Read();
                            sValue = reader.GetString(0);
                        }
                        catch (Exception ex)
                        {
                            // The failure is logged and not rethrown, and the outer catch does the
                            // same, so a failed query never escapes QueryRecDT to the caller,
                            // unlike QueryRecInt.
                            LogUnit.Logs.LogInfo("查询错误：", ex);
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("查询错误：", ex);
                }
            }
            return sValue;
        }

        /// <summary>
        /// Of the three Query methods that connect through PublicAPI.DBURL, only QueryRecInt lets
        /// query failures reach the caller as exceptions; QueryRec and QueryRecDT log and return
        /// null or an empty string. Callers of QueryRecInt therefore need their own catch.
        /// </summary>
        public static int QueryRecInt(String StrSqlQuery)
        {
            int iValue = 0;
            if (!string.IsNullOrEmpty(StrSqlQuery) && !string.IsNullOrEmpty(PublicAPI.DBURL))
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(PublicAPI.DBURL))
                    {
                        try
                        {
                            // A failure while opening the file, for example when it is locked or
                            // unreadable, goes through the same rethrow in both catches as a
                            // failure in the query itself.
                            conn.Open();
                            SQLiteCommand cmd = conn.CreateCommand();
                            // SELECT COUNT(*) returns one row even on an empty table, so its
                            // scalar is 0, not null. SELECT MAX(ID) on an empty table instead
                            // returns SQL NULL, which ExecuteScalar gives as DBNull, and the unbox
                            // below then throws.
                            cmd.CommandText = StrSqlQuery;
                            // ExecuteScalar returns SQLite integers as long, so the value must be
                            // unboxed as long before it is narrowed to int. A direct (int) unbox
                            // would throw. A query with no rows gives null, and the unbox throws,
                            // so a COUNT-style query is the safe use. The narrowing is unchecked
                            // by default and keeps the low 32 bits: 4294967297 becomes 1.
                            iValue = (int)(long)cmd.ExecuteScalar();
                        }
                        catch (Exception ex)
                        {
                            // The inner catch rethrows, and the outer catch logs once and rethrows
                            // again. Callers receive an Exception holding only the message, with
                            // the original type and stack dropped. They never receive the 0
                            // default on failure.
                            throw new Exception(ex.Message); 
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("11112", ex);
                    throw new Exception(ex.Message); 
                }
                
            }
            else
            {
                

            }
            // QueryRecInt returns 0 only when the query text or PublicAPI.DBURL is empty. A real
            // count of zero looks the same to the caller.
            return iValue; 
        }
        #endregion
        #region 
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="StrSqlQuery"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable QueryRectest(String StrSqlQuery, String path)
        {
            DataTable dt = new DataTable();
            SQLiteConnectionStringBuilder sconn = new SQLiteConnectionStringBuilder();
            // QueryRectest reads whichever SQLite file the caller names and touches none of the
            // static fields, so it works before CreateDBFile has run and can read a file other
            // than the current database.
            sconn.DataSource = path;
            // The raw path is wrapped into a connection string before the emptiness check. The
            // check below therefore tests the built string, not the path the caller passed.
            path = sconn.ToString();
            // Every call to QueryRectest writes the full connection string and query text to the
            // log.
            LogUnit.Logs.LogInfo(path + "====================================" + StrSqlQuery);
            if (!string.IsNullOrEmpty(StrSqlQuery)&& !string.IsNullOrEmpty(path))
            {
                try
                {
                    using (SQLiteConnection conn = new SQLiteConnection(path))
                    {
                        try
                        {
                            // Open sits inside the inner try, so a file that cannot be opened
                            // gives a null result and a log entry rather than an exception.
                            conn.Open();
                            SQLiteCommand cmd = conn.CreateCommand();
                            cmd.CommandText = StrSqlQuery;
                            SQLiteDataAdapter msda = new SQLiteDataAdapter();
                            msda.SelectCommand = cmd;
                            msda.Fill(dt);
                        }
                        catch (Exception ex)
                        {
                            // An error inside the using block returns null and logs. An error
                            // outside it is logged and rethrown as a bare Exception with only the
                            // message. QueryRectest can therefore either return null or throw
                            // depending on where the failure happens.
                            dt = null;
                            LogUnit.Logs.LogInfo("查询错误：", ex);
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogUnit.Logs.LogInfo("11112", ex);
                    throw new Exception(ex.Message);
                }
            }
            else
            {


            }
            // When the query is empty, QueryRectest returns an empty table rather than null.
            return dt;
        }
        #endregion

        #region pause record
        /// <summary>
        /// dbConn, dbOpen, dbClose and QueryRecConn share one static connection, so the calls need
        /// no per-call open and close. They are not synchronised, so concurrent callers share the
        /// same connection state.
        /// </summary>
        public static void dbConn()
        {
            // When PublicAPI.DBURL is empty, dbConn leaves ConnStr as it was, which is null before
            // the first successful call. dbOpen and dbClose then dereference it and throw.
            if (!string.IsNullOrEmpty(PublicAPI.DBURL))
            {
                // dbConn replaces ConnStr without closing the connection it held before. Callers
                // should call dbClose before calling dbConn again.
                ConnStr = new SQLiteConnection(PublicAPI.DBURL);
            }
        }
        /// <summary>
        /// dbOpen has no catch, so whatever Open throws, for example when the file cannot be
        /// opened, reaches the caller unchanged.
        /// </summary>
        public static void dbOpen()
        {
            // dbOpen requires dbConn to have set ConnStr first. It only opens when the state is
            // not Open, so calling it twice in a row does nothing the second time.
            if (ConnStr.State != ConnectionState.Open)
                ConnStr.Open();
        }

        /// <summary>
        /// dbClose neither disposes ConnStr nor clears it, so dbOpen can reopen the same connection
        /// object later without another dbConn call.
        /// </summary>
        public static Boolean dbClose()
        {
            // A connection in any state other than Closed is closed here, including one that was
            // opening or broken.
            if (ConnStr.State != ConnectionState.Closed)
            {
                // Only this branch returns true, so a caller can tell whether dbClose actually
                // closed the shared connection or found it already closed.
                ConnStr.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 使用已建立的连接查询
        /// </summary>
        public static DataTable QueryRecConn(String StrSqlQuery)
        {
            DataTable dt = new DataTable();
            // Each condition in QueryRecConn produces a different result. When dbConn never ran,
            // or ran while PublicAPI.DBURL was empty, ConnStr is null and this returns an empty
            // table without querying. Any failure while querying returns null instead.
            if (ConnStr != null)
            {
                try
                {
                    // The command is bound to the connection object that ConnStr holds at this
                    // moment; a later dbConn that replaces ConnStr does not affect a query already
                    // running through this command.
                    SQLiteCommand cmd = ConnStr.CreateCommand();
                    SQLiteDataAdapter msda = new SQLiteDataAdapter();
                    // Unlike QueryRec, the text is not checked for null or empty here; whatever
                    // the adapter raises for it is caught below and turns into a null result with
                    // a log entry.
                    cmd.CommandText = StrSqlQuery;
                    msda.SelectCommand = cmd;
                    // The adapter's Fill opens a closed connection itself and closes it again
                    // afterwards. If dbOpen was called first, the connection stays open across
                    // calls, which is the point of this shared-connection path.
                    msda.Fill(dt);
                }
                catch (Exception ex)
                {
                    dt = null;
                    LogUnit.Logs.LogInfo("查询错误：", ex);
                }
            }
            return dt;
        }
        #endregion 
    }
}
