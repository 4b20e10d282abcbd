/*
 * Helpers of the order edit form base class for moving values between controls and objects,
 * listing fee and shipping rows, and showing small modal pickers. ShowFields and ReadFields both
 * walk the control tree recursively and match each input control to a property by dropping the
 * first three characters of its name, so the two stay symmetric. PickText, PickDate and
 * EditDictionary build an input control and pass it to ShowPicker, which shows a modal dialog and
 * then detaches the input so the caller can still read it. History and the dictionary lists are
 * read through the shared context and DictionaryManager.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.JaldaLia
{
    /// <summary>
    /// 订单编辑窗体基类：控件与单据字段、明细列、历史选择和字典维护
    /// </summary>
    public partial class BaseAddOrderFrm
    {
        /// <summary>
        /// Maps data property names to the headers shown; any grid column whose property is not
        /// listed here is hidden.
        /// </summary>
        private static readonly Dictionary<string, string> Headers = new Dictionary<string, string>
        {
            { "SubjectName", "费用科目" }, { "Total", "金额" }, { "ShipCompany", "物流公司" }, { "ShipNo", "运单号" },
            { "ShipMoney", "运费" }, { "ShipDt", "发货日期" }, { "Remark", "备注" }
        };

        /// <summary>
        /// 明细列：只显示有中文列名的列
        /// </summary>
        protected static void SetColumns(DataGridView grid)
        {
            foreach (DataGridViewColumn c in grid.Columns)
            {
                string header;
                // On a miss TryGetValue sets header to null, so a hidden column keeps its existing
                // header text.
                c.Visible = Headers.TryGetValue(c.DataPropertyName, out header);
                c.HeaderText = header ?? c.HeaderText;
            }
        }

        /// <summary>
        /// 读取单据产品的费用和运费明细
        /// </summary>
        protected void LoadRows(RepairState orderType, int orderId, string serialNumber)
        {
            // Both lists are cleared before being refilled, so reloading never duplicates rows.
            FeeRows.Clear();
            BaseOrderManager.GetFeeRows(orderType, orderId, serialNumber).ForEach(FeeRows.Add);
            ShipRows.Clear();
            BaseOrderManager.GetShipRows(orderType, orderId, serialNumber).ForEach(ShipRows.Add);
        }

        /// <summary>
        /// 费用和运费的打印内容
        /// </summary>
        protected string RowsText()
        {
            StringBuilder sb = new StringBuilder();
            // Fees are printed first, then shipments; amounts use two decimals and ship dates use
            // year-month-day, so a fee of 12.5 prints as 12.50.
            foreach (TFeeOrder f in FeeRows)
                sb.AppendLine(string.Format("费用：{0}  {1:0.00}  {2}", f.SubjectName, f.Total, f.Remark));
            foreach (VShippingOrder s in ShipRows)
                sb.AppendLine(string.Format("物流：{0}  {1}  {2:0.00}  {3:yyyy-MM-dd}", s.ShipCompany, s.ShipNo, s.ShipMoney, s.ShipDt));
            return sb.ToString();
        }

        /// <summary>
        /// 把对象的值显示到同名控件（控件名去掉 txt/cbo 前缀即属性名）
        /// </summary>
        protected static void ShowFields(Control parent, object source)
        {
            // Each level handles only its direct children; the recursive call at the end reaches
            // controls nested in panels and other containers.
            foreach (Control c in parent.Controls)
            {
                PropertyInfo p = FieldOf(c, source);
                if (p != null)
                {
                    object v = p.GetValue(source);
                    // NumericUpDown values are clamped to the control's range, because setting
                    // Value out of range throws; 150 with a Maximum of 100 shows 100, and a null
                    // value converts to 0 first. A null date shows the current time, a bool
                    // selects index 1 for true and 0 for false, and other values show as text,
                    // with dates as yyyy-MM-dd and null as empty.
                    if (c is NumericUpDown n)
                        n.Value = Math.Min(n.Maximum, Math.Max(n.Minimum, Convert.ToDecimal(v)));
                    else if (c is DateTimePicker d)
                        d.Value = (DateTime?)v ?? DateTime.Now;
                    else if (c is ComboBox b && v is bool)
                        b.SelectedIndex = (bool)v ? 1 : 0;
                    else
                        c.Text = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v);
                }
                // Recursion runs for every control, whether it matched or not, so fields inside
                // any container are reached.
                ShowFields(c, source);
            }
        }

        /// <summary>
        /// 把同名控件的值写回对象（是/否下拉框对应 bool）
        /// </summary>
        protected static void ReadFields(Control parent, object target)
        {
            foreach (Control c in parent.Controls)
            {
                PropertyInfo p = FieldOf(c, target);
                if (p != null && p.CanWrite)
                {
                    // Nullable property types are unwrapped so Convert.ChangeType targets the
                    // underlying type; int?, for example, becomes int.
                    Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    // The value depends on the control: a number, a date, the yes/no index as a
                    // bool for bool properties, or otherwise the trimmed text.
                    object v = c is NumericUpDown n ? n.Value : c is DateTimePicker d ? d.Value
                        : c is ComboBox b && t == typeof(bool) ? (object)(b.SelectedIndex == 1) : c.Text.Trim();
                    // Empty text becomes null for non-string properties so that a cleared box does
                    // not fail conversion, while string properties receive the empty string; text
                    // that cannot be converted makes ChangeType throw.
                    p.SetValue(target, "".Equals(v) && t != typeof(string) ? null : Convert.ChangeType(v, t));
                }
                ReadFields(c, target);
            }
        }

        private static PropertyInfo FieldOf(Control c, object o)
        {
            // Only text, combo, numeric and date controls whose names are longer than three
            // characters are matched, and the property name is the rest of the name; txtRemark,
            // for example, maps to Remark. When the object has no such property, the result is
            // null and the control is skipped.
            return (c is TextBox || c is ComboBox || c is NumericUpDown || c is DateTimePicker) && c.Name.Length > 3 ? o.GetType().GetProperty(c.Name.Substring(3)) : null;
        }

        /// <summary>
        /// 必填项检查：参数为 标签, 输入控件, 标签, 输入控件 ...
        /// </summary>
        protected static ReturnInfo CheckRequired(params Control[] labelAndInput)
        {
            // Arguments are read in label and input pairs, so their count must be even; the first
            // blank input stops the check, and its label, with trailing colons trimmed, names the
            // missing field.
            for (int i = 0; i < labelAndInput.Length; i += 2)
            {
                if (string.IsNullOrWhiteSpace(labelAndInput[i + 1].Text))
                    return new ReturnInfo(-1, string.Format("请填写{0}！", labelAndInput[i].Text.TrimEnd(':', '：')));
            }
            return new ReturnInfo(1, "");
        }

        /// <summary>
        /// 回车键（不再输入换行）
        /// </summary>
        protected static bool IsEnter(KeyEventArgs e)
        {
            // Setting SuppressKeyPress for Enter keeps the key from reaching the control, so a
            // multiline box gets no newline; for any other key this returns false and the key
            // passes through.
            e.SuppressKeyPress = e.KeyCode == Keys.Enter;
            return e.SuppressKeyPress;
        }

        /// <summary>
        /// 库存产品某字段用过的值
        /// </summary>
        protected static List<string> History(Expression<Func<TStockDetails, string>> field)
        {
            // The whole expression runs in the database and returns the distinct non-empty values
            // of that field across all stock rows, sorted ascending.
            return DbContextHelper.InsDbContext.TStockDetails.Select(field).Where(v => v != null && v != "").Distinct().OrderBy(v => v).ToList();
        }

        /// <summary>
        /// 从历史值中选择（也可直接输入）填入文本框
        /// </summary>
        protected void PickHistory(TextBox box, string title, Expression<Func<TStockDetails, string>> field)
        {
            string text = PickText(title, History(field), box.Text);
            // A cancelled picker returns null and leaves the box unchanged; accepting an empty
            // choice clears the box.
            if (text != null)
                box.Text = text;
        }

        /// <summary>
        /// 选择或输入一项，取消返回 null
        /// </summary>
        protected string PickText(string title, IEnumerable<string> items, string text)
        {
            // Simple style shows the item list and the edit box together, so the user can pick a
            // value used before or type a new one.
            using (ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.Simple })
            {
                box.Items.AddRange(items.Cast<object>().ToArray());
                box.Text = text;
                // The text is read after ShowPicker returns, which works because ShowPicker
                // detaches the box before the dialog is disposed.
                return ShowPicker(title, box) ? box.Text.Trim() : null;
            }
        }

        protected DateTime? PickDate(string title)
        {
            // Only one day can be selected; the result is that day's SelectionStart, or null when
            // the dialog closes without OK.
            using (MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 })
                return ShowPicker(title, calendar) ? calendar.SelectionStart : (DateTime?)null;
        }

        private bool ShowPicker(string title, Control input)
        {
            // Trailing colons are trimmed from the title so that a label's text can be passed in
            // directly.
            using (Form dlg = new Form { Text = title.TrimEnd(':', '：'), ClientSize = new Size(260, 240), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                input.Dock = DockStyle.Fill;
                dlg.Controls.Add(input);
                dlg.Controls.Add(ok);
                // AcceptButton lets Enter confirm; closing the window any other way gives a result
                // other than OK.
                dlg.AcceptButton = ok;
                bool result = dlg.ShowDialog(this) == DialogResult.OK;
                //输入控件留给调用者读取，不随对话框释放
                dlg.Controls.Remove(input);
                return result;
            }
        }

        /// <summary>
        /// 维护字典（增加、删除），关闭后刷新下拉框
        /// </summary>
        protected void EditDictionary(string dictType, ComboBox combo)
        {
            TextBox txt = new TextBox { Dock = DockStyle.Top };
            ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "DictName", ValueMember = "DictId", DataSource = DictionaryManager.GetList(dictType) };
            Button add = new Button { Text = "增加", Dock = DockStyle.Bottom };
            Button delete = new Button { Text = "删除", Dock = DockStyle.Bottom };
            add.Click += (s, e) =>
            {
                // The list is reloaded only when ShowResult returns true for the add.
                if (ShowResult(DictionaryManager.Add(dictType, txt.Text), null))
                    list.DataSource = DictionaryManager.GetList(dictType);
            };
            delete.Click += (s, e) =>
            {
                // Delete runs only when an item is selected; SelectedValue holds the DictId
                // because ValueMember is DictId.
                if (list.SelectedValue != null && ShowResult(DictionaryManager.Delete((int)list.SelectedValue), null))
                    list.DataSource = DictionaryManager.GetList(dictType);
            };
            // The panel and its child controls are disposed here, because ShowPicker detaches the
            // panel from the dialog before the dialog is disposed.
            using (Panel panel = new Panel())
            {
                panel.Controls.AddRange(new Control[] { list, txt, add, delete });
                ShowPicker(dictType, panel);
            }
            // The combo is rebound after the dialog closes so that entries added or removed there
            // appear in it.
            BindDictionary(combo, dictType);
        }

        protected static void BindDictionary(ComboBox combo, string dictType)
        {
            // The current text is saved and then restored, because replacing DataSource resets the
            // selection and the text.
            string text = combo.Text;
            combo.DisplayMember = "DictName";
            combo.ValueMember = "DictId";
            combo.DataSource = DictionaryManager.GetList(dictType);
            combo.Text = text;
        }
    }
}
