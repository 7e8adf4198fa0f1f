/*
 * Records a deleted prompt so that undo can put it back into its list and redo can take it out
 * again. The list, the prompt and its former index are captured once in the constructor, and both
 * operations work on the live list as it is at the moment they run.
 */
using System;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace ValsaRio.Undo
{
    /// <summary>
    /// 功能：删除分页框的Undo
    /// </summary>
    class UndoDeletePrompt : UndoBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="listPrompts">分页集合</param>
        /// <param name="Prompt">分页</param>
        /// <param name="PromptIndex">分页索引</param>
        public UndoDeletePrompt(ITPromptList listPrompts, ITPrompt Prompt, int PromptIndex)
        {
            _listPrompts = listPrompts;
            _Prompt = Prompt;
            // The index is the prompt's position at the time of deletion, and undo relies on it to
            // restore the original order.
            _PromptIndex = PromptIndex;
        }


        #region 公共方法
        /// <summary>
        /// 把对象放到原来的位置，如果没有该对象，则添加
        /// </summary>
        public override void PerformUndo()
        {

            // The index is checked against the list's current Count. An index equal to Count, or
            // one beyond it, falls through to append. For example, with three prompts and an index
            // of 3, appending still lands the prompt at position 3.
            if (_PromptIndex >= 0 && _PromptIndex < _listPrompts.Count)
            {
                _listPrompts.InsertPromptAt(_PromptIndex, _Prompt);
            }
            else
            {
                _listPrompts.AppendPrompt(_Prompt);
            }
        }


        /// <summary>
        /// 从集合中去除该元素
        /// </summary>
        public override void PerformRedo()
        {
            // The prompt is looked up again rather than removed at the stored index, so redo
            // removes it wherever it sits now. If it is no longer in the list, nothing happens.
            int inptPromptIndex = _listPrompts.IndexOf(_Prompt);

            if (inptPromptIndex >= 0)
                _listPrompts.RemoveAt(inptPromptIndex);
        }
        #endregion

        #region 私有字段
        /// <summary>
        /// 分页框
        /// </summary>
        private ITPrompt _Prompt;

        /// <summary>
        /// 分页集合
        /// </summary>
        private ITPromptList _listPrompts;

        /// <summary>
        /// 分页框索引
        /// </summary>
        private int _PromptIndex = -1;

        #endregion
    }
}
