/*
 * Checks Validator.GetInpField for each value type: the box text is parsed, range checked and, on
 * success, written through the ref argument. The first test uses a form that is never shown and
 * only valid input; the second shows the form, lets Dialogs record each rejection message, and
 * checks that rejected input leaves the ref variables as they were. The box's Tag names the field
 * in every message.
 */
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class ValidatorTests
    {
        [Fact]
        public void EachOverloadParsesAndRangeChecks()
        {
            using (var frm = new Form())
            using (var box = new TextBox { Tag = "test" })
            {
                string s = null; int i = 0; uint u = 0; ulong ul = 0; byte by = 0; double d = 0; IPAddress ip = null;
                // The three characters, leading space included, are kept as typed.
                box.Text = " ab"; Assert.True(Validator.GetInpField(frm, box, 1, 3, ref s)); Assert.Equal(" ab", s);
                box.Text = "-12"; Assert.True(Validator.GetInpField(frm, box, -20, 0, ref i)); Assert.Equal(-12, i);
                // Integers take a 0x prefix as hex: 0x1F is 31.
                box.Text = "0x1F"; Assert.True(Validator.GetInpField(frm, box, 0, 40, ref i)); Assert.Equal(31, i);
                box.Text = "0xFF"; Assert.True(Validator.GetInpField(frm, box, 0u, 255u, ref u)); Assert.Equal(255u, u);
                // 5000000000 is beyond the int range, so it needs the ulong overload.
                box.Text = "5000000000"; Assert.True(Validator.GetInpField(frm, box, 0ul, ulong.MaxValue, ref ul)); Assert.Equal(5000000000ul, ul);
                box.Text = "0x0A"; Assert.True(Validator.GetInpField(frm, box, (byte)0, (byte)10, ref by)); Assert.Equal(10, by);
                // Rounded before the range test: 9.96 to one digit is 10.0.
                box.Text = "9.96"; Assert.True(Validator.GetInpField(frm, box, 0.0, 10.0, ref d, 1)); Assert.Equal(10.0, d);
                box.Text = "10.0.0.5"; Assert.True(Validator.GetInpField(frm, box, ref ip)); Assert.Equal(IPAddress.Parse("10.0.0.5"), ip);
            }
        }

        [Fact]
        public void ARejectedValueShowsItsMessageAndLeavesTheDataAlone()
        {
            using (var dlg = new Dialogs())
            using (var frm = new Form())
            using (var box = new TextBox { Tag = "test" })
            {
                frm.Controls.Add(box);
                frm.Show();
                string s = "keep"; int i = 7; uint u = 7; byte by = 7; double d = 7; IPAddress ip = IPAddress.Loopback;

                // Whitespace alone fails and s keeps its old text.
                box.Text = "   "; Assert.False(Validator.GetInpField(frm, box, 1, 3, ref s));
                Assert.Equal("keep", s);
                Assert.StartsWith("The string value for the test field must not contain only whitespace", dlg.Last);

                box.Text = "0x100"; Assert.False(Validator.GetInpField(frm, box, 0, 255, ref i));
                // 0x100 is 256, above 255; the int bounds are shown as eight hex digits.
                Assert.Equal("Integer value must be 00000000 <= n <= 000000FF for the test input field.", dlg.Last);
                // An uppercase 0X prefix is refused too, and i stays 7.
                box.Text = "0X10"; Assert.False(Validator.GetInpField(frm, box, 0, 255, ref i));
                Assert.Equal(7, i);

                box.Text = "-1"; Assert.False(Validator.GetInpField(frm, box, 0u, 9u, ref u));
                Assert.Equal("Unsigned integer value must be 0 <= n <= 9 for the test input field.", dlg.Last);
                box.Text = "0x0B"; Assert.False(Validator.GetInpField(frm, box, (byte)0, (byte)10, ref by));
                // 0x0B is 11, above 10; the byte bounds show as two hex digits.
                Assert.Equal("Byte value must be 00 <= n <= 0A for the test input field.", dlg.Last);
                // 10.06 rounds to 10.1 at one digit and fails, where 9.96 rounded to 10.0 passed.
                box.Text = "10.06"; Assert.False(Validator.GetInpField(frm, box, 0.0, 10.0, ref d, 1));
                Assert.Equal("The number must be between 0 and 10, inclusive, for the test input field.", dlg.Last);
                box.Tag = null; Assert.False(Validator.GetInpField(frm, box, 0.0, 10.0, ref d, 1));
                // With no Tag the field name is empty, leaving two spaces in the message.
                Assert.Equal("The number must be between 0 and 10, inclusive, for the  input field.", dlg.Last);
                box.Tag = "test";
                // An IPv6 address is refused.
                box.Text = "::1"; Assert.False(Validator.GetInpField(frm, box, ref ip));
                Assert.Equal("The address specified in the test field must be a valid IPv4 address.", dlg.Last);
                Assert.Equal(new object[] { 7, 7u, (byte)7, 7.0, IPAddress.Loopback }, new object[] { i, u, by, d, ip });
                // After a rejection the whole text of the box is selected.
                Assert.Equal(box.Text.Length, box.SelectionLength);
            }
        }
    }
}
