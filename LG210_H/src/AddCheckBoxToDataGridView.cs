/*
 * Adds a "select all" check box over the header cell of column 0 of the static grid dgv, and uses
 * it to set column 0 in every row at once. Callers must assign dgv before calling AddFullSelect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LG210_H
{
    public class AddCheckBoxToDataGridView
    {
        public static DataGridView dgv;

        /// <summary>
        /// Does nothing when the grid has no rows. Otherwise it places the box at the top-left of
        /// the column 0 header cell, with the column's width and a fixed height of 18.
        /// </summary>
        public static void AddFullSelect()
        {
            //获取数据源行数
            if (dgv.Rows.Count < 1)
            {
                return;
            }

            //实例化CheckBox
            CheckBox ckBox = new CheckBox();
            ckBox.Text = "全选";
            ckBox.Checked = true;

            //获取CheckBoxColumn所在列标题单元格矩形区域的屏幕坐标。
            Rectangle rect = dgv.GetCellDisplayRectangle(0, -1, true);
            //设置CheckBox的大小为CheckBoxColumn的宽度和高度。
            ckBox.Size = new System.Drawing.Size(dgv.Columns[0].Width, 18);
            ckBox.Location = rect.Location;
            ckBox.CheckedChanged += ckBox_CheckedChanged;
            dgv.Controls.Add(ckBox);
        }

        private static void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // Every row gets the box's state in column 0, and EndEdit then commits any cell
                // still being edited.
                dgv.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
            }
            dgv.EndEdit();
        }


    }
}
