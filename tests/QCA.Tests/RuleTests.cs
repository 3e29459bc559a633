/*
 * Unit-tests rule classes without a main window. It covers ScanConfig's step count and step
 * values, how InstrProfile packs its per-profile block bits and copies, and the limits TextBoxReal
 * and TextBoxString enforce through their contexts. In the theory cases, 0.0 to 1.0 by 0.3 gives 4
 * steps with 1.2 clamped to 1.0, and 1.0 to 0.5 by 0.2 gives 3 steps with 0.4 clamped to 0.5.
 */
using QCA.Controls;
using System.Windows.Forms;
using Xunit;

namespace QCA.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData(0.1, 0.4, 0.1, 3, 0.4)]   // float error absorbed: 3 steps, not 4
        [InlineData(0.0, 1.0, 0.3, 4, 1.0)]   // a partial last step is clamped to Stop
        [InlineData(1.0, 0.5, 0.2, 3, 0.5)]   // a falling sweep, clamped the other way
        public void AScanHasStepCountStepsAndEndsAtStop(double start, double stop, double step, int count, double last)
        {
            var scan = new ScanConfig { Start = start, Stop = stop, Step = step };
            Assert.Equal(count, scan.StepCount);
            Assert.Equal(start, scan.StepVal(0));
            // Compared to 9 places, since computed step values carry rounding.
            Assert.Equal(last, scan.StepVal(count), 9);
        }

        [Fact]
        public void ProfileFlagsSitAtTheProfilesBitsAndCopyKeepsTheTargetsId()
        {
            var p = new InstrProfile { ProfileID = 2, BlockRecall = true, BlockSave = true, Line1 = "new", Line2 = "two" };
            // Profile 2 sets bit 2 in each half: 0x4 in the lower half and 0x40000 in the upper
            // half.
            Assert.Equal(0x00040004u, p.Flags);
            // For profile 5, upper bit 0x00200000 is set so BlockRecall is true, and lower bit
            // 0x20 is clear so BlockSave is false. The profile-2 bits in the value are not read.
            var q = new InstrProfile { ProfileID = 5, Flags = 0x00040004u | (0x00010000u << 5) };
            Assert.True(q.BlockRecall);
            Assert.False(q.BlockSave);

            // CopyTo brings over the lines and block settings but leaves the target's ProfileID at
            // 5, so BlockSave lands on profile 5's own bit.
            p.CopyTo(q);
            Assert.Equal(5u, q.ProfileID);
            Assert.Equal(new[] { "new", "two" }, new[] { q.Line1, q.Line2 });
            Assert.True(q.BlockSave);
        }

        [Fact]
        public void ProfileFieldsAcceptOnlyValuesWithinTheirLimits()
        {
            using (var real = new TextBoxReal())
            using (var text = new TextBoxString { Tag = "line" })
            {
                // Two decimals, range 0 to 1. 1.5 is refused, and the text goes back to the last
                // data set, shown as 0.50.
                real.ContextReal = new CtxReal(2, 0.0, 1.0, "A");
                real.SetData(0.5);
                real.Text = "1.5";
                Assert.False(real.Accept());
                Assert.Equal("0.50", real.Text);
                real.Text = "abc";
                Assert.False(real.IsDataValid());

                // An empty string and one of 15 characters both fail; 11 characters pass. The
                // FailMessage wording takes the Tag "line" as the field name.
                text.ContextString = new CtxString("!", "zzzzzzzzzzzzzz", "{0}", string.Empty);
                text.Text = "";
                Assert.False(text.IsDataValid());
                text.Text = "fifteen chars!!";
                Assert.False(text.IsDataValid());
                text.Text = "Lab bench A";
                Assert.True(text.IsDataValid());
                Assert.Equal("The line string may consist of upper and lower case characters, numbers, or punctuation, and must be longer than 1 character, and shorter than 14 characters.", text.FailMessage);
            }
        }
    }
}
