/*
 * Wraps one EventHandler event so a producer can raise it with a CompleteExecuteLoadingEventArgs
 * payload through EventTrigger. Handlers receive the payload typed as EventArgs.
 */
using System;
using System.Windows.Forms;

namespace App.Class
{
    /// <summary>
    /// 処理結果クラス
    /// </summary>
    public class CompleteExecuteLoadingEventClass
    {
        /// <summary>
        /// ロードが完了した場合に発生するイベント
        /// </summary>
        public event EventHandler CompleteExecuteLoadingEvent = null;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompleteExecuteLoadingEventClass()
        {
        }

        /// <summary>
        /// イベント発火
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="eventArgs">処理結果</param>
        public void EventTrigger(object sender, CompleteExecuteLoadingEventArgs eventArgs)
        {
            // With no handler attached the event field is null, and invoking it would throw.
            if (null != this.CompleteExecuteLoadingEvent)
            {
                this.CompleteExecuteLoadingEvent(sender, eventArgs);
            }
        }
    }
}
