/*
 * Builds a fresh database file with CreateTables and checks the schema by filling a typed dataset
 * through each table's adapter. It then writes one Exams row and reads it back through a new
 * adapter. The path goes into frmWelcome.dataBasePath before any of the adapters below is created.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace LorviFen.Tests
{
    public class SchemaTests
    {
        [Fact]
        public void CreateTablesMakesEveryTableWithItsColumnsAndKeys()
        {
            string path = Path.Combine(Ui.NewFolder(), "lorvifen.mdb");
            new DataTablesLorviFen(path).CreateTables();
            frmWelcome.dataBasePath = path;

            // Each adapter selects every column of its table, so a missing column fails the fill.
            dsLorviFen ds = new dsLorviFen();
            new DBOutputSettings().GetDataAdapter().Fill(ds, "OutputSettings");
            new DBIDMaxValues().GetDataAdapter().Fill(ds, "IDMaxValues");
            new DBStudentInfo().GetDataAdapter().Fill(ds, "StudentInfo");
            new DBGroups().GetDataAdapter().Fill(ds, "Groups");
            new DBStudentsGroups().GetDataAdapter().Fill(ds, "StudentsGroups");
            new DBSections().GetDataAdapter().Fill(ds, "Sections");
            new DBKeyInfo().GetDataAdapter().Fill(ds, "KeyInfo");
            new DBTests().GetDataAdapter().Fill(ds, "Tests");
            new DBStudentResponses().GetDataAdapter().Fill(ds, "StudentResponses");
            new DBSingleItems().GetDataAdapter().Fill(ds, "SingleItems");
            // Fill into a table name the dataset lacks adds a new table, so a misspelled name
            // would move the count away from 11.
            Assert.Equal(11, ds.Tables.Count);

            DBExams dbExams = new DBExams();
            var adapter = dbExams.GetDataAdapter();
            dsLorviFen exams = dbExams.GetLorviFen();
            adapter.Fill(exams, "Exams");
            exams.Exams.Rows.Add(1, "Unit 1", "70%", 10.0, true, "BS03-01-06-50", 50, false);
            // Update inserts the added row; AcceptChanges then marks it as unchanged.
            adapter.Update(exams, "Exams");
            exams.Exams.AcceptChanges();

            // A separate dataset and adapter make the values below come from the file, not from
            // the row just added.
            dsLorviFen reread = new dsLorviFen();
            new DBExams().GetDataAdapter().Fill(reread, "Exams");
            dsLorviFen.ExamsRow row = (dsLorviFen.ExamsRow)reread.Exams.Rows[0];
            // The asserts cover one column of each kind: text, double, boolean and integer.
            Assert.Equal("70%", row.MasteryLevel);
            Assert.Equal(10.0, row.TotalScore);
            Assert.True(row.RequireName);
            Assert.Equal(50, row.NumberOfQuestions);
        }
    }
}
