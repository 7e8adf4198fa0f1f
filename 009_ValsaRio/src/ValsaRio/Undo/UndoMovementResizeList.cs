/*
 * Groups the move and resize records of one user action into a single undo step. Records are added
 * in order, and undo or redo simply forwards the call to each one.
 */
using System.Collections.Generic;

namespace ValsaRio.Undo
{
    class UndoMovementResizeList : UndoBase
    {
        /// <summary>
        /// 当前Undo的数量
        /// </summary>
        public int Count
        {
            // A Count of zero means the step has nothing to apply, and both undo and redo then do
            // nothing.
            get { return _listUndo.Count; }
        }

        /// <summary>
        /// 添加一个Undo项
        /// </summary>
        /// <param name="UMR">移动缩放Undo项</param>
        public void Add(UndoMovementResize UMR)
        {
            _listUndo.Add(UMR);
        }


        /// <summary>
        /// 撤消操作
        /// </summary>
        public override void PerformUndo()
        {
            // The records are undone in the same order they were added. Each one sets its own
            // layout directly.
            foreach (UndoMovementResize UMR in _listUndo)
            {
                UMR.PerformUndo(); 
            }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        public override void PerformRedo()
        {
            // Redo walks the list in the same insertion order as undo.
            foreach (UndoMovementResize UMR in _listUndo)
            {
                UMR.PerformRedo();
            }
        }
    
    
    
        /// <summary>
        /// 缩放移动undo集合
        /// </summary>
        private List<UndoMovementResize> _listUndo = new List<UndoMovementResize>();
    }
}
