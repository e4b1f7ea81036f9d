namespace GartaRia.CusTable.tb1
{
    /// <summary>
    /// 单元格内容类型
    /// </summary>
    public enum iCellContentType
    {
        /// <summary>
        /// 容器
        /// </summary>
        CONTAINER
    }
}
