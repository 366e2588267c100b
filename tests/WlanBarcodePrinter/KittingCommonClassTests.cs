/*
 * Checks KittingCommonClass's barcode and text helpers by calling them through reflection on a
 * fresh instance each time. The Code 128 test renders a bitmap and reads its bars back into symbol
 * values with ReadValues and the Widths table. It then checks the start symbol, check character
 * and stop, and decodes sets B and C back into text. Other tests check the 2D barcode's shape and
 * size limit, that EncodeToCrypt and DecodeFromCrypt round-trip, and that base64Encode matches the
 * framework's Base64 of the UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using WlanBarcodePrinter;
using Xunit;

namespace KittingTools.Tests
{
    // KittingCommonClass with the stand-ins of stubs/ loaded (Code128Encoder, A2br10, KittingEncoder).
    public class KittingCommonClassTests
    {
        /// <summary>
        /// The type is looked up by its full name in MainForm's assembly, so a rename of the class
        /// or its namespace makes Kcc null and every test fail in Call.
        /// </summary>
        static readonly Type Kcc = typeof(MainForm).Assembly.GetType("WlanBarcodePrinter.KittingCommonClass");

        /// <summary>
        /// A new instance is made for every call, so no state carries from one call to the next.
        /// GetMethod(string) finds only a public method and needs the name to be unambiguous. The
        /// class needs a public parameterless constructor.
        /// </summary>
        static object Call(string method, params object[] args)
        {
            return Kcc.GetMethod(method).Invoke(Activator.CreateInstance(Kcc), args);
        }

        // Bar/space widths of the Code 128 values 0..105, and of the stop's first 11 modules.
        static readonly string[] Widths = (
            "212222 222122 222221 121223 121322 131222 122213 122312 132212 221213 221312 231212 112232 122132 122231 113222 " +
            "123122 123221 223211 221132 221231 213212 223112 312131 311222 321122 321221 312212 322112 322211 212123 212321 " +
            "232121 111323 131123 131321 112313 132113 132311 211313 231113 231311 112133 112331 132131 113123 113321 133121 " +
            "313121 211331 231131 213113 213311 213131 311123 311321 331121 312113 312311 332111 314111 221411 431111 111224 " +
            "111422 121124 121421 141122 141221 112214 112412 122114 122411 142112 142211 241211 221114 413111 241112 134111 " +
            "111242 121142 121241 114212 124112 124211 411212 421112 421211 212141 214121 412121 111143 111341 131141 114113 " +
            "114311 411113 411311 113141 114131 311141 411131 211412 211214 211232 233111").Split(' ');

        // Reads the symbol values from the bitmap's modules, 11 modules a symbol. Every start symbol
        // begins with a bar two modules wide, which gives the module's width in pixels.
        static List<int> ReadValues(Bitmap bitmap)
        {
            // Counts the black pixels (red channel 0) from the left edge of the top row. The
            // bitmap must start with a bar at x = 0, with no quiet zone.
            int px = 0;
            while (bitmap.GetPixel(px, 0).R == 0)
            {
                px++;
            }
            // The start bar is two modules wide, so half its width is the module width: for
            // example, 6 black pixels give 3 pixels a module.
            px /= 2;
            // Samples the left pixel of each module on the top row, giving one character a module:
            // '1' for black and '0' for white.
            string bits = string.Concat(Enumerable.Range(0, bitmap.Width / px).Select(m => bitmap.GetPixel(m * px, 0).R == 0 ? '1' : '0'));
            var values = new List<int>();
            int i = 0;
            // Reads symbols until the stop value 106 has been added. If 106 is never found, the
            // index runs past the bits and the test throws.
            while (values.Count == 0 || values[values.Count - 1] != 106)
            {
                string runs = "";
                // n counts the current run. When the next bit differs, or at the 11th module, the
                // run length is appended and n restarts. For example, the bits 11100101100 give
                // "321122".
                for (int k = 1, n = 1; k <= 11; k++, n++)
                {
                    if (k == 11 || bits[i + k] != bits[i + k - 1])
                    {
                        runs += n;
                        n = 0;
                    }
                }
                // A run pattern missing from Widths gives -1. The later assertions then fail on
                // it.
                values.Add(Array.IndexOf(Widths, runs));
                i += 11;
            }
            // The stop is 13 modules. The 11 read through the table are followed by its last
            // two-module bar, and any remaining modules must be white.
            Assert.Matches("^110*$", bits.Substring(i));              // the stop's last bar, then white fill
            return values;
        }

        [Theory]
        [InlineData("WLAN-Key_x", "WLAN-Key_x")]
        [InlineData("0123456789", "0123456789")]
        [InlineData(@"ab\\c", @"ab\c")]     // the callers double a backslash
        public void GetBarcodeBitmapBarsReadBackAsTheText(string text, string expected)
        {
            // Renders the text into a bitmap 400 wide and 20 high, the size the later height check
            // expects.
            var bitmap = (Bitmap)Call("GetBarcodeBitmap", text, 400, 20);
            List<int> values = ReadValues(bitmap);

            Assert.Contains(values[0], new[] { 103, 104, 105 });      // start A, B or C
            Assert.Equal(106, values[values.Count - 1]);               // stop
            // The check character weights the start value by 1 and each data value by its
            // position. For example, start 104 with data 1 and 2 gives 104 + 1·1 + 2·2 = 109, and
            // 109 % 103 = 6. The loop stops before the check character and the stop.
            int sum = values[0];
            for (int i = 1; i < values.Count - 2; i++)
            {
                sum += i * values[i];
            }
            Assert.Equal(sum % 103, values[values.Count - 2]);         // check character
            var read = new StringBuilder();
            // Only sets B and C are decoded. Value 99 switches to set C, where each value is two
            // digits, and value 100 switches to set B, where the character is value + 32. Set A
            // text is read as set B.
            bool setC = values[0] == 105;
            foreach (int v in values.Skip(1).Take(values.Count - 3))
            {
                if (v == 99 || v == 100)
                {
                    setC = v == 99;
                }
                else
                {
                    read.Append(setC ? v.ToString("D2") : ((char)(v + 32)).ToString());
                }
            }
            Assert.Equal(expected, read.ToString());
            Assert.Equal(20, bitmap.Height);
        }

        [Fact]
        public void GetBarcodeBitmapReturnsNullForTextCode128CannotCarry()
        {
            // Japanese text has no Code 128 symbols, so the method must return null rather than a
            // bitmap.
            Assert.Null(Call("GetBarcodeBitmap", "山田太郎", 400, 20));
        }

        [Fact]
        public void Get2DBarcodeBitmapReturnsASquareBitmapOrNullWhenTheTextDoesNotFit()
        {
            var bitmap = (Bitmap)Call("Get2DBarcodeBitmap", "SSID=office;KEY=0123456789abcdef");
            Assert.Equal(bitmap.Width, bitmap.Height);
            // Square and a multiple of 3 wide, because each module is drawn as 3 pixels.
            Assert.Equal(0, bitmap.Width % 3);                          // 3 pixels a module
            // 4000 characters is more than the 2D symbol can carry, and the result must then be
            // null.
            Assert.Null(Call("Get2DBarcodeBitmap", new string('x', 4000)));
        }

        [Theory]
        [InlineData("a")]
        [InlineData("12345678")]
        [InlineData("passphrase with spaces 0123456789")]
        public void DecodeFromCryptGivesBackWhatEncodeToCryptMade(string text)
        {
            string encoded = (string)Call("EncodeToCrypt", text);
            // The encoded form must differ from the input, so a plain pass-through fails the test.
            Assert.NotEqual(text, encoded);
            Assert.Equal(text, Call("DecodeFromCrypt", encoded));
        }

        [Theory]
        [InlineData("")]
        [InlineData("f")]
        [InlineData("fo")]
        [InlineData("foo")]
        [InlineData("端末 01")]
        public void Base64EncodeGivesStandardBase64(string text)
        {
            // The cases cover no input and 1, 2 and 3 bytes, which exercise each padding length,
            // plus multi-byte UTF-8 characters.
            Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes(text)), Call("base64Encode", text));
        }
    }
}
