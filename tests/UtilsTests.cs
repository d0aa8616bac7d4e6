/*
 * Tests for three helpers. EndCurrentEdit ends the pending edit of a bound item,
 * XmlSerializerUtils turns an object into text and back, and PathUtils reports the folder of the
 * library's assembly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Utils;
using Xunit;

namespace VALRELIO.Studio.Common.Tests
{
    public class UtilsTests
    {
        /// <summary>
        /// Counts EndEdit calls, which show whether the binding's current edit was ended.
        /// </summary>
        public class Item : IEditableObject
        {
            public string Name { get; set; }
            public int EndEditCalls;
            public void BeginEdit() { }
            public void CancelEdit() { }
            public void EndEdit() { EndEditCalls++; }
        }

        [Fact]
        public void EndCurrentEditEndsTheEditOfTheBoundItem()
        {
            var items = new BindingList<Item> { new Item { Name = "a" } };
            // The text box sits on a form so that it takes its BindingContext from the form.
            using (var form = new Form())
            {
                var box = new TextBox();
                form.Controls.Add(box);
                box.DataBindings.Add("Text", items, "Name");

                UIUtils.EndCurrentEdit(box);
            }
            // Checked after the form is disposed; at least one EndEdit call is required.
            Assert.True(items[0].EndEditCalls > 0);
        }

        [Fact]
        public void XmlSerializerUtilsRoundTripsSettingsAsText()
        {
            var settings = new List<string> { "zh-CN", "en-US" };
            string text = XmlSerializerUtils.Serialize(settings, typeof(List<string>));

            Assert.Equal(settings, XmlSerializerUtils.Deserialize(text, typeof(List<string>)));
            // A null object survives the round trip as null.
            Assert.Null(XmlSerializerUtils.Deserialize(XmlSerializerUtils.Serialize(null, typeof(List<string>)), typeof(List<string>)));
            // Text that is not Base64 makes Deserialize throw FormatException, so the serialized
            // text is Base64.
            Assert.Throws<FormatException>(() => XmlSerializerUtils.Deserialize("<not base64>", typeof(List<string>)));
        }

        [Fact]
        public void PathUtilsGivesTheLibraryFolder()
        {
            // Expected value is the folder of the assembly that defines PathUtils.
            Assert.Equal(Path.GetDirectoryName(typeof(PathUtils).Assembly.Location), PathUtils.GetCurrentAssemblyFolder().FullName);
        }
    }
}
