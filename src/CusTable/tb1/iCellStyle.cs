/*
 * Holds per-cell display settings for the table: content type, text alignment, font, text color
 * and a height. It derives from UserControl but only stores these values; nothing here draws them
 * or reacts to them. The defaults are container content, centered text, the system default font
 * and a height of 20. The constructors overwrite the first three, and the four-argument one also
 * sets the color.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GartaRia.CusTable.tb1
{
    public class iCellStyle : UserControl
    {
        #region 内部字段
        /// <summary>
        /// 内容类型
        /// </summary>
        private iCellContentType _contentType = iCellContentType.CONTAINER;

        /// <summary>
        /// 文本位置
        /// </summary>
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;

        /// <summary>
        /// 文本字体
        /// </summary>
        private Font _textFont = SystemFonts.DefaultFont;

        /// <summary>
        /// Default height of 20; no constructor changes it.
        /// </summary>
        private int height=20;
        #endregion 

        #region 属性
        /// <summary>
        /// This Height hides the control's inherited Height and stores only the field, so setting
        /// it does not resize the control. Code that holds the object as a Control sees the
        /// inherited value instead.
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        /// <summary>
        /// 列类型
        /// </summary>
        public iCellContentType ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }
        /// <summary>
        /// 文本位置
        /// </summary>
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }
        /// <summary>
        /// 文本字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color TextColor
        {
            // Stays Color.Empty unless the four-argument constructor or the setter assigns it.
            get;
            set ;
        }

        public iCellStyle()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="textAlign"></param>
        /// <param name="txtFont"></param>
        public iCellStyle(iCellContentType contentType,ContentAlignment textAlign,Font txtFont)
            :this()
        {
            _contentType = contentType;
            _textAlign = textAlign;
            // The font reference is stored as passed, so a null argument replaces the default font
            // with null.
            _textFont = txtFont;
        }

        public iCellStyle(iCellContentType contentType, ContentAlignment textAlign, Font txtFont,Color txtColor)
            : this()
        {
            _contentType = contentType;
            _textAlign = textAlign;
            _textFont = txtFont;
            this.TextColor=txtColor;
        }
        #endregion

    }
}
