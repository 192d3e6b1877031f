/*
 * Drives the rule screen, RuleSetForm, through the shared Driver helpers and checks what its tools
 * write to t_rudatasourcetype and t_rufield. Each test opens the form on a menu node and ticks
 * rows in column 0 of the grid. It then presses the form's tools and reads the stored element
 * codes back by menu id with Fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinTree;
using LANDANEX.CA.UI.Forms;
using Xunit;
using static LANDANEX.UI.Tests.Driver;

namespace LANDANEX.UI.Tests
{
    public class RuleFormTests
    {
        /// <summary>The rule screen with a menu selected; its grid lists the elements of the menu's voucher.</summary>
        private static SheetView OpenOn(out RuleSetForm form, params string[] menu)
        {
            // The form goes back through the out parameter so callers can press its tools and
            // close it. The grid is taken from fpSpread1 only after the menu node has been
            // selected.
            form = Open(new RuleSetForm());
            Select(Node(Find<UltraTree>(form, "treMenu"), menu));
            return Find<FpSpread>(form, "fpSpread1").ActiveSheet;
        }

        private static List<string> Ticked(SheetView grid)
        {
            // Column 0 holds the tick and column 1 the element code. A row counts only when its
            // value is a boxed true, so null or unset cells are left out.
            return Enumerable.Range(0, grid.RowCount).Where(r => true.Equals(grid.Cells[r, 0].Value)).Select(r => grid.Cells[r, 1].Text).ToList();
        }

        private static List<string> Fields(int menuID)
        {
            // The element codes stored for the menu's data source type come back sorted, so lists
            // compare in a fixed order. The result is empty when the menu has no rule row.
            return Column("select f.elementcode from t_rudatasourcetype d, t_rufield f where f.datasourcetypeid = d.datasourcetypeid and d.menuid = ? order by 1", menuID);
        }

        [Fact]
        public void MenuFieldsAreSavedAndCopiedToTwoMenusThatShowThem()
        {
            RuleSetForm form;
            SheetView grid = OpenOn(out form, "预算编制", "预算审核");
            // The voucher lists three elements in this order, so rows 0, 1 and 2 below are AGENCY,
            // AMT and FUNDTYPE; only AGENCY stays ticked.
            Assert.Equal(new[] { "AGENCY", "AMT", "FUNDTYPE" }, Enumerable.Range(0, grid.RowCount).Select(r => grid.Cells[r, 1].Text));
            grid.Cells[0, 0].Value = true;
            grid.Cells[1, 0].Value = false;
            grid.Cells[2, 0].Value = false;
            Tool(form, "保存");
            Assert.Contains("AGENCY", Fields(3));
            Assert.DoesNotContain("FUNDTYPE", Fields(3));

            // The handler is registered before the copy tool is pressed below, because the copy
            // dialog is modal and that press returns only once the dialog closes. Inside, two
            // menus are checked as copy targets.
            WhenDialogOpens(dialog =>
            {
                UltraTree menus = Find<UltraTree>(dialog, "treMenu");
                Assert.True(menus.CheckBoxes);
                Node(menus, "国库支付", "支付申请").CheckedState = CheckState.Checked;
                Node(menus, "国库支付", "支付审核").CheckedState = CheckState.Checked;
                Click(dialog, "btnSel");
                Tool(dialog, "复制");
                dialog.Close();
            });
            Tool(form, "复制");
            DialogDone();
            form.Close();

            // Menus 5 and 15 must now hold the same codes as menu 3. Reopening the form on each
            // target menu shows only AGENCY ticked.
            Assert.Equal(Fields(3), Fields(5));
            Assert.Equal(Fields(3), Fields(15));
            Assert.Equal(new[] { "AGENCY" }, Ticked(OpenOn(out form, "国库支付", "支付申请")));
            form.Close();
            Assert.Equal(new[] { "AGENCY" }, Ticked(OpenOn(out form, "国库支付", "支付审核")));
            form.Close();
        }

        [Fact]
        public void SecondSaveOnAMenuWithoutARuleUpdatesTheRuleTheFirstMade()
        {
            RuleSetForm form;
            SheetView grid = OpenOn(out form, "会计核算", "行政单位账套", "凭证录入");
            // Menu 8 starts without a rule, so the first save creates one. The second save must
            // update that rule, not add a second data source type row.
            Assert.Empty(Fields(8));
            grid.Cells[0, 0].Value = true;
            grid.Cells[1, 0].Value = true;
            Tool(form, "保存");
            grid.Cells[1, 0].Value = false;
            Tool(form, "保存");
            Assert.Single(Column("select datasourcetypeid from t_rudatasourcetype where menuid = ?", 8));
            Assert.Equal(new[] { "AGENCY" }, Fields(8));

            // the last field unticked and saved: the menu is without a rule again
            grid.Cells[0, 0].Value = false;
            Tool(form, "保存");
            form.Close();
            Assert.Empty(Column("select datasourcetypeid from t_rudatasourcetype where menuid = ?", 8));
        }
    }
}
