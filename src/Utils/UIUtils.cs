/*
 * Static helpers that wrap modal message boxes and input dialogs, so callers get back a plain
 * bool, string, DialogResult or ConfirmResult instead of handling forms themselves. The prompt,
 * warning and error boxes show only an OK button. The confirm methods turn the clicked button into
 * a return value. The batch confirm overload drives ConfirmDialog, and QueryInputStr drives
 * QueryInputDialog through that dialog's public controls. EndCurrentEdit commits pending edits in
 * data-bound controls before their values are read.
 */
using System;
using System.Windows.Forms;

namespace VALRELIO.Studio.Common.Utils
{
    public class UIUtils
    {
        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="prompt">提示</param>
        public static void ShowPrompt(string prompt)
        {
            MessageBox.Show(prompt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示警告提示框
        /// </summary>
        /// <param name="warnMsg">警告</param>
        public static void ShowWarn(string warnMsg)
        {
            MessageBox.Show(warnMsg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示错误提示框
        /// </summary>
        /// <param name="erroMsg">错误</param>
        public static void ShowError(string erroMsg)
        {
            MessageBox.Show(erroMsg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 显示确认框
        /// </summary>
        /// <param name="prompt">确认</param>
        public static Boolean ConfirmYesNo(String prompt)
        {
            return MessageBox.Show(prompt, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// 显示确认框
        /// </summary>
        /// <param name="prompt">确认</param>
        public static Boolean ConfirmOKCancel(String prompt)
        {
            return MessageBox.Show(prompt, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// Shows ConfirmDialog with the check box preset from sameOperation, then combines the
        /// clicked button with the check box state read after the dialog closes into one of four
        /// results; for example, Yes with the box ticked gives YesToAll. Unknown is never returned.
        /// </summary>
        public static ConfirmResult ConfirmYesNo(String prompt, bool sameOperation)
        {
            using (ConfirmDialog dlg = new ConfirmDialog ())
            {
                dlg.Prompt = prompt;
                dlg.SameOperation = sameOperation;
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.Yes)
                {
                    if (dlg.SameOperation)
                    {
                        return ConfirmResult.YesToAll;
                    }

                    return ConfirmResult.Yes;
                }

                // Any result other than Yes, including pressing Esc or closing the window, falls
                // through to the No branch.
                if (dlg.SameOperation)
                {
                    return ConfirmResult.NoToAll;
                }

                return ConfirmResult.No;
            }
        }
        
        /// <summary>
        /// 显示确认框
        /// </summary>
        /// <param name="prompt">确认</param>
        public static DialogResult ConfirmYesNoCancel(String prompt)
        {
            return MessageBox.Show(prompt, "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 查询输入字符串
        /// </summary>
        /// <param name="prompt">输入提示</param>
        /// <returns>如果用户输入则返回输入字符串,否则返回空字符串</returns>
        public static string QueryInputStr(String prompt)
        {
            return QueryInputStr(prompt, "");
        }

        /// <summary>
        /// 查询输入字符串
        /// </summary>
        /// <param name="prompt">输入提示</param>
        /// <param name="initValue">初始值</param>
        /// <returns>如果用户输入则返回输入字符串,否则返回空字符串</returns>
        public static string QueryInputStr(String prompt, String initValue)
        {
            using (QueryInputDialog dlg = new QueryInputDialog())
            {
                dlg.Text = prompt;
                // Appends a colon unless the prompt already ends with an ASCII or full-width
                // colon, so "Name" becomes "Name:" while a prompt ending in the full-width colon
                // stays as it is; the unmodified prompt is used as the window title.
                dlg.lblPrompt.Text = prompt.EndsWith(":") || prompt.EndsWith("：") ? prompt : (prompt + ":");
                dlg.tbValue.Text = initValue;
                // The text box clamps a position past the end to the text length, so the caret
                // lands after the initial value and typing appends to it.
                dlg.tbValue.SelectionStart = Int32.MaxValue;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.tbValue.Text;
                }
            
                // Cancelling or closing the dialog returns an empty string, so callers cannot tell
                // it apart from an accepted empty input.
                return "";
            }
        }

        /// <summary>
        /// 对控件所属窗体的BindingContext中的所有BindingManagerBase 执行EndCurrentEdit 操作
        /// </summary>
        /// <param name="control"></param>
        public static void EndCurrentEdit(Control control)
        {
            // Control.BindingContext falls back to the parent's context when none is set, so one
            // call commits every data source bound within that form.
            if (control != null && control.BindingContext != null)
            {
                try
                {
                    // Each entry's value is a WeakReference to the manager (.NET) or the manager
                    // itself (Mono); managers that have been collected are skipped. An exception
                    // from one manager ends the loop, so later managers are not committed.
                    foreach (System.Collections.DictionaryEntry entry in control.BindingContext)
                    {
                        var reference = entry.Value as WeakReference;
                        var manager = (reference != null ? reference.Target : entry.Value) as BindingManagerBase;
                        if (manager != null)
                        {
                            manager.EndCurrentEdit();
                        }
                    }
                }
                catch (Exception)
                {
                    //本方法尽量不抛出异常，所以这里捕获所有异常
                }
            }
        }
    }
}
