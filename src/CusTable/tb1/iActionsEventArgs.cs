/*
 * Event data that names a table cell by column and row index, gives the name of the column that
 * triggered an action, and carries an untyped payload for that action. The constructor fills all
 * four values. Every property can also be set afterwards, so a handler can change what later
 * handlers read.
 */
using System;

namespace GartaRia.CusTable.tb1
{
    public class iActionsEventArgs : EventArgs
    {
        /// <summary>
        /// 列的索引
        /// </summary>
        private int colIndex;

        /// <summary>
        /// No range check is made, so negative or out-of-range indices pass through unchanged.
        /// </summary>
        public int ColIndex
        {
            get { return colIndex; }
            set { colIndex = value; }
        }
        /// <summary>
        /// 行的索引
        /// </summary>
        private int rowIndex;

        public int RowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }
        /// <summary>
        /// 触动源的名称（列名）
        /// </summary>
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 具备操作的数据
        /// </summary>
        private object avaliableData;

        /// <summary>
        /// Typed as object, so a receiver must cast it to whatever type the raising code stored.
        /// </summary>
        public object AvaliableData
        {
            get { return avaliableData; }
            set { avaliableData = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="colIndex">列的索引</param>
        /// <param name="rowIndex">行的索引</param>
        /// <param name="name">触动源的名称（列名）</param>
        /// <param name="data">有的操作的数据</param>
        public iActionsEventArgs(int colIndex,int rowIndex,string name,object data)
        {
            // The constructor writes the backing fields directly rather than going through the
            // properties.
            this.colIndex = colIndex;
            this.rowIndex = rowIndex;
            this.name = name;
            this.avaliableData = data;
        }
    }
}
