/*
 * Drives the CA forms end to end through FormDriver, the way a user would: typing into boxes,
 * choosing combo items, picking rows from code lists and pressing the F2–F5 and Cancel buttons,
 * then checking grid cells and the form's message text. Several tests chain forms: codes are
 * inserted through FormCAHY01 or FormCAHY51, records are entered through FormCAHY02, FormCAHY52 or
 * FormCAHY05, and FormCAHY03 reads them back. Every test begins from empty tables and ends with
 * all open forms disposed. Parallel runs are turned off because the tests share one table file and
 * the process-wide Application.OpenForms collection.
 */
using System;
using System.Windows.Forms;
using CA;
using EF;
using Xunit;
using static EFForms.Tests.FormDriver;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EFForms.Tests
{
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the table file is deleted before every
        /// test and no test sees another's rows.
        /// </summary>
        public FormTests()
        {
            ClearTables();
        }

        public void Dispose()
        {
            // The open forms are copied to an array first, because disposing a form removes it
            // from Application.OpenForms, and changing that collection while enumerating it
            // throws.
            Form[] open = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
            foreach (Form form in open) form.Dispose();
        }

        /// <summary>
        /// Fills every entry box FormCAHY01 requires. The unit is always "t" and the ERP flag is
        /// set through the combo's text. The material is picked by prefix, and if no item matches,
        /// Choose leaves the selection as it was.
        /// </summary>
        private static void InputCode(Form form, string code, string name, string price, string material)
        {
            Type(form, "efLT_IN_CODE", code);
            Type(form, "efLT_IN_CODE_NAME", name);
            Type(form, "efLT_IN_UNIT", "t");
            Type(form, "efLT_IN_PRICE", price);
            Get<ComboBox>(form, "efComboBox1").Text = "是";
            Choose(form, "efComboBox2", material);
        }

        /// <summary>Inserts a consumption code through FormCAHY01 and closes it.</summary>
        private static void Code(string code, string name)
        {
            // The using block disposes the form once the insert has been checked, so later Open
            // calls start from a fresh form that reads the saved tables.
            using (FormCAHY01 form = Open<FormCAHY01>())
            {
                InputCode(form, code, name, "12.5", "熔剂");
                Press(form, "F3");
                Assert.Equal("", Message(form));
            }
        }

        /// <summary>
        /// Round trip of one code: query, then edit with the first F4 and save with the second,
        /// then delete. Grid row 0 is the header, so data rows start at 1.
        /// </summary>
        [Fact]
        public void FormCAHY01_CodeInsertedIsFoundUpdatedAndDeleted()
        {
            Code("A01", "石灰");
            FormCAHY01 form = Open<FormCAHY01>();
            // "A0" is expected to find "A01", so the code filter must not require the whole code.
            Type(form, "efLT_code", "A0");
            Press(form, "F2");
            EFGrid grid = Get<EFGrid>(form, "efGrid1");
            // Two rows are the header plus the one inserted code; an empty result leaves only the
            // header (see the delete below).
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("石灰", grid[1, "cbhy_code_name"]);
            Assert.Equal("熔剂", grid[1, "MAT_CODE"]);
            // ERP_FLAG holds a key that the column's DataMap turns into the displayed "是".
            Assert.Equal("是", grid.Cols["ERP_FLAG"].DataMap[grid[1, "ERP_FLAG"]]);

            Click(form, 1);
            // This first F4 loads the clicked row into the entry boxes and locks the code box, so
            // the key of the row cannot change during the edit. The second F4 saves, and the code
            // box is unlocked again afterwards.
            Press(form, "F4");
            Assert.False(Get<EFLabelText>(form, "efLT_IN_CODE").Enabled);
            Assert.Equal("熔剂", Get<ComboBox>(form, "efComboBox2").Text);
            Type(form, "efLT_IN_PRICE", "15");
            Choose(form, "efComboBox2", "合金");
            Press(form, "F4");
            Assert.Equal("15", grid[1, "unit_price"]);
            Assert.Equal("合金", grid[1, "MAT_CODE"]);
            // The version number goes to "2" after the single update, the value that the
            // concurrency test below relies on.
            Assert.Equal("2", grid[1, "version_no"]);
            Assert.True(Get<EFLabelText>(form, "efLT_IN_CODE").Enabled);

            Click(form, 1);
            Press(form, "F5");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("没有查询到数据！", Message(form));
        }

        [Fact]
        public void FormCAHY01_EmptyFieldsAndDuplicateCodeAreRefused()
        {
            FormCAHY01 form = Open<FormCAHY01>();
            // Pressing F3 with every box empty is refused with the list of required fields. The F2
            // that follows shows only the header, proving nothing was stored.
            Press(form, "F3");
            Assert.Equal(" 代码、代码名称、计量单位、单价、送ERP标志!物料区分!不允许为空值！", Message(form));
            Press(form, "F2");
            Assert.Equal(1, Get<EFGrid>(form, "efGrid1").Rows.Count);

            InputCode(form, "A01", "lime", "12.5", "合金");
            Press(form, "F3");
            // The boxes still hold A01 after the first insert, so pressing again tries the same
            // code and hits the duplicate check.
            Press(form, "F3");
            Assert.Equal("代码[A01]已存在！", Message(form));
        }

        [Fact]
        public void FormCAHY01_UpdateAfterAnotherUpdateIsRefusedByVersion()
        {
            Code("A01", "lime");
            // Both forms load the row at the same version. The second saves first and raises the
            // version to 2, so the first form's save carries a stale version and is refused.
            FormCAHY01 first = Open<FormCAHY01>(), second = Open<FormCAHY01>();
            foreach (Form form in new Form[] { first, second })
            {
                Press(form, "F2");
                Click(form, 1);
                Press(form, "F4");
                Choose(form, "efComboBox2", "废钢");
            }
            Press(second, "F4");
            Assert.Equal("2", Get<EFGrid>(second, "efGrid1")[1, "version_no"]);
            Press(first, "F4");
            Assert.Equal("代码[A01]已被他人修改，请重新查询！", Message(first));
        }

        [Fact]
        public void FormCAHY01_UpdateWithNoRowTickedStaysInEntry()
        {
            Code("A01", "lime");
            FormCAHY01 form = Open<FormCAHY01>();
            Press(form, "F2");
            // F4 is pressed twice with no row clicked. The refusal keeps the form in entry, where
            // F2 stays disabled until Cancel leaves it.
            Press(form, "F4");
            Press(form, "F4");
            Assert.Equal("请选择需要修改的记录!", Message(form));
            Assert.False(Live(form, "F2"));
            Press(form, "Cancel");
            Assert.True(Live(form, "F2"));
            Assert.True(Get<EFLabelText>(form, "efLT_IN_CODE").Enabled);
        }

        [Fact]
        public void FormCAHY51_ProductCodeInsertedIsFoundUpdatedAndDeleted()
        {
            FormCAHY51 form = Open<FormCAHY51>();
            Type(form, "efLT_IN_CBHY_CODE", "P01");
            Type(form, "efLT_IN_UNIT", "t");
            Type(form, "efLT_IN_UNIT_PRICE", "300");
            Press(form, "F3");
            // The message lists only the name, since code, unit and price were already typed.
            Assert.Equal(" 代码名称、不允许为空值！", Message(form));
            Type(form, "efLT_IN_CBHY_CODE_NAME", "slab");
            Press(form, "F3");
            // The grid shows the new row right after F3, without a separate F2 query.
            EFGrid grid = Get<EFGrid>(form, "efGrid1");
            Assert.Equal("slab", grid[1, "cbhy_code_name"]);

            Click(form, 1);
            Press(form, "F4");
            Type(form, "efLT_IN_UNIT_PRICE", "320");
            Press(form, "F4");
            Assert.Equal("320", grid[1, "unit_price"]);
            Assert.Equal("2", grid[1, "version_no"]);

            Click(form, 1);
            Press(form, "F5");
            Assert.Equal(1, grid.Rows.Count);
        }

        /// <summary>
        /// Enters one FormCAHY02 record for the first entry of the code list, on backlog L,
        /// material L2, shift "2" and the given crew. Lookup rows count from 1.
        /// </summary>
        private static void Record(string crew, string amount)
        {
            using (FormCAHY02 form = Open<FormCAHY02>())
            {
                Lookup(form, "efCB_CODE_NAME", 1);
                Choose(form, "efCB_BACKLOG", "L");
                Choose(form, "efCB_MAT_NO", "L2");
                Choose(form, "efCB_CREW_ID", crew);
                Choose(form, "efCB_SHIFT_ID", "2");
                Type(form, "efLT_AMOUNT", amount);
                Press(form, "F3");
                Assert.Equal("新增成功！", Message(form));
            }
        }

        [Fact]
        public void FormCAHY02_RecordAppearsInFormCAHY03Query()
        {
            // The unit price 12.5 that Code stores is expected to be carried into the record
            // FormCAHY03 shows.
            Code("A01", "石灰");
            Record("1", "3.5");
            FormCAHY03 form = Open<FormCAHY03>();
            Press(form, "F2");
            EFGrid grid = Get<EFGrid>(form, "efGrid1");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("A01", grid[1, "cbhy_code"]);
            Assert.Equal("L2", grid[1, "cust_mat_no"]);
            Assert.Equal("3.5", grid[1, "amount"]);
            Assert.Equal("12.5", grid[1, "unit_price"]);
            Assert.Equal(DateTime.Today, DateTime.Parse((string)grid[1, "shift_date"]));
            // Crew "1" is stored as a key and shown as "早班" through the column's DataMap.
            Assert.Equal("早班", grid.Cols["CREW_ID"].DataMap[grid[1, "crew_id"]]);
        }

        [Fact]
        public void FormCAHY02_EmptyAmountIsRefusedAndNothingSent()
        {
            Code("A01", "lime");
            FormCAHY02 form = Open<FormCAHY02>();
            Lookup(form, "efCB_CODE_NAME", 1);
            Choose(form, "efCB_BACKLOG", "B");
            Choose(form, "efCB_MAT_NO", "B1");
            Press(form, "F3");
            // The message names amount, shift and crew, the three boxes still empty here.
            Assert.Equal(" 数量、班次、班别、不允许为空值！", Message(form));
            Type(form, "efLT_AMOUNT", "-"); // a sign alone is not a number
            Press(form, "F3");
            Assert.Equal(" 数量、班次、班别、不允许为空值！", Message(form));
            // FormCAHY03 finding no data shows that neither refused press stored a record.
            FormCAHY03 records = Open<FormCAHY03>();
            Press(records, "F2");
            Assert.Equal("没有查询到数据！", Message(records));
        }

        [Fact]
        public void FormCAHY03_QueryFiltersInsertUpdateAndDelete()
        {
            Code("A01", "lime");
            Record("1", "3.5");
            FormCAHY03 form = Open<FormCAHY03>();
            // Two presses of F4 with no row clicked leave the entry boxes enabled, and the insert
            // below uses them.
            Press(form, "F4");
            Press(form, "F4");
            Assert.True(Get<ComboBox>(form, "efCB_IN_CREW_ID").Enabled);
            Lookup(form, "efCB_IN_CBHY_CODE", 1);
            Assert.Equal("lime", Get<EFLabelText>(form, "efLT_IN_CODE_NAME").EFEnterText);
            Choose(form, "efCB_IN_BACKLOG_CODE", "C");
            // The material list is filled from the chosen backlog: "C" gives exactly C1 and C2, in
            // that order.
            Assert.Equal(new object[] { "C1,1#连铸", "C2,2#连铸" }, System.Linq.Enumerable.Cast<object>(Get<ComboBox>(form, "efCB_IN_MAT_NO").Items));
            Choose(form, "efCB_IN_MAT_NO", "C2");
            Choose(form, "efCB_IN_CREW_ID", "3");
            Choose(form, "efCB_IN_SHIFT_ID", "4");
            Type(form, "efLT_IN_AMOUNT", "8");
            Press(form, "F3");
            EFGrid grid = Get<EFGrid>(form, "efGrid1");
            // Three rows: the header, the record from Record and the C2 record just inserted.
            Assert.Equal(3, grid.Rows.Count);

            // Filtering on crew 3 keeps only the C2 record, since Record used crew 1.
            Choose(form, "efCB_CREW_ID", "3");
            Press(form, "F2");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("C2", grid[1, "cust_mat_no"]);

            Click(form, 1);
            Press(form, "F4");
            Type(form, "efLT_IN_AMOUNT", "9");
            Choose(form, "efCB_IN_SHIFT_ID", "1");
            Press(form, "F4");
            Assert.Equal("", Message(form));
            Assert.Equal("9", grid[1, "amount"]);
            // The edit changed both the amount and the shift, and an empty message means the save
            // raised nothing.
            Assert.Equal("1", grid[1, "shift_id"]);

            Click(form, 1);
            Press(form, "F5");
            Assert.Equal(1, grid.Rows.Count);
            // Choosing the item that starts with a space clears the crew filter. Two rows then
            // remain, because the C2 record was deleted.
            Choose(form, "efCB_CREW_ID", " ");
            Press(form, "F2");
            Assert.Equal(2, grid.Rows.Count);
        }

        [Fact]
        public void FormCAHY52_AccumulatedConsumptionOfAProductCodeIsEnteredOnce()
        {
            // FormCAHY52 looks codes up from the product codes of FormCAHY51, so one is inserted
            // first. The form is left open; Dispose closes it.
            FormCAHY51 codes = Open<FormCAHY51>();
            Type(codes, "efLT_IN_CBHY_CODE", "P01");
            Type(codes, "efLT_IN_CBHY_CODE_NAME", "slab");
            Type(codes, "efLT_IN_UNIT", "t");
            Type(codes, "efLT_IN_UNIT_PRICE", "300");
            Press(codes, "F3");
            FormCAHY52 form = Open<FormCAHY52>();
            Lookup(form, "efCB_CODE_NAME", 1);
            Assert.Equal("slab", Get<ComboBox>(form, "efCB_CODE_NAME").Text);
            Choose(form, "efCB_BACKLOG", "C");
            Choose(form, "efCB_MAT_NO", "C1");
            Choose(form, "efCB_CREW_ID", "2");
            Choose(form, "efCB_SHIFT_ID", "1");
            Type(form, "efLT_AMOUNT", "5");
            Press(form, "F3");
            Assert.Equal("新增成功！", Message(form));
            // The same code, unit, heat number, date and shift pressed a second time is refused as
            // an existing record.
            Press(form, "F3");
            Assert.Equal("该代码、机组、炉号、日期、班次的记录已存在！", Message(form));
        }

        [Fact]
        public void FormCAHY05_MonthEndAllocationIsEnteredOncePerMonth()
        {
            Code("A01", "lime");
            FormCAHY05 form = Open<FormCAHY05>();
            // An empty F3 is refused before anything is chosen, and the message names code, unit
            // and amount.
            Press(form, "F3");
            Assert.Equal(" 代码、机组、数量不允许为空值！", Message(form));
            Lookup(form, "efCB_CBHY_CODE", 1);
            Choose(form, "efCB_BACKLOG_CODE", "R");
            Type(form, "efLT_AMOUNT", "100");
            Press(form, "F3");
            Assert.Equal("成本耗用分摊成功！", Message(form));
            // A second allocation of the same code and unit in the same month is refused.
            Press(form, "F3");
            Assert.Equal("该代码、机组本月已分摊！", Message(form));
        }

        [Fact]
        public void FormCATEST_OpensAsAnEmptyFrameworkForm()
        {
            // An empty framework form is expected to open with all four function keys disabled.
            FormCATEST form = Open<FormCATEST>();
            Assert.False(Live(form, "F2") || Live(form, "F3") || Live(form, "F4") || Live(form, "F5"));
        }
    }
}
