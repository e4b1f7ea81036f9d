namespace GartaRia.CusTable.tb1
{
    /// <summary>
    /// 排序箭头方向
    /// </summary>
    public enum iCellSortArrow
    {
        /// <summary>
        /// 未排序，不绘制箭头
        /// </summary>
        NONE,
        /// <summary>
        /// 升序
        /// </summary>
        ASC,
        /// <summary>
        /// 降序
        /// </summary>
        DESC
    }
}
