/*
 * Reads and writes the card table used to number guest cards. Each call goes to either an Access
 * file through OLE DB or SQL Server, chosen by the setting's IsUseMdb. The static constructor
 * loads settings once and builds both connection strings before any method runs, so later changes
 * take effect only in a new process. Each method opens its own connection, closes it in finally,
 * and logs and then rethrows any error. BTDoorLock calls the lookups to choose card and sub-card
 * numbers before writing a card, and calls CreateRemoteCardRecord after the write succeeds.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using log4net;

namespace PMS.Client.DoorLock.BT
{
    /// <summary>
    /// 卡片记录管理器
    /// </summary>
    public class CardRecordManager
    {
        /// <summary>
        /// Loaded in the static constructor, separately from the copy BTDoorLock loads.
        /// </summary>
        static BTSetting setting;
        /// <summary>
        /// Both strings are built once; which one a call uses depends only on IsUseMdb at that
        /// call.
        /// </summary>
        static string connectionStringSql;
        static string connectionStringMdb;
        static readonly ILog logger;

        /// <summary>
        /// 获取卡片记录
        /// </summary>
        public static CardRecord GetRemoteCardRecord(string registerId)
        {
            // Stays null unless a row matches; if several rows share the registration ID, only the
            // first one read is used.
            CardRecord record = null;

            if (setting.IsUseMdb)
            {
                OleDbConnection con = null;
                try
                {
                    con = new OleDbConnection();
                    con.ConnectionString = connectionStringMdb;
                    con.Open();
                    OleDbCommand cmd = con.CreateCommand();
                    // OLE DB binds parameters by position, not by name, so each ? takes values in
                    // the order they are added and the given name is ignored.
                    cmd.CommandText = "SELECT * FROM btCard where guest_memo=?";
                    cmd.Parameters.AddWithValue("@guest_memo", registerId ?? "");
                    OleDbDataReader reader = cmd.ExecuteReader();

                    // guest_memo holds the registration ID and emp_name the guest name, matching
                    // the columns CreateRemoteCardRecord writes.
                    if (reader.Read())
                    {
                        record = new CardRecord();
                        record.RegisterId = reader["guest_memo"].ToString();
                        record.GuestName = reader["emp_name"].ToString();
                        // int.Parse throws on a null or non-numeric card_no. The catch below then
                        // logs the error and passes it on.
                        record.CardId = int.Parse(reader["card_no"].ToString());
                        record.SubCardId = int.Parse(reader["subcard_no"].ToString());
                    }

                    // Closed here and again in finally; closing an already closed connection does
                    // nothing.
                    con.Close();
                }
                catch (Exception ex)
                {
                    // Every database error is logged and passed on, so the caller never takes a
                    // failure for "not found".
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
            else
            {
                SqlConnection con = null;
                try
                {
                    con = new SqlConnection();
                    con.ConnectionString = connectionStringSql;
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();
                    // SQL Server binds the named @guest_memo, so order does not matter in this
                    // branch.
                    cmd.CommandText = "SELECT * FROM btCard where guest_memo=@guest_memo";
                    cmd.Parameters.AddWithValue("@guest_memo", registerId ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();

                    if (reader.Read())
                    {
                        record = new CardRecord();
                        record.RegisterId = reader["guest_memo"].ToString();
                        record.GuestName = reader["emp_name"].ToString();
                        record.CardId = int.Parse(reader["card_no"].ToString());
                        record.SubCardId = int.Parse(reader["subcard_no"].ToString());
                    }

                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }

            // Null means no matching row. GetCardId and GetSubCardId both treat null as a first
            // card for a new guest.
            return record;
        }

        /// <summary>
        /// 新建卡信息
        /// </summary>
        public static void CreateRemoteCardRecord(CardRecord cardRecord)
        {
            if (setting.IsUseMdb)
            {
                OleDbConnection con = null;
                try
                {
                    con = new OleDbConnection();
                    con.ConnectionString = connectionStringMdb;
                    con.Open();
                    OleDbCommand cmd = con.CreateCommand();
                    // The room lookup, the card insert and the guest-count update all run in one
                    // transaction on this command.
                    cmd.Transaction = con.BeginTransaction();
                    // The room code comes from btRoom by lock number; with no matching room, the
                    // card is stored with an empty room code.
                    cmd.CommandText = string.Format("Select room_code from btRoom where lock_no={0}", cardRecord.LockNo);
                    OleDbDataReader reader = cmd.ExecuteReader();

                    string roomCode = "";
                    if (reader.Read())
                    {
                        roomCode = reader[0].ToString();
                    }
                    // The reader must be closed before the same connection runs the next command.
                    reader.Close();

                    // Card and sub-card numbers are formatted into the text, while the three
                    // strings are passed as positional parameters.
                    const string sql = "INSERT INTO btCard(card_type, card_no, subcard_no, room_code, emp_name, guest_memo) VALUES (7, {0}, {1}, ?, ?, ?)";

                    cmd.CommandText = string.Format(sql, cardRecord.CardId, cardRecord.SubCardId);
                    // Order matters here: room_code, emp_name and guest_memo fill the three ? in
                    // that order.
                    cmd.Parameters.AddWithValue("@room_code", roomCode);
                    // Null guest names and registration IDs are stored as empty strings.
                    cmd.Parameters.AddWithValue("@emp_name", cardRecord.GuestName ?? "");
                    cmd.Parameters.AddWithValue("@guest_memo", cardRecord.RegisterId ?? "");
                    cmd.ExecuteNonQuery();
                    // Cleared so that the update below, which has no placeholders, runs without
                    // the insert's values.
                    cmd.Parameters.Clear();

                    //修改房门的住客人数
                    cmd.CommandText = string.Format("Update btRoom set guest_count={0} where lock_no={1}", cardRecord.SubCardId + 1, cardRecord.LockNo);
                    // guest_count becomes the sub-card number plus 1: issuing sub-card 2 sets it
                    // to 3, whatever it held before.
                    cmd.ExecuteNonQuery();
                    // Committed only after both statements succeed; an exception skips the commit.
                    cmd.Transaction.Commit();

                    con.Close();
                }
                catch (Exception ex)
                {
                    // The insert and the update are one transaction, which closing the connection
                    // uncommitted rolls back; the error goes on to the caller.
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
            else
            {
                SqlConnection con = null;
                try
                {
                    con = new SqlConnection();
                    con.ConnectionString = connectionStringSql;
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();
                    cmd.Transaction = con.BeginTransaction();
                    cmd.CommandText = string.Format("Select room_code from btRoom where lock_no={0}", cardRecord.LockNo);
                    SqlDataReader reader = cmd.ExecuteReader();

                    string roomCode = "";
                    if (reader.Read())
                    {
                        roomCode = reader[0].ToString();
                    }
                    reader.Close();

                    // Same statement as the Access branch, with named parameters in place of ?.
                    const string sql = "INSERT INTO btCard(card_type, card_no, subcard_no, room_code, emp_name, guest_memo) VALUES (7, {0}, {1}, @room_code, @emp_name, @guest_memo)";

                    cmd.CommandText = string.Format(sql, cardRecord.CardId, cardRecord.SubCardId);
                    cmd.Parameters.AddWithValue("@room_code", roomCode);
                    cmd.Parameters.AddWithValue("@emp_name", cardRecord.GuestName ?? "");
                    cmd.Parameters.AddWithValue("@guest_memo", cardRecord.RegisterId ?? "");
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();

                    //修改房门的住客人数
                    cmd.CommandText = string.Format("Update btRoom set guest_count={0} where lock_no={1}", cardRecord.SubCardId + 1, cardRecord.LockNo);
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
        }

        /// <summary>
        /// 精确到门锁
        /// </summary>
        public static int GetRemoteMaxCardId(int lockNo)
        {
            // The result is 0 if the read yields no row, and -1 when MAX returns NULL because the
            // lock has no cards. The caller adds 1, so a lock with no cards gets card 0. A failed
            // query throws.
            int max = 0;

            // Both branches run the same query; only the client classes differ.
            if (setting.IsUseMdb)
            {
                OleDbConnection con = null;
                try
                {
                    con = new OleDbConnection();
                    con.ConnectionString = connectionStringMdb;
                    con.Open();
                    OleDbCommand cmd = con.CreateCommand();
                    // The join on room_code counts only cards whose room belongs to this lock. For
                    // example, card numbers 0, 3 and 4 under lock 501 give 4, so the next new card
                    // is 5.
                    cmd.CommandText = string.Format("SELECT Max(btCard.card_no) FROM btCard, btRoom WHERE btCard.room_code=btRoom.room_code AND btRoom.lock_no={0}", lockNo);
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        if (reader[0] != null && reader[0] != DBNull.Value)
                        {
                            // Parsed from its text form, so any integer column type is accepted.
                            max = int.Parse(reader[0].ToString());
                        }
                        else
                        {
                            max = -1;
                        }
                    }

                    // Closing the connection also releases the open reader.
                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
            else
            {
                SqlConnection con = null;
                try
                {
                    con = new SqlConnection();
                    con.ConnectionString = connectionStringSql;
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();
                    cmd.CommandText = string.Format("SELECT Max(btCard.card_no) FROM btCard, btRoom WHERE btCard.room_code=btRoom.room_code AND btRoom.lock_no={0}", lockNo);
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        if (reader[0] != null && reader[0] != DBNull.Value)
                        {
                            max = int.Parse(reader[0].ToString());
                        }
                        else
                        {
                            max = -1;
                        }
                    }

                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// 获取最大子卡号
        /// </summary>
        public static int GetRemoteMaxSubCardId(string registerId, int lockNo)
        {
            // As with GetRemoteMaxCardId, -1 means no sub cards yet and 0 means the query returned
            // no row.
            int max = 0;

            // Same query in both branches, with ? for Access and @guest_memo for SQL Server.
            if (setting.IsUseMdb)
            {
                OleDbConnection con = null;
                try
                {
                    con = new OleDbConnection();
                    con.ConnectionString = connectionStringMdb;
                    con.Open();
                    OleDbCommand cmd = con.CreateCommand();
                    // Filtered by both lock and registration ID. A registration that already holds
                    // sub-cards 0 and 1 on lock 501 gets 1 here, and GetSubCardId returns 2.
                    cmd.CommandText = string.Format("SELECT Max(btCard.subcard_no) FROM btCard, btRoom WHERE btCard.room_code=btRoom.room_code AND btRoom.lock_no={0} AND btCard.guest_memo=?", lockNo);
                    // The lock number is formatted into the text, so this is the only positional
                    // parameter.
                    cmd.Parameters.AddWithValue("@guest_memo", registerId ?? "");
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        if (reader[0] != null && reader[0] != DBNull.Value)
                        {
                            max = int.Parse(reader[0].ToString());
                        }
                        else
                        {
                            max = -1;
                        }
                    }

                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
            else
            {
                SqlConnection con = null;
                try
                {
                    con = new SqlConnection();
                    con.ConnectionString = connectionStringSql;
                    con.Open();
                    SqlCommand cmd = con.CreateCommand();
                    cmd.CommandText = string.Format("SELECT Max(btCard.subcard_no) FROM btCard, btRoom WHERE btCard.room_code=btRoom.room_code AND btRoom.lock_no={0} AND btCard.guest_memo=@guest_memo", lockNo);
                    cmd.Parameters.AddWithValue("@guest_memo", registerId ?? "");
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        if (reader[0] != null && reader[0] != DBNull.Value)
                        {
                            max = int.Parse(reader[0].ToString());
                        }
                        else
                        {
                            max = -1;
                        }
                    }

                    con.Close();
                }
                catch (Exception ex)
                {
                    logger.Error("", ex);
                    throw;
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }

            return max;
        }

        /// <summary>
        /// Runs once, before the first use of any static member, so every query sees the same
        /// settings and connection strings.
        /// </summary>
        static CardRecordManager()
        {
            // A null result gives default settings, which select SQL Server because the default
            // Access path is empty.
            setting = BTSettingManager.GetInstance().LoadSetting();
            if (setting == null)
            {
                setting = new BTSetting();
            }

            // Built from the server address, catalog name, user and password settings, in that
            // order.
            connectionStringSql = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Pwd={3}", setting.SqlServerIp, setting.SqlServerName, setting.SqlServerUser, setting.SqlServerPass);

            // Opens the Access file at MdbFilePath through the Jet 4.0 provider, with MdbPass as
            // the database password.
            connectionStringMdb = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}", setting.MdbFilePath, setting.MdbPass);

            logger = LogManager.GetLogger(typeof(CardRecordManager));
        }
    }
}
