/*
 * MessageContainer counts messages per level and clears them by full name. Between
 * BeginChangeContainer and EndChangeContainer it raises CollectionChanged once for the batch, and
 * not at all for a batch that changes nothing. ValidationMessage raises change notices, picks an
 * image from its level and compares by value. DialogMessageCaller writes to a label and turns a
 * finish button on or off.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Validation;
using VALRELIO.Studio.Common.Validators;
using Xunit;

namespace VALRELIO.Studio.Common.Tests
{
    public class ValidationTests
    {
        private static ValidationMessage Message(string fullName, Level level)
        {
            // The description is built from the arguments, so two messages made from the same
            // arguments are equal by value.
            return new ValidationMessage { FullName = fullName, Level = level, Description = fullName + " " + level };
        }

        [Fact]
        public void MessagesAreCountedClearedByNameAndShownWithTheirIcon()
        {
            var messages = new MessageContainer();
            messages.Add(Message("A", Level.Error));
            messages.Add(Message("A", Level.Warn));
            messages.Add(Message("B", Level.Warn));
            messages.Add(Message("B", Level.Info));
            Assert.Equal(new[] { 1, 2, 1 }, new[] { messages.ErrorCount, messages.WarningCount, messages.InfoCount });

            // Both of A's messages are removed, the error and one warning, which gives 0, 1, 1.
            messages.Clear("A");
            Assert.Equal(new[] { 0, 1, 1 }, new[] { messages.ErrorCount, messages.WarningCount, messages.InfoCount });

            Assert.NotNull(Message("A", Level.Error).Image);
            Assert.NotNull(Message("A", Level.Warn).Image);
            Assert.NotNull(Message("A", Level.Info).Image);
            // A message left at its defaults has no image.
            Assert.Null(new ValidationMessage().Image);
        }

        [Fact]
        public void ABatchFiresOneCollectionChangedAndNoneWhenNothingChanged()
        {
            var messages = new MessageContainer();
            int fired = 0;
            messages.CollectionChanged += (sender, e) => fired++;

            messages.BeginChangeContainer();
            messages.Add(Message("A", Level.Error));
            messages.Add(Message("B", Level.Warn));
            messages.Clear("C");
            // Nothing fires while the batch is open.
            Assert.Equal(0, fired);
            messages.EndChangeContainer();
            // Three operations in the batch produce one event.
            Assert.Equal(1, fired);

            messages.BeginChangeContainer();
            messages.Clear("C");
            messages.EndChangeContainer();
            // Clearing a name that has no messages changes nothing, so the batch raises no event.
            Assert.Equal(1, fired);

            messages.Add(Message("C", Level.Info));
            // Outside a batch, Add raises the event at once.
            Assert.Equal(2, fired);
        }

        [Fact]
        public void MessagesNotifyChangesAndCompareByValue()
        {
            var message = Message("A", Level.Warn);
            var changed = new List<string>();
            message.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            message.Level = Level.Error;
            message.Description = "A Error";

            // Setting Level also raises Image, since the image follows the level.
            Assert.Equal(new[] { "Level", "Image", "Description" }, changed);
            Assert.Equal(Message("A", Level.Error), message);
            // Equal messages give equal hash codes, which hashed collections need.
            Assert.Equal(Message("A", Level.Error).GetHashCode(), message.GetHashCode());
            Assert.NotEqual(Message("B", Level.Error), message);
        }

        [Fact]
        public void DialogMessageCallerShowsTheMessageAndGatesTheFinishButton()
        {
            var label = new Label();
            var finish = new Button();
            IMessageCaller caller = new DialogMessageCaller { ErrorLabel = label, BtnFinish = finish };

            caller.Error("name is empty");
            Assert.Equal("name is empty", label.Text);
            // Error and Info both disable the finish button; only Warn and ClearAll enable it
            // again.
            Assert.False(finish.Enabled);
            caller.Info("saved");
            Assert.Equal("saved", label.Text);
            Assert.False(finish.Enabled);
            caller.Warn("no alias");
            Assert.True(finish.Enabled);

            caller.Error("name is empty");
            caller.ClearAll();
            // ClearAll empties the label and enables the button even right after an error.
            Assert.Equal("", label.Text);
            Assert.True(finish.Enabled);
        }
    }
}
