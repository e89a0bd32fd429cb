/*
 * Exercises the PDA's local text-file database through reflection. Each test points
 * StaticClass.fileDBPath at its own directory and fills the listDataTable of a FileDB_*_DataSet
 * reader. It hands that DataSet to the matching *_Save writer, then checks the written file or
 * reads it back with a new reader. Types, fields and methods are all found by string name, so a
 * renamed member shows up as a null reference at run time, not as a build error.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Xunit;

// Local text-file DB of MART_PDA_CE50 (FileDB_* readers/writers): what the screens save is read
// back, and uploaded, in the column order the server's upload readers expect.
namespace MART.Tests
{
public class FileDbTests
{
    /// <summary>
    /// Every later lookup resolves "MART_PDA_CE50." plus a simple name in this assembly. A type
    /// moved out of that namespace makes GetType return null.
    /// </summary>
    static readonly Assembly pda = typeof(MART_PDA_CE50.FileTools).Assembly;
    /// <summary>
    /// Ends in a slash because file names are appended directly, as in db +
    /// "NEW_ORDER_REQUEST.txt".
    /// </summary>
    readonly string db = Run.TempDir("filedb") + "/";

    public FileDbTests()
    {
        // xUnit builds a new instance for every test, so this static path is set again before any
        // reader or writer in that test is created.
        pda.GetType("MART_PDA_CE50.StaticClass").GetField("fileDBPath").SetValue(null, db);
    }

    static object New(string name, params object[] args)
    {
        // The arguments select the constructor. For example, three strings pick the (store, date,
        // seq) constructor of FileDB_NEW_BUY_D_DataSet. An unknown name gives a null Type, and
        // CreateInstance then throws ArgumentNullException.
        return Activator.CreateInstance(pda.GetType("MART_PDA_CE50." + name), args);
    }

    /// <summary>
    /// GetField with no binding flags finds only public instance or static fields, so the member
    /// must stay public.
    /// </summary>
    static object Get(object o, string field) { return o.GetType().GetField(field).GetValue(o); }

    static void Set(object o, string field, object value) { o.GetType().GetField(field).SetValue(o, value); }

    /// <summary>
    /// Returns null rather than throwing when the DataSet has no table named listDataTable.
    /// </summary>
    static DataTable Table(object o) { return ((DataSet)Get(o, "dataSet")).Tables["listDataTable"]; }

    static DataRow AddRow(DataTable table, params object[] values)
    {
        DataRow row = table.NewRow();
        // Values alternate column name and value, e.g. ("cdStore", "0001", "qtyBuy", 2) sets two
        // columns. An odd count throws on the last pair, and columns left out keep their default.
        for (int i = 0; i < values.Length; i += 2) row[(string)values[i]] = values[i + 1];
        table.Rows.Add(row);
        return row;
    }

    [Fact]
    public void OrderRequestIsSavedInTheServersOrderLayoutAndReadBack()
    {
        object read = New("FileDB_NEW_ORDER_REQUEST_DataSet");
        AddRow(Table(read), "cdStore", "0001", "dsOrder", "0", "cdGoods", "8801", "nmGoods", "콜라", "unit", "EA",
            "qtyRequest", "5", "prBuy", "1000", "prSale", "1500", "id", "S01", "updateSysDate", "202401011200");
        object save = New("FileDB_NEW_ORDER_REQUEST_Save");
        // The writer receives the reader's own DataSet, so the row just added is what it writes.
        Set(save, "dataSet", Get(read, "dataSet"));
        save.GetType().GetMethod("Save").Invoke(save, null);

        Assert.Equal("0000", Get(save, "returnCode"));
        // [ORDER]: cdStore, dsOrder, cdGoods, nmGoods, unit, qtyRequest, prBuy, prSale, id, updateSysDate
        Assert.Equal("0001†0†8801†콜라†EA†5†1000†1500†S01†202401011200", File.ReadAllText(db + "NEW_ORDER_REQUEST.txt").TrimEnd());
        // A fresh reader over the same directory yields "5" as a string, so the quantity
        // round-trips as text.
        Assert.Equal("5", Table(New("FileDB_NEW_ORDER_REQUEST_DataSet")).Rows[0]["qtyRequest"]);
    }

    [Fact]
    public void BuySlipsAreSavedApartAndADeletedSlipLeavesTheOthers()
    {
        object heads = New("FileDB_NEW_BUY_H_DataSet");
        foreach (string seq in new[] { "0001", "0002" })
        {
            AddRow(Table(heads), "cdStore", "0001", "ymdBuy", "20240101", "seq", seq, "dsBuy", "0");
            // Lines are keyed by store, date and seq, so each slip's lines load and save
            // separately while heads accumulates both headers.
            object lines = New("FileDB_NEW_BUY_D_DataSet", "0001", "20240101", seq);
            AddRow(Table(lines), "cdStore", "0001", "ymdBuy", "20240101", "seq", seq, "cdGoods", "G" + seq, "qtyBuy", 2, "amtBuy", 300);
            Save("FileDB_NEW_BUY_Save", heads, lines, "0001", "20240101", seq);
        }

        object first = New("FileDB_NEW_BUY_D_DataSet", "0001", "20240101", "0001");
        // Select() returns an array snapshot, so deleting rows does not disturb the enumeration.
        foreach (DataRow row in Table(first).Select()) row.Delete();
        // heads still holds both headers from the loop. Only slip 0001 is marked deleted before
        // the second save.
        Table(heads).Select("seq = '0001'")[0].Delete();
        Save("FileDB_NEW_BUY_Save", heads, first, "0001", "20240101", "0001");

        Assert.Equal(1, Table(New("FileDB_NEW_BUY_H_DataSet")).Rows.Count);
        // TransDataForm uploads every slip's lines ([BUY_D]: ..., qtyBuy 9th, ..., amtBuy 14th).
        DataTable all = Table(New("FileDB_NEW_BUY_D_DataSet", "", "", ""));
        Assert.Equal("G0002", Assert.Single(all.Select())["cdGoods"]);
        Assert.Equal(25, all.Columns.Count);
        // One line of 300 remains, so the sum is 300.
        Assert.Equal(300, Convert.ToInt32(all.Compute("SUM(amtBuy)", "")));
    }

    [Fact]
    public void SaleLinesKeepNumbersForTheScreensSumsAndNextLineNumber()
    {
        object heads = New("FileDB_NEW_SALE_H_DataSet");
        // Sale lines are keyed by store, date, POS number and slip number, matching the writer's
        // key in Save below.
        object lines = New("FileDB_NEW_SALE_D_DataSet", "0001", "20240101", "90", "0001");
        AddRow(Table(heads), "cdStore", "0001", "ymdSale", "20240101", "noPos", "90", "noSeq", "0001");
        for (int seq = 1; seq <= 10; seq++)
            AddRow(Table(lines), "cdStore", "0001", "ymdSale", "20240101", "noPos", "90", "noSeq", "0001", "seq", seq, "qtySale", 1, "prSaleDc", 0);
        Save("FileDB_NEW_SALE_Save", heads, lines, "0001", "20240101", "90", "0001");

        DataTable read = Table(New("FileDB_NEW_SALE_D_DataSet", "0001", "20240101", "90", "0001"));
        // Assert.Equal compares the boxed result with an int, so this passes only if seq reads
        // back as Int32 10.
        Assert.Equal(10, read.Compute("MAX(seq)", ""));
        Assert.Equal(10, read.Select("qtySale > 0 AND prSaleDc = 0").Length);
        // Index 25 is the header table's 26th column.
        Assert.Equal("signImage", Table(New("FileDB_NEW_SALE_H_DataSet")).Columns[25].ColumnName);
    }

    static void Save(string saver, object heads, object lines, params object[] key)
    {
        // The key goes to the writer's constructor in the same order the D reader takes it. Invoke
        // wraps any exception from Save in TargetInvocationException.
        object save = New(saver, key);
        Set(save, "masterDataSet", Get(heads, "dataSet"));
        Set(save, "detailDataSet", Get(lines, "dataSet"));
        save.GetType().GetMethod("Save").Invoke(save, null);
        Assert.Equal("0000", Get(save, "returnCode"));
    }

    [Fact]
    public void StaffSearchTellsAnUnknownIdByAnEmptyCode()
    {
        // Fields are separated by †. empWork is the 17th field, followed by ynAuthority and
        // inputGoodsGrade, and the line ends in CRLF.
        File.WriteAllText(db + "MS_SAWON.txt", "0001†S01†홍길동†PW†††††††††††††0000000004†Y†1\r\n");

        object found = New("FileDB_MS_SAWON_Search", "S01");
        Assert.Equal("0000", Get(found, "returnCode"));
        Assert.Equal("0000000004", Get(found, "empWork"));
        Assert.Equal("1", Get(found, "inputGoodsGrade"));
        // An id with no match leaves returnCode as an empty string rather than an error code.
        Assert.Equal("", Get(New("FileDB_MS_SAWON_Search", "S02"), "returnCode"));
    }

    [Fact]
    public void StatisticsStartEmptyAndKeepWhatCommonSets()
    {
        // No statistics file exists in this test's directory, yet the reader still reports "0000"
        // with zero rows.
        object stats = New("FileDB_STATISTICS_DataSet");
        Assert.Equal("0000", Get(stats, "returnCode"));
        Assert.Empty(Table(stats).Rows);

        object common = New("Common");
        common.GetType().GetMethod("SetStatistics").Invoke(common, new object[] { "매입등록", "1", "7" });
        // The third SetStatistics argument comes back as detailCount for that key, and an unset
        // key reads 0. Both comparisons need an Int32 field.
        Assert.Equal(7, Get(New("FileDB_STATISTICS_Search", "매입등록"), "detailCount"));
        Assert.Equal(0, Get(New("FileDB_STATISTICS_Search", "판매등록"), "detailCount"));
    }
}
}
