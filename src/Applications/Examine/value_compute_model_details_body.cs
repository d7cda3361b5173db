/*
 * Reads and writes rows of app_examine_value_compute_model_details, each holding a segment start
 * value, a segment end value, an expressions string and the id of the model it belongs to. The
 * readers fill a new DataSet straight from a select. The writers first load the affected rows into
 * a DataSet through an adapter; for inserts they load none. An OleDbCommandBuilder then derives
 * the INSERT, UPDATE or DELETE from that select, the rows are changed in memory, and Update writes
 * them back. Each method gets its connection from helper.GetConnection and builds its own DataSet,
 * so calls share no state in this class.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.OleDb;
using System.Data;

namespace Applications.Examine
{
    public class value_compute_model_details_body
    {
        public value_compute_model_details_body()
        {
        }

        /// <summary>
        /// Returns every detail row, ordered by id, as the first table of a new DataSet. Fill opens
        /// the connection if it is closed and puts it back in its previous state afterwards.
        /// </summary>
        public static DataSet get_all_value_compute_model_detail_bodys()
        {
            DataSet ds = new DataSet();

            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "order by id";
            OleDbDataAdapter da = new OleDbDataAdapter(SqlString, helper.GetConnection());

            da.Fill(ds);

            return ds;
        }

        /// <summary>
        /// The integer id is written straight into the where clause. An id that matches nothing
        /// gives an empty table, not null.
        /// </summary>
        public static DataSet get_value_compute_model_detail_body_by_id(Int32 id)
        {
            DataSet ds = new DataSet();

            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "id = " + id;

            OleDbCommand _cmd = new OleDbCommand(SqlString, helper.GetConnection());

            OleDbDataAdapter da = new OleDbDataAdapter(_cmd);

            da.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Returns all segment rows of one model in whatever order the database yields them, since
        /// there is no order by. A model with no details gives an empty table.
        /// </summary>
        public static DataSet get_value_compute_model_detail_body_by_value_compute_model_id(Int32 value_compute_model_id)
        {
            DataSet ds = new DataSet();

            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "value_compute_model_id = " + value_compute_model_id;

            OleDbCommand _cmd = new OleDbCommand(SqlString, helper.GetConnection());

            OleDbDataAdapter da = new OleDbDataAdapter(_cmd);

            da.Fill(ds);

            return ds;
        }

        public static void insert_value_compute_model_detail_body(
            Int32 value_compute_model_id,
            Double segment_start_value,
            Double segment_end_value,
            String expressions)
        {
            DataSet ds = new DataSet();

            // The where 1 = 2 condition matches no row, so Fill loads an empty table whose columns
            // still match the select. The command builder needs that select to derive the INSERT.
            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "1 = 2";
            OleDbDataAdapter da = new OleDbDataAdapter(SqlString, helper.GetConnection());
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            cb.QuotePrefix = "[";			// 在  MS Access 中使用"[","]"括住2个以上的英文字符SQL指令
            cb.QuoteSuffix = "]";
            // FillSchema runs before Fill so the table carries the database's column metadata,
            // including keys, before the new row is added.
            da.FillSchema(ds, SchemaType.Mapped);
            da.Fill(ds);

            DataTable dt_details = ds.Tables[0];
            // Only the four data columns are set and id is not assigned here. The row is written
            // when Update sends the INSERT built from the select above.
            DataRow detail_row = dt_details.NewRow();

            detail_row["value_compute_model_id"] = value_compute_model_id;
            detail_row["segment_start_value"] = segment_start_value;
            detail_row["segment_end_value"] = segment_end_value;
            detail_row["expressions"] = expressions;
            dt_details.Rows.Add(detail_row);

            da.Update(ds);
        }

        public static void update_value_compute_model_detail_body(
            Int32 original_id,
            Double segment_start_value,
            Double segment_end_value,
            String expressions)
        {
            DataSet ds = new DataSet();

            // The id column must stay in this select: OleDbCommandBuilder can only build UPDATE
            // and DELETE commands when the select returns a primary key or unique column.
            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "id = " + original_id;
            OleDbCommand _cmd = new OleDbCommand(SqlString, helper.GetConnection());
            OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            cb.QuotePrefix = "[";			// 在  MS Access 中使用"[","]"括住2个以上的英文字符SQL指令
            cb.QuoteSuffix = "]";
            da.FillSchema(ds, SchemaType.Mapped);
            da.Fill(ds);

            DataTable dt_details = ds.Tables[0];
            // An id with no row makes the method return without any change or error.
            // value_compute_model_id is never changed here, so a detail stays with its model.
            if (dt_details.Rows.Count > 0)
            {
                DataRow detail_row = dt_details.Rows[0];
                detail_row["segment_start_value"] = segment_start_value;
                detail_row["segment_end_value"] = segment_end_value;
                detail_row["expressions"] = expressions;

                // The generated UPDATE compares the original values read above. If the row changed
                // in between, no row is affected and the adapter throws DBConcurrencyException
                // instead of overwriting it.
                da.Update(ds);
            }
        }

        public static void delete_value_compute_model_detail_body(
            Int32 original_id)
        {
            DataSet ds = new DataSet();

            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "id = " + original_id;
            OleDbCommand _cmd = new OleDbCommand(SqlString, helper.GetConnection());
            OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            cb.QuotePrefix = "[";			// 在  MS Access 中使用"[","]"括住2个以上的英文字符SQL指令
            cb.QuoteSuffix = "]";
            da.FillSchema(ds, SchemaType.Mapped);
            da.Fill(ds);

            DataTable dt_details = ds.Tables[0];
            if (dt_details.Rows.Count > 0)
            {
                DataRow detail_row = dt_details.Rows[0];
                // Delete only marks the row as Deleted; the DELETE statement is sent by Update. A
                // missing id leaves the table untouched.
                detail_row.Delete();

                da.Update(ds);
            }
        }

        public static void delete_value_compute_model_detail_body_by_value_compute_model_id(
            Int32 original_value_compute_model_id)
        {
            DataSet ds = new DataSet();

            String SqlString = "select " +
                    "id, " +
                    "value_compute_model_id, " +
                    "segment_start_value, " +
                    "segment_end_value, " +
                    "expressions " +
                "from app_examine_value_compute_model_details " +
                "where " +
                    "value_compute_model_id = " + original_value_compute_model_id;
            OleDbCommand _cmd = new OleDbCommand(SqlString, helper.GetConnection());
            OleDbDataAdapter da = new OleDbDataAdapter(_cmd);
            OleDbCommandBuilder cb = new OleDbCommandBuilder(da);
            cb.QuotePrefix = "[";			// 在  MS Access 中使用"[","]"括住2个以上的英文字符SQL指令
            cb.QuoteSuffix = "]";
            da.FillSchema(ds, SchemaType.Mapped);
            da.Fill(ds);

            DataTable dt_details = ds.Tables[0];
            if (dt_details.Rows.Count > 0)
            {
                // Rows loaded by Fill are unchanged, so Delete only marks each one and none leaves
                // the collection during the loop. Update then sends one DELETE per marked row; for
                // example, three details of a model give three statements.
                foreach (DataRow detail_row in dt_details.Rows)
                {
                    detail_row.Delete();
                }

                da.Update(ds);
            }
        }

    }

}
