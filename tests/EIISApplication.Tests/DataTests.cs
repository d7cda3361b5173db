/*
 * Integration tests that store rows through the LINQ to SQL data contexts and the static data
 * helpers, then read them back through new contexts or raw SQL. The constructor runs before every
 * test, because xUnit builds a new instance per test. It points the hosting setup at a database
 * from Hosting.NewDatabase, so each test works against its own new database. Several asserts
 * depend on that: First, identities 1 and 2, and sums over a whole year. Query is the shared
 * raw-SQL reader used to check what the helpers wrote.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Linq;
using System.Linq;
using Applications.Examine;
using Applications.Project;
using Applications.ReportDesigner;
using Xunit;

namespace EIISApplication.Tests
{
    public class DataTests
    {
        public DataTests()
        {
            Hosting.Request(Hosting.NewDatabase());
        }

        [Fact]
        public void ProjectRecordsAreStoredAndReadBack()
        {
            Guid project = Guid.NewGuid(), member = Guid.NewGuid();
            // Rows for one project across four tables, written in a single SubmitChanges; the
            // later order and sum checks rely on the two monthly plans for March and April.
            using (ProjectDataClassesDataContext dc = new ProjectDataClassesDataContext())
            {
                dc.ProjectInfo.InsertOnSubmit(new ProjectInfo { ProjectID = project, ProjectName = "环城道路", TotalTzje = 1234.5m, Kgrq = new DateTime(2026, 3, 1), WcFlag = true });
                dc.ProjectDetail.InsertOnSubmit(new ProjectDetail { IndexID = Guid.NewGuid(), ProjectID = project, lx_ba_unit = "发改委", lx_ba_sjsj = new DateTime(2026, 1, 5), ztb = "公开招标" });
                dc.Project_NJH.InsertOnSubmit(new Project_NJH { IndexID = Guid.NewGuid(), ProjectID = project, jhYear = 2026, tzje = 500m, createTime = new DateTime(2026, 1, 2, 9, 30, 0), createMemID = member, explain = "年度计划" });
                dc.Project_YJH.InsertOnSubmit(new Project_YJH { IndexID = Guid.NewGuid(), ProjectID = project, jhYear = 2026, jhMonth = 3, tzje = 40m, createTime = new DateTime(2026, 3, 1), createMemID = member });
                dc.Project_YJH.InsertOnSubmit(new Project_YJH { IndexID = Guid.NewGuid(), ProjectID = project, jhYear = 2026, jhMonth = 4, tzje = 60m, createTime = new DateTime(2026, 4, 1), createMemID = member });
                dc.SubmitChanges();
            }

            // A new context is opened for each phase, so values come from the database rather than
            // from objects an earlier context still tracks.
            using (ProjectDataClassesDataContext dc = new ProjectDataClassesDataContext())
            {
                ProjectInfo info = dc.ProjectInfo.Single(p => p.ProjectID == project);
                Assert.Equal(1234.5m, info.TotalTzje);
                Assert.Equal(new DateTime(2026, 3, 1), info.Kgrq);
                Assert.True(info.WcFlag);
                // Jgrq is never set on insert, so it must come back as null, not as a default
                // date.
                Assert.Null(info.Jgrq);
                // Changing a tracked object and submitting is the update path; the third context
                // checks that the change reached the store.
                info.ProjectName = "环城道路二期";
                dc.SubmitChanges();
            }

            using (ProjectDataClassesDataContext dc = new ProjectDataClassesDataContext())
            {
                // First is enough here because the database holds only the one project row.
                Assert.Equal("环城道路二期", dc.ProjectInfo.First().ProjectName);
                ProjectDetail detail = dc.ProjectDetail.Single(d => d.ProjectID == project);
                Assert.Equal("发改委", detail.lx_ba_unit);
                Assert.Equal("公开招标", detail.ztb);
                Project_NJH year = dc.Project_NJH.Single(n => n.ProjectID == project && n.jhYear == 2026);
                Assert.Equal(500m, year.tzje);
                Assert.Equal(member, year.createMemID);
                Assert.Equal("年度计划", year.explain);
                // Ordering by month gives 3 then 4, whatever order the rows were stored in.
                Assert.Equal(new int[] { 3, 4 }, dc.Project_YJH.Where(m => m.ProjectID == project).OrderBy(m => m.jhMonth).Select(m => m.jhMonth).ToArray());
                // Sums by year only, so all of this test's monthly plans count: 40 + 60 = 100.
                Assert.Equal(100m, dc.Project_YJH.Where(m => m.jhYear == 2026).Sum(m => m.tzje));
            }
        }

        [Fact]
        public void ReportTableGetsItsIdentity()
        {
            // Uses a plain DataContext on the configured connection string, so App_Report_Table is
            // reached through GetTable rather than through a generated property.
            using (DataContext dc = new DataContext(ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString))
            {
                App_Report_Table first = new App_Report_Table { p_id = 7, table_name = "ProjectInfo", fields = "ProjectName" };
                App_Report_Table second = new App_Report_Table { p_id = 7, table_name = "Project_NJH", orderby = "jhYear" };
                dc.GetTable<App_Report_Table>().InsertOnSubmit(first);
                dc.GetTable<App_Report_Table>().InsertOnSubmit(second);
                dc.SubmitChanges();

                // Identities are written back into the objects on SubmitChanges; in a new table
                // the two inserts get 1 and 2 in submit order.
                Assert.Equal(1, first.id);
                Assert.Equal(2, second.id);
            }
            using (DataContext dc = new DataContext(ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString))
            {
                App_Report_Table row = dc.GetTable<App_Report_Table>().Single(t => t.id == 2);
                Assert.Equal("Project_NJH", row.table_name);
                Assert.Equal("jhYear", row.orderby);
                // fields was set only on the first row, so the second reads back null.
                Assert.Null(row.fields);
            }
        }

        [Fact]
        public void ScoringSegmentsAreKeptPerModel()
        {
            // Two segments for model 1 (0–60 and 60–100) and one for model 2; the helpers are
            // static and write straight to the database.
            value_compute_model_details_body.insert_value_compute_model_detail_body(1, 0, 60, "x*0.5");
            value_compute_model_details_body.insert_value_compute_model_detail_body(1, 60, 100, "x");
            value_compute_model_details_body.insert_value_compute_model_detail_body(2, 0, 100, "x*2");

            DataTable all = value_compute_model_details_body.get_all_value_compute_model_detail_bodys().Tables[0];
            // Expects rows in insertion order, so all.Rows[1] below is model 1's second segment,
            // "x".
            Assert.Equal(new object[] { "x*0.5", "x", "x*2" }, all.Rows.Cast<DataRow>().Select(r => r["expressions"]).ToArray());
            int id = Convert.ToInt32(all.Rows[1]["id"]);

            // Narrows that segment to 60–90 with a new expression; the model id is not an argument
            // and must stay 1.
            value_compute_model_details_body.update_value_compute_model_detail_body(id, 60, 90, "x+1");
            DataRow row = value_compute_model_details_body.get_value_compute_model_detail_body_by_id(id).Tables[0].Rows[0];
            Assert.Equal(90.0, Convert.ToDouble(row["segment_end_value"]));
            Assert.Equal("x+1", row["expressions"]);
            Assert.Equal(1, Convert.ToInt32(row["value_compute_model_id"]));
            // No row has this id; the test only requires that the update does not throw.
            value_compute_model_details_body.update_value_compute_model_detail_body(999, 0, 1, "none");

            value_compute_model_details_body.delete_value_compute_model_detail_body(id);
            Assert.Empty(value_compute_model_details_body.get_value_compute_model_detail_body_by_id(id).Tables[0].Rows);
            // After the "x" segment is deleted, model 1 keeps just its 0–60 segment.
            Assert.Single(value_compute_model_details_body.get_value_compute_model_detail_body_by_value_compute_model_id(1).Tables[0].Rows);

            value_compute_model_details_body.delete_value_compute_model_detail_body_by_value_compute_model_id(1);
            Assert.Empty(value_compute_model_details_body.get_value_compute_model_detail_body_by_value_compute_model_id(1).Tables[0].Rows);
            // Deleting by model id 1 leaves model 2's single segment as the whole table.
            Assert.Equal("x*2", value_compute_model_details_body.get_all_value_compute_model_detail_bodys().Tables[0].Rows.Cast<DataRow>().Single()["expressions"]);
        }

        [Fact]
        public void ParametersAreAddedModifiedAndDeletedWithEverythingBelow()
        {
            parameter parameters = new parameter();
            // Each successful insert is expected to return 1; the apostrophe in "O'Neil" checks
            // that names containing quotes are stored intact.
            Assert.Equal(1, parameters.AddNew("设备", 1, "台", 0, "", 0, 1));
            Assert.Equal(1, parameters.AddNew("型号", 2, "", 50, "A,B", 1, 0));
            Assert.Equal(1, parameters.AddNew("规格", 2, "", 50, "", 2, 0));
            Assert.Equal(1, parameters.AddNew("O'Neil", 3, "", 0, "", 0, 0));

            // The last argument is the id as a string; row "1" gets the new name, which the next
            // query sees in id order.
            Assert.Equal(1, parameters.Modiyf("机器设备", 1, "套", 10, "x", 0, "1"));
            Assert.Equal(new string[] { "机器设备", "型号", "规格", "O'Neil" }, Query<string>("select parametername from app_assets_parameter order by id"));
            // Id 1 is expected to list itself together with rows 2 and 3; a non-numeric id gives
            // an empty string.
            Assert.Equal("1,2,3", new Parameter1().GetSubParameterId("1"));
            Assert.Equal(string.Empty, new Parameter1().GetSubParameterId("abc"));
            // A non-numeric id deletes nothing and returns 0; id 1 removes itself and the two rows
            // below it, 3 in all, leaving only "O'Neil".
            Assert.Equal(0, parameters.Delete("abc"));
            Assert.Equal(3, parameters.Delete("1"));

            Assert.Equal(new string[] { "O'Neil" }, Query<string>("select parametername from app_assets_parameter"));
        }

        /// <summary>
        /// Runs raw SQL on a new DataContext and maps each row to T; ToArray reads the results
        /// before the context is disposed, since ExecuteQuery's sequence is read only when
        /// enumerated.
        /// </summary>
        private static T[] Query<T>(string sql)
        {
            using (DataContext dc = new DataContext(ConfigurationManager.ConnectionStrings["EIISApplicationConnectionString"].ConnectionString))
            {
                return dc.ExecuteQuery<T>(sql).ToArray();
            }
        }
    }
}
