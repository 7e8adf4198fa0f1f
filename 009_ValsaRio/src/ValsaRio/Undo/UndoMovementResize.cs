/*
 * Holds one layout's bounds before and after a move or resize, and writes either set back into the
 * layout's Left, Top, Width and Height design values. It does not derive from UndoBase itself; it
 * is applied through UndoMovementResizeList, which runs many of these together.
 */
using System.Drawing;
using EvneNex.Elements;

namespace ValsaRio.Undo
{
    /// <summary>
    /// 功能：移动、缩放的撤消操作
    /// </summary>
    class UndoMovementResize
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Layout">布局对象</param>
        /// <param name="rectBefore">移动前的矩形</param>
        /// <param name="rectAfter">移动后的矩形</param>
        public UndoMovementResize(ITElementLayout Layout, Rectangle rectBefore, Rectangle rectAfter)
        {
            _Layout = Layout;
            _rectBefore = rectBefore;
            // Rectangle is a value type, so the stored bounds keep the values they had when this
            // object was built.
            _rectAfter = rectAfter;
        }

        #region 公共方式
        /// <summary>
        /// 执行撤消操作
        /// </summary>
        public void PerformUndo()
        {
            // Each of the four edges is assigned from the saved rectangle, so all four are
            // restored even if only the position changed.
            _Layout.Left.DesignValue = _rectBefore.Left;
            _Layout.Top.DesignValue = _rectBefore.Top;
            _Layout.Width.DesignValue = _rectBefore.Width;
            _Layout.Height.DesignValue = _rectBefore.Height;
        }


        /// <summary>
        /// 执行重做操作
        /// </summary>
        public void PerformRedo()
        {
            // Redo mirrors undo but uses the rectangle taken after the move, bringing the layout
            // back to its final bounds.
            _Layout.Left.DesignValue = _rectAfter.Left;
            _Layout.Top.DesignValue = _rectAfter.Top;
            _Layout.Width.DesignValue = _rectAfter.Width;
            _Layout.Height.DesignValue = _rectAfter.Height;
        }
        #endregion

        #region 私有字段
        /// <summary>
        /// 布局对象
        /// </summary>
        private ITElementLayout _Layout;

        /// <summary>
        /// 移动前的矩形
        /// </summary>
        private Rectangle _rectBefore;

        /// <summary>
        /// 移动后的矩形
        /// </summary>
        private Rectangle _rectAfter;
        #endregion
    }
}
