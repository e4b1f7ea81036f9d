/*
 * Groups a table column's header control, its cell style and its sizing mode. Also declares a
 * table style class that holds no state yet.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace GartaRia.CusTable.tb1
{
    public class iColumn : UserControl
    {
        #region 字段
        private iHeaderCell headerCell;

        private iCellStyle cell;

        private SizeType columnSizeType;

        #endregion

        #region 属性

        public iHeaderCell HeaderCell
        {
            get { return headerCell; }
            set { headerCell = value; }
        }

        public iCellStyle Cell
        {
            get { return cell; }
            set { cell = value; }
        }
        public SizeType ColumnSizeType
        {
            get { return columnSizeType; }
            set { columnSizeType = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Sorted is a settable delegate property, not an event, so assigning it replaces any
        /// handler already held. Nothing here invokes it or connects it to the header cell's own
        /// Sorted event.
        /// </summary>
        [Browsable(true), Category("iGridControl"), Description("排序事件")]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public EventHandler<iHeaderSortEventArgs> Sorted { get; set; }
        #endregion
    }

    /// <summary>
    /// 表格样式
    /// </summary>
    public class iGridStyle
    {
        public iGridStyle()
        {
            
        }
    }


}
