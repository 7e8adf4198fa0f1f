using EvneNex;

namespace ValsaRio.Undo
{
    /// <summary>
    /// Switches one property between two captured design values; null is stored and passed on as
    /// is.
    /// </summary>
    class UndoProperty : UndoBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Property">属性对象</param>
        /// <param name="OldValue">旧值</param>
        /// <param name="NewValue">新值</param>
        public UndoProperty(ITProperty Property, object OldValue,object NewValue)
        {
            _Property = Property;
            _OldValue = OldValue;
            _NewValue = NewValue;
        }
        #endregion


        #region 基类方法
        /// <summary>
        /// 执行Undo操作
        /// </summary>
        public override void PerformUndo()
        {
            // Passes the stored object straight back, so the old value must still be valid for
            // this property when undo runs.
            _Property.SetDesignValue(_OldValue);
        }

        /// <summary>
        /// 重做
        /// </summary>
        public override void PerformRedo()
        {
            _Property.SetDesignValue(_NewValue);
        }
        #endregion

        #region 变量
        /// <summary>
        /// 属性对象
        /// </summary>
        private ITProperty _Property;


        /// <summary>
        /// 旧值
        /// </summary>
        private object _OldValue;

        /// <summary>
        /// 新值
        /// </summary>
        private object _NewValue;
        #endregion

    }
}
