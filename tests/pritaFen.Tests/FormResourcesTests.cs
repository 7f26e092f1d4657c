/*
 * Checks that the Keypad's twelve keys get their labels and positions from the form resources,
 * each inside the pad, and the pad inside the keypad and below the input box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace pritaFen.Tests
{
    public class FormResourcesTests
    {
        [Fact]
        public void KeypadKeysAreLaidOutAndLabelledFromTheFormResources()
        {
            using (Keypad keypad = new Keypad())
            {
                Control pad = keypad.Controls["dialerDisplay"];
                // Names are listed in keypad reading order, row by row, so the joined labels can
                // be compared with one string.
                string[] names = { "btnNumber_1", "btnNumber_2", "btnNumber_3", "btnNumber_4", "btnNumber_5", "btnNumber_6",
                                   "btnNumber_7", "btnNumber_8", "btnNumber_9", "btnAsterisk", "btnNumber_0", "btnSharp" };
                Control[] keys = names.Select(n => pad.Controls[n]).ToArray();

                Assert.Equal("1 2 3 4 5 6 7 8 9 * 0 #", string.Join(" ", keys.Select(k => k.Text)));
                // Twelve distinct locations means no two keys share a position.
                Assert.Equal(12, keys.Select(k => k.Location).Distinct().Count());
                Assert.All(keys, k => Assert.True(k.Width > 0 && pad.ClientRectangle.Contains(k.Bounds)));
                // The Top check places the key pad below the dialerInput box, not over it.
                Assert.True(keypad.ClientRectangle.Contains(pad.Bounds) && pad.Top >= keypad.Controls["dialerInput"].Bottom);
            }
        }
    }
}
