/*
 * Runs the SQL for two tables: Tab_Item holds test results and Tab_User holds user accounts. Each
 * method builds its statement, binds any values as SQLiteParameter objects, and passes it to the
 * SQLiteHelper instance that each HCOperaDB creates for itself. It then returns that helper's
 * DataSet or ExecuteNonQuery result. Result rows are matched by their timestamp text, and user
 * rows by ID or by one of the two name columns.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace SqlLiteHelper
{
    public class HCOperaDB
    {
        public SQLiteHelper data = new SQLiteHelper();
        public HCOperaDB()
        {

        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <returns></returns>
        public DataSet QueryDataItem()
        {
            // strftime gives Tst_Tm as yyyy-MM-dd HH:mm:ss, the same text SetItemToList writes, so
            // a returned time can be passed back to DeleteItemByTime. Rows come back in ascending
            // ID order.
            string strSQL1 = "Select Tst_VA,Tst_VB,Tst_VC,Tst_Pass,strftime('%Y-%m-%d %H:%M:%S',Tst_Tm) As Tst_Tm From Tab_Item Order By ID Asc";
            return data.ExecuteDataSet(strSQL1);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public int DeleteAllDataItem()
        {
            // No WHERE clause, so every result row is cleared.
            string strSQL1 = "Delete From Tab_Item";
            return data.ExecuteNonQuery(strSQL1);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns></returns>
        public int DeleteItemByTime(string m_sTime)
        {
            SQLiteParameter[] parameters =  {
					        new SQLiteParameter("@Tm", System.Data.DbType.DateTime)
					        };
            parameters[0].Value = m_sTime;
            // Deletes every row whose Tst_Tm equals the given time, so results recorded within the
            // same second are removed together.
            string strSQL1 = "Delete From Tab_Item Where Tst_Tm=@Tm";
            return data.ExecuteNonQuery(strSQL1,parameters);
        }

        /// <summary>
        /// 增加数据
        /// </summary>
        /// <returns></returns>
        public int AddDataItemToDB(string m_fVA, string m_fVB, string m_fVC, byte m_bPass, string m_sTime)
        {
            SQLiteParameter[] parameters =  {
					        new SQLiteParameter("@VA", System.Data.DbType.String),
                            new SQLiteParameter("@VB", System.Data.DbType.String),
                            new SQLiteParameter("@VC", System.Data.DbType.String),
                            new SQLiteParameter("@Pass", System.Data.DbType.String),
                            new SQLiteParameter("@Tm", System.Data.DbType.DateTime)
					    };
            // The readings arrive already formatted as text, and the pass byte is bound under a
            // string-typed parameter.
            parameters[0].Value = m_fVA;
            parameters[1].Value = m_fVB;
            parameters[2].Value = m_fVC;
            parameters[3].Value = m_bPass;
            parameters[4].Value = m_sTime;
            string strSQL1 = "Insert into Tab_Item(Tst_VA,Tst_VB,Tst_VC,Tst_Pass,Tst_Tm) Values(@VA,@VB,@VC,@Pass,@Tm)";
            return data.ExecuteNonQuery(strSQL1,parameters);

        }

        /// <summary>
        /// 查询用户数据
        /// </summary>
        /// <returns></returns>
        public bool CheckUser(string m_sUserID, string m_sUserPwd, ref uint m_uID, ref uint m_uPrivl)
        {
            SQLiteParameter[] parameters =  {
					        new SQLiteParameter("@UserName", System.Data.DbType.String),
                            new SQLiteParameter("@UserPwd", System.Data.DbType.String)
					    };
            parameters[0].Value = m_sUserID;
            parameters[1].Value = m_sUserPwd;
            // Looks the account up by UserH and password, while CheckUserIsExsit matches on UserS
            // instead.
            string strSQL1 = "Select * From Tab_User Where UserH=@UserName And UserPwd=@UserPwd";
            DataSet m_DataSet = data.ExecuteDataSet(strSQL1, parameters);
            
            // A null DataSet, a missing table or an empty result all mean no match and leave m_uID
            // and m_uPrivl unchanged.
            if (m_DataSet == null)
                return false;
            if (m_DataSet.Tables.Count <= 0)
                return false;
            if (m_DataSet.Tables[0].Rows.Count <= 0)
                return false;
            else
            {
                // Only the first matching row is used. uint.Parse throws if ID or User_Priv is
                // empty or not a non-negative integer.
                m_uID = uint.Parse(m_DataSet.Tables[0].Rows[0]["ID"].ToString());
                m_uPrivl = uint.Parse(m_DataSet.Tables[0].Rows[0]["User_Priv"].ToString());
                //登入成功
                return true;
            }
        }

        public DataSet GetAllUserItem()
        {
            string strSQL1 = "Select * From Tab_User Order By ID Asc";
            return data.ExecuteDataSet(strSQL1);
        }

        public bool CheckUserIsExsit(string m_sUserID)
        {
            SQLiteParameter[] parameters =  {
					        new SQLiteParameter("@UserName", System.Data.DbType.String)
					    };
            parameters[0].Value = m_sUserID;
            // Matches on UserS alone, so true means that name is taken, whatever the password.
            string strSQL1 = "Select * From Tab_User Where UserS=@UserName";
            DataSet m_DataSet = data.ExecuteDataSet(strSQL1, parameters);
            if (m_DataSet == null)
                return false;
            if (m_DataSet.Tables.Count <= 0)
                return false;
            if (m_DataSet.Tables[0].Rows.Count <= 0)
                return false;
            else
                return true;
        }

        //增加用户
        public int AddUserItem(string m_sUserIDS, string m_sUserIDH, string m_sUserPwd, uint m_uPrivl)
        {
            SQLiteParameter[] parameters =  {
					    new SQLiteParameter("@UserNameS", System.Data.DbType.String),
                    new SQLiteParameter("@UserNameH", System.Data.DbType.String),
                    new SQLiteParameter("@UserPwd", System.Data.DbType.String),
                    new SQLiteParameter("@Privl", System.Data.DbType.Int32)
					    };
            parameters[0].Value = m_sUserIDS;
            parameters[1].Value = m_sUserIDH;
            parameters[2].Value = m_sUserPwd;
            parameters[3].Value = m_uPrivl;
            string strSQL1 = "Insert Into Tab_User(UserS,UserH,UserPwd,User_Priv) Values(@UserNameS,@UserNameH,@UserPwd,@Privl)";
            return data.ExecuteNonQuery(strSQL1, parameters);
        }

        //修改用户
        public int ModifyUserItem(string m_sUserIDS, string m_sUserIDH, string m_sUserPwd, uint m_uPrivl, string m_uID, bool m_bIsUpPwd)
        {
            SQLiteParameter[] parameters ={
                    new SQLiteParameter("@ID", System.Data.DbType.Int32),
					        new SQLiteParameter("@UserNameS", System.Data.DbType.String),
                    new SQLiteParameter("@UserNameH", System.Data.DbType.String),
                    new SQLiteParameter("@UserPwd", System.Data.DbType.String),
                    new SQLiteParameter("@Privl", System.Data.DbType.Int32)
					    };
            // The ID arrives as a string and is bound to an Int32 parameter.
            parameters[0].Value = m_uID;
            parameters[1].Value = m_sUserIDS;
            parameters[2].Value = m_sUserIDH;
            parameters[3].Value = m_sUserPwd;
            parameters[4].Value = m_uPrivl;
            string strSQL1 = "";
            // When m_bIsUpPwd is false, the statement leaves UserPwd unchanged; @UserPwd is still
            // bound but not referenced.
            if(!m_bIsUpPwd)
                strSQL1 = "Update Tab_User Set UserS=@UserNameS,UserH=@UserNameH,User_Priv=@Privl Where ID=@ID";
            else
                strSQL1 = "Update Tab_User Set UserS=@UserNameS,UserH=@UserNameH,UserPwd=@UserPwd,User_Priv=@Privl Where ID=@ID";
            return data.ExecuteNonQuery(strSQL1, parameters);
        }

        public int DeletemUserItem(string m_sIDX)
        {
            SQLiteParameter[] parameters =  {
					        new SQLiteParameter("@ID", System.Data.DbType.Int32)
					    };
            // Removes the account with this ID, again passed as a string into an Int32 parameter.
            parameters[0].Value = m_sIDX;
            string strSQL1 = "Delete From Tab_User Where ID=@ID";
            return data.ExecuteNonQuery(strSQL1, parameters);
        }

    }
}
