/*
 * Checks IPEditControl with xunit, disposing each control after its test: IPText is set and read
 * back to see how short or empty parts are filled, and whole-address validation is tried. The
 * private single-part IPTextValidate(string) overload is reached by reflection so that a bad part
 * can be judged without the MessageBox that typing into a box raises. IPTextChanged is counted
 * across two successive sets.
 */
using System;
using System.Reflection;
using KittingIPEditControl;
using Xunit;

namespace KittingTools.Tests
{
    public class IPEditControlTests
    {
        /// <summary>
        /// Missing or empty parts are expected to read back as 0, so "10.1" becomes four parts with
        /// the last two 0 and "10..3.4" gets 0 in its second part.
        /// </summary>
        [Theory]
        [InlineData("192.168.1.10", "192.168.1.10")]
        [InlineData("10.1", "10.1.0.0")]
        [InlineData("10..3.4", "10.0.3.4")]
        public void IPTextReadsBackWhatWasSet(string set, string expected)
        {
            using (var control = new IPEditControl())
            {
                control.IPText = set;
                Assert.Equal(expected, control.IPText);
            }
        }

        [Fact]
        public void IPTextValidateAcceptsGoodPartsAndRejectsBadOnes()
        {
            using (var control = new IPEditControl())
            {
                control.IPText = "0.255.*.1";
                Assert.True(control.IPTextValidate());
                // A bad part typed into a box raises the control's MessageBox; the part check itself does not.
                MethodInfo partCheck = typeof(IPEditControl).GetMethod("IPTextValidate",
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
                Assert.False((bool)partCheck.Invoke(control, new object[] { "256" }));
                Assert.False((bool)partCheck.Invoke(control, new object[] { "abc" }));
                Assert.True((bool)partCheck.Invoke(control, new object[] { "*" }));
                Assert.True((bool)partCheck.Invoke(control, new object[] { "" }));
            }
        }

        [Fact]
        public void IPTextChangedIsRaisedOncePerSet()
        {
            using (var control = new IPEditControl())
            {
                int raised = 0;
                control.IPTextChanged += (s, e) => raised++;
                control.IPText = "10.0.0.1";
                Assert.Equal(1, raised);
                control.IPText = "10.0.0.2";
                Assert.Equal(2, raised);
            }
        }
    }
}
