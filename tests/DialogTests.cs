/*
 * Modal dialogs block until closed, so each test queues an answer before making the call. A
 * WinForms timer fires on the message loop that the open dialog keeps running, finds the first
 * visible open form and acts on it. The tests then check what UIUtils returns for message boxes,
 * for the Yes/No confirm with its apply-to-all box, and for QueryInputStr.
 */
using System;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using Xunit;

namespace VALRELIO.Studio.Common.Tests
{
    /// <summary>
    /// Each dialog is answered from a timer, as a person would, while the call waits for it.
    /// </summary>
    public class DialogTests
    {
        private static void Answer(Action<Form> answer)
        {
            // This is the System.Windows.Forms Timer, whose Tick runs on the UI thread, which is
            // pumped while the dialog is shown.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Visible)
                    {
                        // Disposed before answering so that a later tick cannot answer the next
                        // dialog the test opens.
                        timer.Dispose();
                        answer(form);
                        // Only the first visible form is answered.
                        break;
                    }
                }
            };
            timer.Start();
        }

        private static void Answer(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value.
            Answer(form => form.DialogResult = result);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too and takes the first match. An index exception means no
            // control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MessageBoxesCloseAndGiveTheAnswer()
        {
            Answer(DialogResult.OK);
            UIUtils.ShowPrompt("saved");
            Answer(DialogResult.OK);
            UIUtils.ShowWarn("no alias");
            Answer(DialogResult.OK);
            UIUtils.ShowError("name is empty");

            Answer(DialogResult.Yes);
            Assert.True(UIUtils.ConfirmYesNo("delete?"));
            Answer(DialogResult.No);
            Assert.False(UIUtils.ConfirmYesNo("delete?"));
            Answer(DialogResult.OK);
            Assert.True(UIUtils.ConfirmOKCancel("go on?"));
            Answer(DialogResult.Cancel);
            Assert.False(UIUtils.ConfirmOKCancel("go on?"));
            Answer(DialogResult.Cancel);
            Assert.Equal(DialogResult.Cancel, UIUtils.ConfirmYesNoCancel("save?"));
        }

        /// <summary>
        /// The last row shows that, for a repeated operation, Cancel maps to NoToAll; the second
        /// row shows that a ticked box turns Yes into YesToAll.
        /// </summary>
        [Theory]
        [InlineData(false, false, DialogResult.Yes, ConfirmResult.Yes)]
        [InlineData(false, true, DialogResult.Yes, ConfirmResult.YesToAll)]
        [InlineData(false, false, DialogResult.No, ConfirmResult.No)]
        [InlineData(true, false, DialogResult.Cancel, ConfirmResult.NoToAll)]
        public void ConfirmYesNoOffersApplyToAll(bool sameOperation, bool tick, DialogResult answer, ConfirmResult expected)
        {
            string prompt = null;
            Answer(form =>
            {
                prompt = Find<Label>(form, "lblPrompt").Text;
                if (tick)
                    Find<CheckBox>(form, "cbSameOperation").Checked = true;
                form.DialogResult = answer;
            });

            Assert.Equal(expected, UIUtils.ConfirmYesNo("overwrite?", sameOperation));
            // The label shows the prompt exactly as passed.
            Assert.Equal("overwrite?", prompt);
        }

        [Fact]
        public void QueryInputStrGivesTheEnteredText()
        {
            string prompt = null;
            string initial = null;
            Answer(form =>
            {
                prompt = Find<Label>(form, "lblPrompt").Text;
                var value = Find<TextBox>(form, "tbValue");
                initial = value.Text;
                value.Text = "Customer";
                ((Button)form.AcceptButton).PerformClick();
            });

            // The text box starts with the default value "Order", and OK returns the typed text.
            Assert.Equal("Customer", UIUtils.QueryInputStr("名称", "Order"));
            // A prompt without a trailing colon gets ":" added.
            Assert.Equal("名称:", prompt);
            Assert.Equal("Order", initial);
        }

        [Fact]
        public void QueryInputStrKeepsAColonAndGivesEmptyOnCancel()
        {
            string prompt = null;
            Answer(form =>
            {
                prompt = Find<Label>(form, "lblPrompt").Text;
                Find<TextBox>(form, "tbValue").Text = "Customer";
                ((Button)form.CancelButton).PerformClick();
            });

            // Cancel gives an empty string even though text was typed.
            Assert.Equal("", UIUtils.QueryInputStr("名称："));
            // A prompt that already ends in a full-width colon is left as it is.
            Assert.Equal("名称：", prompt);
        }
    }
}
