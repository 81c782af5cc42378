/*
 * Checks NumberBox's range check, up/down stepping and key filtering, CLE's curve fitting and
 * fixed-point packing, and ComPort's refusals, all without a device or main window. The NumberBox
 * handlers are called directly with plain text boxes. Parallel test runs are switched off for the
 * whole assembly, since the tests share process-wide state such as settings, the working
 * directory, the UI culture and environment variables.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OTProgramTool.Tests
{
    /// <summary>Rules of NumberBox, CLE and ComPort that need no device.</summary>
    public class NumberBoxCleAndComPortTests
    {
        class KeyBox : TextBox
        {
            /// <summary>
            /// OnKeyPress is protected, so the subclass raises it. True means no handler marked the
            /// key handled, so the box would take it.
            /// </summary>
            public bool Press(char c) { var e = new KeyPressEventArgs(c); OnKeyPress(e); return !e.Handled; }
        }

        static bool Validates(NumberBox nb, string text)
        {
            var e = new CancelEventArgs();
            using (var form = new Form())
            {
                // The box is given a parent form that is shown, as it would be in a live window,
                // before the handler reads it.
                var tb = new TextBox { Text = text, Parent = form };
                form.Show();
                nb.NumberBox_Validating(tb, e);
            }
            return !e.Cancel;
        }

        [Fact]
        public void NumberBoxAcceptsOnlyValuesWithinMinAndMax()
        {
            var nb = new NumberBox { Min = 10, Max = 100 };
            Assert.True(Validates(nb, "10"));
            Assert.True(Validates(nb, "100"));
            Assert.False(Validates(nb, "9"));
            Assert.False(Validates(nb, "101"));
            Assert.False(Validates(nb, "abc"));
            // With Suffix " %", the text "50 %" passes as a value in range.
            Assert.True(Validates(new NumberBox { Min = 10, Max = 100, Suffix = " %" }, "50 %"));
        }

        [Fact]
        public void NumberBoxStepsAreClampedAndRoundedForIntegers()
        {
            var nb = new NumberBox { Min = 0, Max = 99, Delta = 10, IntegerOnly = true };
            var tb = new TextBox { Text = "95.4" };
            // 95.4 + 10 = 105.4 is clamped to the maximum 99, and 3.6 − 10 = −6.4 is clamped to 0,
            // both written as integers.
            nb.NumberBox_KeyDown(tb, new KeyEventArgs(Keys.Up));
            Assert.Equal("99", tb.Text);
            tb.Text = "3.6";
            nb.NumberBox_KeyDown(tb, new KeyEventArgs(Keys.Down));
            Assert.Equal("0", tb.Text);
        }

        [Fact]
        public void NumberBoxKeysFollowIntegerOnlyAndPrecision()
        {
            var integer = new KeyBox();
            new NumberBox { IntegerOnly = true }.LinkToTextBox(integer);
            Assert.True(integer.Press('7'));
            Assert.False(integer.Press('.'));
            Assert.False(integer.Press('a'));

            var precise = new KeyBox { Text = "3.1" };
            new NumberBox { IntegerOnly = false, DigitsOfPrecision = 2, MaxLength = 5 }.LinkToTextBox(precise);
            Assert.True(precise.Press('4'));
            precise.Text = "3.14";
            // With two digits of precision, "3.14" already has both decimals, so a third digit is
            // refused while backspace still passes.
            Assert.False(precise.Press('1'));
            Assert.True(precise.Press('\b'));
            precise.Text = "3";
            Assert.True(precise.Press('.'));
        }

        [Fact]
        public void CleFitsTheCurrentCurveAndPacksIt()
        {
            int[] cct = { 2700, 3500, 4000, 5000, 6500 };
            // mean of the mireds (370.4, 285.7, 250, 200, 153.8) = 251.99 -> Q10.6
            Assert.Equal(251.99, CLE.mean(CLE.K2M(cct)), 2);
            // 251.99 × 64 = 16127.36, so the packed word is 16127.
            Assert.Equal((ushort)16127, CLE.ud2q6(CLE.mean(CLE.K2M(cct))));

            var cle = new CLE(cct, new[] { 100, 200, 300, 400, 500 }, 1);
            double[] x = cle.scale(CLE.K2M(cct));
            Assert.Equal(0.0, CLE.mean(x), 9);
            Assert.Equal(1.0, CLE.std(x), 9);
            // a straight line through (x, 2x + 0.5) is fitted exactly
            double[] y = Array.ConvertAll(x, v => 2 * v + 0.5);
            // Order 1 gives two coefficients, intercept then slope.
            double[] k = cle.poliFit(x, y);
            Assert.Equal(0.5, k[0], 9);
            Assert.Equal(2.0, k[1], 9);
            // a second CLE of another order leaves the first one's order alone
            new CLE(cct, new[] { 100, 200, 300, 400, 500 }, 2);
            Assert.Equal(2, cle.poliFit(x, y).Length);
            // Q14 scales by 16384: 0.5 gives 8192 (0x2000), and −0.5 gives −8192, which is 0xE000
            // as a 16-bit two's-complement word.
            Assert.Equal(new ushort[] { 0x2000, 0xE000 }, CLE.sd2q14(new[] { 0.5, -0.5 }));
        }

        [Fact]
        public void ComPortRefusesWhatItCannotDo()
        {
            var port = new ComPort(115200);
            Assert.Equal(9600, port.Port.BaudRate);
            byte b;
            Assert.False(port.GetByte(2, out b));
            Assert.False(port.WriteInt(20, 1, 4));
            Assert.False(port.WriteWord(20, 1));
            Assert.False(port.WriteWord(20, 2));
            // "TOO LONG" has eight characters, more than the length 4 given.
            Assert.False(port.WriteString(30, "TOO LONG", 4));
        }
    }
}
